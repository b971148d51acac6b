namespace dalraDex
{
    public partial class Customer
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::WebApp.uc.header header;

        protected global::WebApp.uc.footer footer;
    }
}
