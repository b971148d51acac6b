namespace dalraDex
{
    public partial class ztList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::dalraDex.uc.ztHeader ztHeader;

        protected global::System.Web.UI.WebControls.Repeater rp1;

        protected global::dalraDex.uc.ztFooter ztFooter;
    }
}
