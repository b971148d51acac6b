namespace dalraDex
{
    public partial class Policies
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::WebApp.uc.header header;

        protected global::System.Web.UI.WebControls.Repeater rpNews;

        protected global::WebApp.uc.footer footer;
    }
}
