namespace dalraDex
{
    public partial class companyView
    {
        protected global::WebApp.uc.header header;

        protected global::System.Web.UI.WebControls.Label lbTitle;

        protected global::System.Web.UI.WebControls.Label lbContent;

        protected global::WebApp.uc.footer footer;
    }
}
