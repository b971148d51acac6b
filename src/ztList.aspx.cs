/*
 * Lists all news rows of one class, newest first, in rp1 on first load. The class comes from the
 * ClassId query value and is passed as an OLE DB parameter. Postbacks skip the query entirely.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace dalraDex
{
    public partial class ztList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {

                //从浏览器窗口中接收ClassId参数
                String ClassId = "0";
                // A missing ClassId leaves the filter at 0. A present value is trimmed and must
                // parse as an integer, or Convert.ToInt32 throws before the query runs.
                if (Request.QueryString["ClassId"] != null)
                    ClassId = Request.QueryString["ClassId"].ToString().Trim();

                //准备SQL连接参数
                string cString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
                //创建Connection对象
                OleDbConnection connection = new OleDbConnection(cString);

                //打开连接
                connection.Open();
                //创建SQL语句

                string sqlstring = "select * from news where BigClassId=? order by addtime desc";
                OleDbCommand command = new OleDbCommand(sqlstring, connection);
                // The single ? placeholder takes this integer by position.
                command.Parameters.AddWithValue("?", Convert.ToInt32(ClassId));

                //创建SqlDataReader对象
                OleDbDataReader reader = command.ExecuteReader();
                //将SqlDataReader对象绑定到Repeater控件
                rp1.DataSource = reader;
                //绑定数据
                rp1.DataBind();

                //关闭连接
                connection.Close();
            }
        }
    }
}
