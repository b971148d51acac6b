/*
 * Admin page that lists, adds, edits and deletes rows of the BigClass table. Access depends on
 * Session["AdminLevel"] reading as "1"; otherwise both first loads and postbacks redirect to
 * Logon.aspx. The Action query value picks the mode: Page_Load sets the button text and, for Edit,
 * fills the text boxes through GetClass, while btn_value_Click later reads the same Action to
 * choose between insert and update. Each change ends with classlist, so gv_class shows the table
 * again.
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

public partial class _Class : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks are checked too, so a session that expires while the form is open cannot reach
        // the click or delete handlers. Response.Redirect without a second argument ends the
        // response here.
        if (IsPostBack && (Session["AdminLevel"] == null || Session["AdminLevel"].ToString() != "1"))
        {
            Response.Redirect("Logon.aspx");
        }
        if (!IsPostBack)
        {
            btn_value.Text = "添加";
            if (Session["AdminLevel"] == null || Session["AdminLevel"].ToString() != "1")
            {
                Response.Redirect("Logon.aspx");
            }

            else
            {
                //从浏览器窗口中接收参数Action 
                String Action = Request.QueryString["Action"];

                //测试参数类型,将按钮文本设为相应的值
                if (Action == "Add")//如果是添加
                {
                    btn_value.Text = "添加";
                }
                else if (Action == "Edit")//如果是编辑
                {
                    btn_value.Text = "编辑";
                    GetClass();
                }
                else if (Action == "Logout")
                {
                    // The session is dropped before the redirect, and the redirect ends the
                    // response, so classlist below does not run. The comparison is case-sensitive,
                    // and this page matches "Logout" exactly.
                    Session.Abandon();
                    Response.Redirect("index.aspx");
                }
                // Reached for Add, for Edit, and for a missing or unknown Action, so the grid is
                // built on every authorised first load except Logout.
                classlist();

            }
        }
    }

    /// <summary>
    /// Loads one BigClass row into the text boxes. A missing id converts to 0 through
    /// Convert.ToInt32, and when no row matches, the boxes are left unchanged.
    /// </summary>
    public void GetClass()
    {
        int ID = Convert.ToInt32(Request.QueryString["id"]);
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        //打开连接
        sqlCon.Open();
        //准备SQL（读取栏目）
        String strSQL = "select * from BigClass Where BigClassID=" + ID;
        //创建SqlCommand命令对象
        OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
        //创建SqlDataReader对象
        OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
        //取出要编辑的数据
        if (sqlRdr.Read())
        {
            tbx_class.Text = sqlRdr["BigClassName"].ToString();
            tbx_url.Text = sqlRdr["BigClassURL"].ToString();
        }
        sqlCon.Close();
    }



    /// <summary>
    /// Rebinds gv_class to the whole BigClass table; each change handler calls it afterwards so the
    /// grid shows the new state.
    /// </summary>
    public void classlist()
    {

        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);

        //打开连接
        sqlCon.Open();
        //准备SQL（显示栏目）

        String strSQL = "select * from BigClass";
        //创建SqlCommand命令对象
        OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
        //创建SqlDataReader对象
        OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
        gv_class.DataSource = sqlRdr;
        gv_class.DataBind();
        sqlCon.Close();
    }



    /// <summary>
    /// Runs on postback after Page_Load's session check. Action is read from the query string
    /// again, so it depends on the postback URL still carrying it; a missing Action makes ToString
    /// throw.
    /// </summary>
    protected void btn_value_Click(object sender, EventArgs e)
    {
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);

        String Action = Request.QueryString["Action"].ToString();
        String StrClass = tbx_class.Text;
        String ClassUrl = tbx_url.Text;
        sqlCon.Open();
        String strSQL;
        if (Action == "Add")
        {
            // OLE DB parameters are positional, so the two values are added in the same order as
            // the question marks.
            strSQL = "insert into BigClass (BigClassName,BigClassUrl) Values(?,?)";
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            sqlCmd.Parameters.AddWithValue("?", StrClass);
            sqlCmd.Parameters.AddWithValue("?", ClassUrl);
            sqlCmd.ExecuteNonQuery();
            sqlCon.Close();
            message.Visible = true;
            message.Text = "添加成功";
            classlist();
        }
        else if (Action == "Edit")
        {
            int ID = Convert.ToInt32(Request.QueryString["id"]);
            // The id is added last because it fills the third placeholder, the one in the WHERE
            // clause.
            strSQL = "Update BigClass Set BigClassName=?,BigClassUrl=? Where BigClassID=?";
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            sqlCmd.Parameters.AddWithValue("?", StrClass);
            sqlCmd.Parameters.AddWithValue("?", ClassUrl);
            sqlCmd.Parameters.AddWithValue("?", ID);
            sqlCmd.ExecuteNonQuery();
            sqlCon.Close();
            message.Visible = true;
            message.Text = "编辑成功";
            classlist();
        }
    }


    /// <summary>
    /// Deletes the row behind the clicked grid row, using the key gv_class holds for that row
    /// index, then rebinds the grid.
    /// </summary>
    protected void gv_class_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        sqlCon.Open();
        //准备SQL（删除栏目）

        String strSQL = "delete * from BigClass  Where BigClassID=" + Convert.ToInt32(gv_class.DataKeys[e.RowIndex].Value);
        //创建SqlCommand命令对象

        OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
        //执行SQL
        sqlCmd.ExecuteNonQuery();
        sqlCon.Close();
        message.Visible = true;
        message.Text = "删除成功";
        classlist();
    }

}
