namespace dalraDex
{
    public partial class News
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::WebApp.uc.header header;

        protected global::System.Web.UI.WebControls.Label lbClassName;

        protected global::System.Web.UI.WebControls.Repeater rpNews;

        protected global::WebApp.uc.footer footer;
    }
}
