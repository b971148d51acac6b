namespace dalraDex
{
    public partial class newsView
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::WebApp.uc.header header;

        protected global::System.Web.UI.WebControls.Label lbTitle;

        protected global::System.Web.UI.WebControls.Label lbContent;

        protected global::System.Web.UI.WebControls.Label lbAuthor;

        protected global::System.Web.UI.WebControls.Label lbDate;

        protected global::WebApp.uc.footer footer;
    }
}
