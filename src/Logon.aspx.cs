/*
 * Checks an account and password against the Users table. On a match it marks the session as an
 * administrator and sends the user to the news editor in Add mode. A failed or empty attempt shows
 * a message in the Message label, which is hidden on first load.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public partial class Logon : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Message.Visible = false;
        }
    }

    protected void btn_login_Click(object sender, EventArgs e)
    {
        // The check uses the raw text, so input made only of spaces passes here and is trimmed to
        // an empty string before the query.
        if (tbx_name.Text == "" || tbx_pwd.Text == "")
        {
            Message.Visible = true;
            Message.Text = "请输入用户名或密码！";
        }
        else
        {
            //准备SQL连接字符串
            String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");

            //创建Connection连接对象
            OleDbConnection sqlCon = new OleDbConnection(strConnection);
            //打开连接

            sqlCon.Open();
            //准备SQL（查询用户）
            String strSQL = "select * from Users Where Account=?";
            strSQL += " and Password =?";

            //创建SqlCommand命令对象
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            sqlCmd.Parameters.AddWithValue("?", tbx_name.Text.Trim());
            // The trimmed password goes through Utility.StrManage.md5, and that result must equal
            // the stored Password column.
            sqlCmd.Parameters.AddWithValue("?", Utility.StrManage.md5(tbx_pwd.Text.Trim()));

            //创建SqlDataReader对象

            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();

            //判断是否读取到了数据，如果表中有数据，执行if代码块的语句，否则执行else代码块的语句

            if (sqlRdr.Read())
            {
                // The integer 1 stored here becomes "1" through ToString, which is the value the
                // admin pages compare against.
                Session["AdminLevel"] = 1;
                // Passing false lets the method continue, so the connection below still gets
                // closed.
                Response.Redirect("News.aspx?Action=Add", false);
            }
            else
            {
                Message.Visible = true;
                Message.Text = "用户名或密码错误！";
            }

            //关闭Connection连接对象
            sqlCon.Close();
        }
    }
}
