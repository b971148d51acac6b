/*
 * Fills five repeaters on first load, each with the six newest rows of one news class from the
 * Access database. Page_Load calls rp1Bind through rp5Bind in turn only when the request is not a
 * postback, so postbacks run none of these queries. Each method opens its own connection, binds an
 * open reader to its repeater and then closes the connection, so the methods share no state and
 * their order does not change the result.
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
    public partial class zhuanti : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {

                // Each call opens and closes its own connection, so an exception in one stops the
                // calls after it from running.
                rp1Bind();
                rp2Bind();
                rp3Bind();
                rp4Bind();
                rp5Bind();
            }
        }


        /// <summary>
        /// Binds rp1 to class 21. DataBind must run while the connection is still open because it
        /// reads straight from the reader. TOP 6 in Jet SQL can return more than six rows when
        /// several rows tie on addtime at the cutoff.
        /// </summary>
        public void rp1Bind()
        {
            //准备SQL连接字符串
            String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");

            //创建Connection连接对象

            OleDbConnection sqlCon = new OleDbConnection(strConnection);

            //打开连接

            sqlCon.Open();

            //准备SQL

            String strSQL = "select top 6 * from news where BigClassId=21 order by addtime desc";

            //创建SqlCommand命令对象

            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);



            //创建SqlDataReader对象

            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //将SqlDataReader对象绑定到Repeater控件

            rp1.DataSource = sqlRdr;

            //绑定数据
            rp1.DataBind();
            //关闭Connection连接对象
            sqlCon.Close();

        }

        /// <summary>
        /// Binds rp2 to the six newest rows of class 19, using the same open, bind and close
        /// sequence as rp1Bind.
        /// </summary>
        public void rp2Bind()
        {
            //准备SQL连接字符串
            String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");

            //创建Connection连接对象

            OleDbConnection sqlCon = new OleDbConnection(strConnection);

            //打开连接

            sqlCon.Open();

            //准备SQL

            String strSQL = "select top 6 * from news where BigClassId=19 order by addtime desc";

            //创建SqlCommand命令对象

            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);

            //创建SqlDataReader对象

            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //将SqlDataReader对象绑定到Repeater控件

            rp2.DataSource = sqlRdr;

            //绑定数据
            rp2.DataBind();
            //关闭Connection连接对象
            sqlCon.Close();

        }

        /// <summary>
        /// Binds rp3 to class 20 in the same way.
        /// </summary>
        public void rp3Bind()
        {
            //准备SQL连接字符串
            String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");

            //创建Connection连接对象

            OleDbConnection sqlCon = new OleDbConnection(strConnection);

            //打开连接

            sqlCon.Open();

            //准备SQL

            String strSQL = "select top 6 * from news where BigClassId=20 order by addtime desc";

            //创建SqlCommand命令对象

            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);

            //创建SqlDataReader对象

            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //将SqlDataReader对象绑定到Repeater控件

            rp3.DataSource = sqlRdr;

            //绑定数据
            rp3.DataBind();
            //关闭Connection连接对象
            sqlCon.Close();

        }

        /// <summary>
        /// Binds rp4 with the same class 21 query as rp1Bind, so both repeaters receive the same
        /// rows.
        /// </summary>
        public void rp4Bind()
        {
            //准备SQL连接字符串
            String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");

            //创建Connection连接对象

            OleDbConnection sqlCon = new OleDbConnection(strConnection);

            //打开连接

            sqlCon.Open();

            //准备SQL

            String strSQL = "select top 6 * from news where BigClassId=21 order by addtime desc";

            //创建SqlCommand命令对象

            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);

            //创建SqlDataReader对象

            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //将SqlDataReader对象绑定到Repeater控件

            rp4.DataSource = sqlRdr;

            //绑定数据
            rp4.DataBind();
            //关闭Connection连接对象
            sqlCon.Close();

        }
        /// <summary>
        /// Binds rp5 to class 22; a class with no rows leaves the repeater with no items rather
        /// than failing.
        /// </summary>
        public void rp5Bind()
        {
            //准备SQL连接字符串
            String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");

            //创建Connection连接对象

            OleDbConnection sqlCon = new OleDbConnection(strConnection);

            //打开连接

            sqlCon.Open();

            //准备SQL

            String strSQL = "select top 6 * from news where BigClassId=22 order by addtime desc";

            //创建SqlCommand命令对象

            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);

            //创建SqlDataReader对象

            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            //将SqlDataReader对象绑定到Repeater控件

            rp5.DataSource = sqlRdr;

            //绑定数据
            rp5.DataBind();
            //关闭Connection连接对象
            sqlCon.Close();

        }






    }
}
