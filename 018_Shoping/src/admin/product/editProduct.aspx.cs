/*
 * Edits one product chosen by the id query-string value. The first request fills the text boxes
 * and time label from the row and shows its picture through pic_path. It also keeps the raw image
 * name in ViewState, binds ddlClass to all categories, and selects the item whose text equals the
 * stored class name. The click keeps that saved image name unless a new file is uploaded, then
 * updates every column, resetting createDate to the current time.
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
    public partial class editProduct : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // As in the other edit pages, the inner test splits the redirect from the fill, so a
            // signed-in postback does not overwrite what the admin typed.
            if (!IsPostBack || Session["adminName"] == null)
            {
                if (Session["adminName"] == null)
                    Response.Redirect("../login.aspx");
                else
                {
                    string id = Request.QueryString["id"].ToString();
                    string sql = "select * from [product] where id=@id";
                    DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, new SqlParameter[] { new SqlParameter("@id", id) });

                    //获取
                    this.tbProductName.Text = dt.Rows[0]["name"].ToString();
                    this.tbPrice.Text = dt.Rows[0]["price"].ToString();
                    this.tbContent.Text = dt.Rows[0]["contents"].ToString();
                    this.lbTime.Text = dt.Rows[0]["CreateDate"].ToString();
                    imageUrl.ImageUrl = pic_path(dt.Rows[0]["imageUrl"].ToString());
                    // ViewState carries the stored image name across the postback, so
                    // Button1_Click can write it back unchanged when no new file is chosen.
                    ViewState["imageUrl"] = dt.Rows[0]["imageUrl"].ToString();
                    // Binding happens after the row is read and before the loop, which needs the
                    // items to exist.
                    databind();
                    int i;

                    // The loop does not stop at the first match, so if several categories share
                    // the name the last one is selected. With no match, the default selection
                    // stays.
                    for (i = 0; i < ddlClass.Items.Count; i++)
                    {
                        if (ddlClass.Items[i].Text == dt.Rows[0]["className"].ToString())
                        {
                            ddlClass.SelectedIndex = i;
                        }
                    }


                }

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

        public string GetShopLogoName(ref FileUpload upload)
        {
            string ImgPath = Server.MapPath("../upload/");
            string LogoName = DataBase.UploadPic(ref upload, ImgPath);
            return LogoName;
        }

        protected string pic_path(string str)
        {
            // Turns a stored image value into a URL under ../upload/. The value "0", used when no
            // file was uploaded, becomes the default tp1.jpg; any other name, such as "a.jpg",
            // becomes "../upload/a.jpg".
            string path = "0";
            if (str == "0")
            {
                path = "../upload/tp1.jpg";
            }
            else
            {
                path = "../upload/" + str;
            }
            return path;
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
                // This relies on the first load having set ViewState["imageUrl"], which the outer
                // test in Page_Load guarantees for the signed-in flow.
                shopLogoName = ViewState["imageUrl"].ToString();
            }

            string id = Request.QueryString["id"].ToString();
            string sql = "update  [product] set  name=@name,price=@price,imageUrl=@imageUrl,contents=@contents,createDate=@createDate,className=@className where id=@id";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", this.tbProductName.Text),
                new SqlParameter("@price", this.tbPrice.Text),
                new SqlParameter("@imageUrl", shopLogoName),
                new SqlParameter("@contents", this.tbContent.Text),
                new SqlParameter("@createDate", DateTime.Now.ToString()),
                new SqlParameter("@className", this.ddlClass.SelectedItem?.ToString() ?? ""),
                new SqlParameter("@id", id)
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('修改成功！');location.href='product.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('修改失败！')</script>");
            }
        }
    }
}
