/*
 * Admin editor for News rows, guarded by Session["AdminLevel"] in the same way as the class
 * editor. On first load the Action query value chooses Add, Edit or LogOut. Then classlist fills
 * rpClass with all classes, newslist fills gv_news with news joined to their class names, and
 * Bind_ddl fills the class drop-down. In Edit mode GetNews copies the chosen row into the form and
 * binds the drop-down itself with the row's class, so Page_Load skips its own Bind_ddl call.
 * btn_value_Click and gv_news_RowDeleting write to the database on postback and then call newslist
 * so the grid matches.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;


public partial class News : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks are checked as well, so the save and delete handlers never run without an
        // admin session.
        if (IsPostBack && (Session["AdminLevel"] == null || Session["AdminLevel"].ToString() != "1"))
        {
            Response.Redirect("logon.aspx");
        }
        if (!IsPostBack)
        {
            btn_value.Text = "添加";
            if (Session["AdminLevel"] == null || Session["AdminLevel"].ToString() != "1")
            {
                Response.Redirect("logon.aspx");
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
                    GetNews();
                }
                else if (Action == "LogOut")//如果是退出
                {
                    // The comparison is case-sensitive and this page matches "LogOut". The
                    // redirect ends the response, so the lists below are not built.
                    Session.Abandon();
                    Response.Redirect("index.aspx");
                }
                //显示新闻列表实现分类
                classlist();
                newslist();
                //通过网站传递过来的栏目ID参数，设置当前的栏目
                if (Request.QueryString["ClassID"] != null && Action != "Edit")
                {
                    // Preselects the class named in ClassID; for example, ?Action=Add&ClassID=7
                    // opens the form with class 7 chosen.
                    Bind_ddl(Request.QueryString["ClassID"].ToString());
                }
                else if (Action != "Edit")//编辑时 GetNews 已选中新闻所在的栏目
                {
                    // With no ClassID, the drop-down defaults to class 4.
                    Bind_ddl("4");
                }
            }
        }
    }
    //初始化栏目下拉框数据，并设置当前显示值
    public void Bind_ddl(string BigClassID)
    {
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        //打开连接
        sqlCon.Open();
        //准备查询的SQL语句
        String strSQL = "select * from BigClass";
        //初始化SqlDataAdapter对象
        OleDbDataAdapter sqlAdp = new OleDbDataAdapter(strSQL, sqlCon);

        //创建数据集对象，它可以看成在内存中的数据库

        DataSet Ds = new DataSet();
        // Fill runs on the connection that is already open and loads every class into the
        // DataSet's BigClass table.
        sqlAdp.Fill(Ds, "BigClass");
        //将下拉框的数据源设为带有栏目数据的数据视图（Table）
        ddl_class.DataSource = Ds.Tables["BigClass"].DefaultView;
        //通过栏目ID绑定，用户看到的将是栏目名称
        ddl_class.DataValueField = "BigClassID";
        // Each item shows the class name but carries the class id as its value, which
        // btn_value_Click converts back to an integer.
        ddl_class.DataTextField = "BigClassName";
        //设置当前值
        ddl_class.SelectedValue = BigClassID;
        // A SelectedValue set before DataBind is applied once the items exist; a value that
        // matches no class id makes this call throw.
        ddl_class.DataBind();
        sqlCon.Close();
    }

    //编辑出新闻信息
    public void GetNews()
    {
        // A missing id becomes 0, which finds no row, so the form stays empty and the drop-down is
        // not bound.
        int ID = Convert.ToInt32(Request.QueryString["id"]);
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        //打开连接
        sqlCon.Open();
        //准备SQL（显示新闻）
        String strSQL = "select * from News Where ID=" + ID;
        //创建SqlCommand命令对象
        OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
        //创建SqlDataReader对象
        OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
        //取出要编辑的数据
        if (sqlRdr.Read())
        {
            tbx_title.Text = sqlRdr["Title"].ToString();
            Editor1.Text = sqlRdr["Content"].ToString();
            tbx_author.Text = sqlRdr["Author"].ToString();
            // The add time is only displayed. The edit update does not write AddTime, so the
            // stored value is kept.
            lbl_addtime.Visible = true;
            lbl_addtime.Text = sqlRdr["AddTime"].ToString();
            // The reader is still open when Bind_ddl runs, and Bind_ddl opens a second connection
            // of its own.
            Bind_ddl(sqlRdr["BigClassID"].ToString());
        }
        sqlCon.Close();
    }

    //显示栏目列表的方法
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
        // Binds from the open reader; the connection is closed only after DataBind has read all
        // the rows.
        rpClass.DataSource = sqlRdr;
        rpClass.DataBind();
        sqlCon.Close();
    }

    //显示新闻列表的方法
    public void newslist()
    {
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        sqlCon.Open();
        //准备SQL（显示新闻）
        String strSQL;
        // An absent or empty classid lists all news. Otherwise the value is converted to an
        // integer before it is joined into the SQL, so a non-numeric value throws instead of
        // running the query.
        if (Request.QueryString["classid"] == null || Request.QueryString["classid"] == "")
        {
            // The inner join leaves out any news whose BigClassID has no BigClass row.
            strSQL = "select A.BigClassName,B.Title,B.ID,B.ReadCishu from BigClass A, News B Where A.BigClassID = B.BigClassID";
            //创建SqlCommand命令对象
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            //创建SqlDataReader对象
            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            gv_news.DataSource = sqlRdr;
            gv_news.DataBind();
            sqlCon.Close();
        }
        else
        {

            strSQL = "select A.BigClassName,B.Title,B.ID,B.ReadCishu from BigClass A, News B Where A.BigClassID = B.BigClassID and B.BigClassID =" + Convert.ToInt32(Request.QueryString["classid"]);
            //创建SqlCommand命令对象
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            //创建SqlDataReader对象
            OleDbDataReader sqlRdr = sqlCmd.ExecuteReader();
            gv_news.DataSource = sqlRdr;
            gv_news.DataBind();
            sqlCon.Close();
        }
    }



    //添加编辑新闻
    protected void btn_value_Click(object sender, EventArgs e)
    {
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        String Action = Request.QueryString["Action"].ToString();
        String StrTitle = tbx_title.Text;
        string StrAuthor = tbx_author.Text;
        // The selected value is the class id. It is read before the connection opens, so a
        // non-numeric value fails before any connection is opened.
        int ddlValue = Convert.ToInt32(ddl_class.SelectedValue);
        string StrContent = Editor1.Text;
        sqlCon.Open();
        String strSQL;
        if (Action == "Add")
        {
            // ReadCishu starts at 1, and AddTime is the server clock formatted by the current
            // culture's ToString.
            strSQL = "insert into News (BigClassID,Title,Content,Author,AddTime,ReadCishu) Values(?,?,?,?,?,1)";
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            sqlCmd.Parameters.AddWithValue("?", ddlValue);
            sqlCmd.Parameters.AddWithValue("?", StrTitle);
            // Content is given an explicit long Unicode text type instead of the type AddWithValue
            // would infer.
            sqlCmd.Parameters.Add("?", OleDbType.LongVarWChar).Value = StrContent;
            sqlCmd.Parameters.AddWithValue("?", StrAuthor);
            sqlCmd.Parameters.AddWithValue("?", DateTime.Now.ToString());
            sqlCmd.ExecuteNonQuery();
            sqlCon.Close();
            message.Visible = true;
            message.Text = "添加成功";
            newslist();
        }
        else if (Action == "Edit")
        {
            int ID = Convert.ToInt32(Request.QueryString["id"]);
            // Parameters are added in the order Title, Content, BigClassID, Author, ID to match
            // the placeholders once the WHERE clause is appended.
            strSQL = "Update News Set Title=?,Content=?,BigClassID =?,Author=?";
            strSQL = strSQL + " Where ID=?";
            OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
            sqlCmd.Parameters.AddWithValue("?", StrTitle);
            sqlCmd.Parameters.Add("?", OleDbType.LongVarWChar).Value = StrContent;
            sqlCmd.Parameters.AddWithValue("?", ddlValue);
            sqlCmd.Parameters.AddWithValue("?", StrAuthor);
            sqlCmd.Parameters.AddWithValue("?", ID);
            sqlCmd.ExecuteNonQuery();
            sqlCon.Close();
            message.Visible = true;
            newslist();
            message.Text = "编辑成功";
        }
    }
    /// <summary>
    /// Deletes by the key stored for the clicked row, then rebinds gv_news; the rpClass list and
    /// the form fields are left as they are.
    /// </summary>
    protected void gv_news_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        //准备SQL连接字符串
        String strConnection = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + Server.MapPath("DB_51aspx\\Data.mdb");
        //创建Connection连接对象
        OleDbConnection sqlCon = new OleDbConnection(strConnection);
        sqlCon.Open();
        //准备SQL（删除新闻）
        String strSQL = "delete * from News Where ID=" + Convert.ToInt32(gv_news.DataKeys[e.RowIndex].Value);
        //创建SqlCommand命令对象
        OleDbCommand sqlCmd = new OleDbCommand(strSQL, sqlCon);
        //执行SQL
        sqlCmd.ExecuteNonQuery();
        sqlCon.Close();
        message.Visible = true;
        message.Text = "删除成功";
        newslist();
    }
}
