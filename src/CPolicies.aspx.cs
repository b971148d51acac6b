/*
 * Shows all rows of news class 10, newest first, in the rpNews repeater on every request, using a
 * fixed query that takes no input from the request.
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
namespace dalraDex
{
    public partial class Policies : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //准备SQL连接参数
            string cString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
            //创建Connection对象
            OleDbConnection connection = new OleDbConnection(cString);

            //打开连接
            connection.Open();
            //创建SQL语句
            string sqlstring = "select * from News where BigClassId=10 order by AddTime desc";
            // The reader is bound before the connection is closed because DataBind pulls every row
            // from the open reader; closing first would leave it nothing to read.
            OleDbCommand command = new OleDbCommand(sqlstring, connection);

            //创建SqlDataReader对象
            OleDbDataReader reader = command.ExecuteReader();
            //将SqlDataReader对象绑定到Repeater控件
            rpNews.DataSource = reader;
            //绑定数据
            rpNews.DataBind();
            //关闭连接
            connection.Close();
        }
    }
}
