/*
 * Wraps SQL Server access for the site. Each Execute method opens its own connection from the
 * "shoping" connection string, runs the command text and closes the connection, except
 * ExecuteReader, which hands the open connection to the returned reader. Parameters travel as a
 * Hashtable of names without '@': AddParameters adds the prefix, and the generic overloads turn
 * DbParameter arrays into that form through ToHashtable. UploadPic saves an uploaded picture and
 * returns its new file name or "0".
 */
using System;
using System.Collections;
using System.Web;
//------连接sql数据库
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Configuration;
using System.Web.UI.WebControls;

/// <summary>
/// 数据库共用接口代码
/// </summary>
public class DataBase
{

    /// <summary>
    /// Read once, when the type is first used; if the config entry is missing, ConnectionStrings
    /// returns null and the type fails to initialize.
    /// </summary>
    private static readonly String ConnString =
            ConfigurationManager.ConnectionStrings["shoping"].ConnectionString;

	public DataBase()
	{
	}
    /// <summary>
    /// 给相应的参数赋值
    /// </summary>
    /// <param name="cmd">SqlCommand变量名</param>
    /// <param name="htParms">带参数的字符串</param>
    private static void AddParameters(ref SqlCommand cmd, Hashtable htParms)
    {
        IDictionaryEnumerator enm = htParms.GetEnumerator();
        while(enm.MoveNext())
        {
            // Keys must come without '@', so "userId" becomes @userId.
            cmd.Parameters.Add(new SqlParameter("@" + enm.Key.ToString(), enm.Value));
        }
    }
    /// <summary>
    /// 执行带参的增删改方法
    /// </summary>
    /// <param name="cmdText">SQL语句</param>
    /// <param name="cmdType">命令类型</param>
    /// <param name="htParms">带参数的字符串</param>
    public static int ExecuteNonQuery(String cmdText, CommandType cmdType, Hashtable htParms)
    {
        // The using block closes the connection even when the command throws.
        using (SqlConnection conn = new SqlConnection(ConnString))
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (htParms != null && htParms.Count > 0)
            {
                AddParameters(ref cmd, htParms);
            }
            conn.Open();
            int i =  cmd.ExecuteNonQuery();
            cmd.Dispose();
            conn.Close();
            return i;
        }

    }

    /// <summary>
    /// 执行带参的查询并返回第一行
    /// </summary>
    public static object ExecuteScalar(String cmdText, CommandType cmdType,
            Hashtable htParms)
    {
        using (SqlConnection conn = new SqlConnection(ConnString))
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (htParms != null && htParms.Count > 0)
            {
                AddParameters(ref cmd, htParms);
            }
            conn.Open();
            // Gives the first column of the first row, or null when there is no row; a caller that
            // calls ToString on the result throws in that case.
            object obj = cmd.ExecuteScalar();
            cmd.Dispose();
            conn.Close();
            return obj;
        }
    }
    /// <summary>
    /// 执行不带参数查询，并返回DataReader
    /// </summary>
    public static SqlDataReader ExecuteReader(String sql)
    {
        SqlConnection conn = new SqlConnection(ConnString);
        SqlCommand cmd = new SqlCommand(sql, conn);
        conn.Open();
        try
        {
            // CloseConnection ties the connection to the reader, so the caller must close the
            // reader to free it; if the command fails, the catch closes the connection and
            // rethrows.
            SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return reader;
        }
        catch
        {
            conn.Close();
            throw;
        }
    }
    /// <summary>
    /// 执行带参的查询，返回DataTable
    /// </summary>
    public static DataTable ExecuteDataTable(String cmdText,
        CommandType cmdType, Hashtable htParms)
    {
        using (SqlConnection conn = new SqlConnection(ConnString))
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (htParms != null && htParms.Count > 0)
            {
                AddParameters(ref cmd, htParms);
            }
            DataTable dt = new DataTable();
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            // An empty result gives null, not an empty table, so every caller has to test for null
            // before reading Rows.
            if (reader.HasRows)
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    dt.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                // One buffer is reused for all rows; each Rows.Add builds a new row from the
                // array's current values.
                object[] obj = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(obj);
                    dt.Rows.Add(obj);
                }
            }
            else
            {
                dt = null;
            }
            reader.Close();
            conn.Close();
            return dt;
        }
    }


    /// <summary>
    /// 把参数数组转成Hashtable参数（参数名去掉@）
    /// </summary>
    private static Hashtable ToHashtable(DbParameter[] parms)
    {
        Hashtable htParms = new Hashtable();
        foreach (DbParameter parm in parms)
        {
            // The '@' is stripped because AddParameters adds it back; a repeated name makes
            // Hashtable.Add throw ArgumentException.
            htParms.Add(parm.ParameterName.TrimStart('@'), parm.Value);
        }
        return htParms;
    }
    // 以下三个方法是泛型的，所以第三个参数传null的调用仍然选择Hashtable的版本
    /// <summary>
    /// 执行带SqlParameter参数的增删改方法
    /// </summary>
    public static int ExecuteNonQuery<T>(String cmdText, CommandType cmdType, T[] parms) where T : DbParameter
    {
        return ExecuteNonQuery(cmdText, cmdType, ToHashtable(parms));
    }
    /// <summary>
    /// 执行带SqlParameter参数的查询并返回第一行
    /// </summary>
    public static object ExecuteScalar<T>(String cmdText, CommandType cmdType, T[] parms) where T : DbParameter
    {
        return ExecuteScalar(cmdText, cmdType, ToHashtable(parms));
    }
    /// <summary>
    /// 执行带SqlParameter参数的查询，返回DataTable
    /// </summary>
    public static DataTable ExecuteDataTable<T>(String cmdText, CommandType cmdType, T[] parms) where T : DbParameter
    {
        return ExecuteDataTable(cmdText, cmdType, ToHashtable(parms));
    }


    /// <summary>
    /// 图片上传代码
    /// </summary>
    public static string UploadPic(ref FileUpload FileUpload1, string savePath)
    {
        string FileName, fileEx;
        // "0" is returned when nothing is saved, and pic_path in BookInfo maps "0" to the default
        // picture.
        string upFileName = "0", path = savePath;
        FileName = FileUpload1.FileName.Trim();
        if (FileName != "")
        {
            int iType;
            iType = FileName.LastIndexOf('.');
            // The extension is taken from the last dot and lowercased, so "Cover.JPG" gives
            // ".jpg"; a name without a dot gives "" and is rejected.
            fileEx = iType >= 0 ? FileName.Substring(iType).ToLower() : "";
            if (fileEx == ".bmp" || fileEx == ".jpg" || fileEx == ".gif" || fileEx == ".png")
            {
                Random r = new Random();
                int x = r.Next(0, 1000);
                // The new name is the current time to the second, then a random number from 0 to
                // 999, then the extension, for example the timestamp digits followed by "42.png".
                upFileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + x.ToString() + fileEx;
                // savePath is joined as is, so it must end with a path separator.
                path += upFileName;
                FileUpload1.SaveAs(path);
            }
        }
        return upFileName;
    }
}
