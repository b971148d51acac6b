/*
 * Shows one news row chosen by the id query value on first load, filling the title, date, author
 * and content labels in the layout framed by ztHeader and ztFooter.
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
    public partial class ztView : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // The id must be present and numeric: ToString throws on a missing value and
                // Convert.ToInt32 throws on text, so only an integer reaches the SQL.
                int ID = Convert.ToInt32(Request.QueryString["id"].ToString());

                //准备SQL连接参数
                string cString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
                //创建Connection对象
                OleDbConnection connection = new OleDbConnection(cString);

                //打开连接
                connection.Open();
                //创建SQL语句
                string sqlstring = "select A.Title,A.Content,A.AddTime,A.Author,A.ReadCishu, B.BigClassName from News A ,BigClass B Where B.BigClassID = A.BigClassID And A.ID =" + ID;
                OleDbCommand command = new OleDbCommand(sqlstring, connection);

                OleDbDataReader reader = command.ExecuteReader();
                // When no joined row matches, for example an id whose class was deleted, the
                // labels keep their initial text.
                if (reader.Read())
                {
                    lbTitle.Text = reader["Title"].ToString();
                    lbContent.Text = reader["Content"].ToString();
                    lbAuthor.Text = reader["Author"].ToString();
                    lbDate.Text = reader["AddTime"].ToString();
                }
                connection.Close();

            }

        }
    }
}
