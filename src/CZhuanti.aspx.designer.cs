namespace dalraDex
{
    public partial class zhuanti
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::dalraDex.uc.ztHeader ztHeader;

        protected global::System.Web.UI.WebControls.Repeater rp1;

        protected global::System.Web.UI.WebControls.Repeater rp2;

        protected global::System.Web.UI.WebControls.Repeater rp3;

        protected global::System.Web.UI.WebControls.Repeater rp4;

        protected global::System.Web.UI.WebControls.Repeater rp5;

        protected global::dalraDex.uc.ztFooter ztFooter;
    }
}
