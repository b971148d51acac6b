public partial class Logon
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.TextBox tbx_name;

    protected global::System.Web.UI.WebControls.TextBox tbx_pwd;

    protected global::System.Web.UI.WebControls.Label Message;

    protected global::System.Web.UI.WebControls.Button btn_login;

    protected global::WebApp.uc.footer footer;
}
