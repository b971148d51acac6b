/*
 * Home page that fills three repeaters from the Access database on every request: the five newest
 * rows of class 4, the four newest of class 7 and the six newest of class 10. Page_Load first
 * builds the connection string into the strConnection field and then calls notesBind, newsBind and
 * rybBind. All three read that field, and each opens and closes its own connection.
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
using System.Data.SqlClient;


namespace dalraDex
{
    public partial class index : System.Web.UI.Page
    {

        /// <summary>
        /// Empty until Page_Load sets it, so the bind methods work only when called after that
        /// assignment.
        /// </summary>
        public string strConnection = "";
        protected void Page_Load(object sender, EventArgs e)
        {

            //准备数据库连接字符串
            strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
            // There is no IsPostBack check, so all three queries run again on postbacks.
            notesBind();
            newsBind();
            rybBind();
        }


        /// <summary>
        /// Binds rpNotes to class 4. Jet's TOP keeps rows that tie on AddTime at the cutoff, so
        /// more than five rows can appear.
        /// </summary>
        void notesBind()
            //绑定通知
        {
            //创建SqlConnection对象
            OleDbConnection sqlCon = new OleDbConnection(strConnection);
            //打开连接
            sqlCon.Open();
            //创建SQL语句
            string strSQL = "select top 5 * from News where BigClassId=4 order by AddTime desc";
            //创建SqlCommand对象
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            //创建SqlDataReader对象
            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //绑定到Repeater控件
            rpNotes.DataSource = sqlRdr;
            //将数据绑定到页面
            rpNotes.DataBind();
            //关闭连接
            sqlCon.Close();
        }

        /// <summary>
        /// Binds rpNews to the four newest rows of class 7 in the same way.
        /// </summary>
        void newsBind()
            //绑定新闻
        {
            //创建SqlConnection对象
            OleDbConnection sqlCon = new OleDbConnection(strConnection);
            //打开连接
            sqlCon.Open();
            //创建SQL语句
            string strSQL = "select top 4 * from News where BigClassId=7 order by AddTime desc";
            //创建SqlCommand对象
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            //创建SqlDataReader对象
            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //绑定到Repeater控件
            rpNews.DataSource = sqlRdr;
            //将数据绑定到页面
            rpNews.DataBind();
            //关闭连接
            sqlCon.Close();
        }


        /// <summary>
        /// Binds rpRyb to the six newest rows of class 10, the same class the policies page lists
        /// in full.
        /// </summary>
        void rybBind()
            //绑定研究
        {
            //创建SqlConnection对象
            OleDbConnection sqlCon = new OleDbConnection(strConnection);
            //打开连接
            sqlCon.Open();
            //创建SQL语句
            string strSQL = "select top 6 * from News where BigClassId=10 order by AddTime desc";
            //创建SqlCommand对象
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            //创建SqlDataReader对象
            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //绑定到Repeater控件
            rpRyb.DataSource = sqlRdr;
            //将数据绑定到页面
            rpRyb.DataBind();
            //关闭连接
            sqlCon.Close();
        }
    }
}
