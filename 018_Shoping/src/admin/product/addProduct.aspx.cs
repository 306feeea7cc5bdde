/*
 * Adds a product for a signed-in admin. The first load fills ddlClass with every category. The
 * click stores an uploaded image through DataBase.UploadPic and keeps the name it returns, or uses
 * "0" when no file was sent. It then inserts the product with the current time and the selected
 * category's text. Success alerts and moves to product.aspx; failure writes the exception details
 * and an alert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.product
{
    public partial class addProduct : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["adminName"] == null)
                Response.Redirect("../login.aspx");
            else if (!IsPostBack)
            {
                databind();
            }
        }
        public void databind()
        {
            string sql = "select * from [classes] ";
            DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, null);
            this.ddlClass.DataSource = dt;
            this.ddlClass.DataTextField = "name";
            this.ddlClass.DataValueField = "id";
            this.ddlClass.DataBind();

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            //将图片的名称传送到数据库当中
            string shopLogoName = "";
            if (FileUpload1.HasFile)
            {
                shopLogoName = GetShopLogoName(ref FileUpload1);
            }
            else
            {
                // "0" is the value that editProduct's pic_path maps to the default picture, so the
                // two must stay in step.
                shopLogoName = "0";
            }

            string sql = "insert into Product (name,price,imageUrl,contents,createDate,className) values(@name,@price,@imageUrl,@contents,@createDate,@className)";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", this.tbProductName.Text),
                new SqlParameter("@price", this.tbPrice.Text),
                new SqlParameter("@imageUrl", shopLogoName),
                new SqlParameter("@contents", this.tbContent.Text),
                new SqlParameter("@createDate", DateTime.Now.ToString()),
                new SqlParameter("@className", this.ddlClass.SelectedItem.ToString())
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('添加成功！');location.href='product.aspx'}</script>");
            }
            catch (Exception exc)
            {
                Response.Write(exc.ToString());
                Response.Write("<script language=javascript>alert('添加失败！')</script>");
            }
        }


        //新增加一个上传图片的方法
        public string GetShopLogoName(ref FileUpload upload)
        {
            // Maps the upload folder one level above this page to a physical path and passes the
            // control to UploadPic. The name that method returns is what ends up in imageUrl.
            string ImgPath = Server.MapPath("../upload/");
            string LogoName = DataBase.UploadPic(ref upload, ImgPath);
            return LogoName;
        }
    }
}
