namespace dalraDex
{
    public partial class ztView
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::dalraDex.uc.ztHeader ztHeader;

        protected global::System.Web.UI.WebControls.Label lbTitle;

        protected global::System.Web.UI.WebControls.Label lbDate;

        protected global::System.Web.UI.WebControls.Label lbAuthor;

        protected global::System.Web.UI.WebControls.Label lbContent;

        protected global::dalraDex.uc.ztFooter ztFooter;
    }
}
