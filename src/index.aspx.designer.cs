namespace dalraDex
{
    public partial class index
    {
        protected global::WebApp.uc.header header;

        protected global::System.Web.UI.WebControls.Repeater rpNotes;

        protected global::System.Web.UI.WebControls.Repeater rpNews;

        protected global::System.Web.UI.WebControls.Repeater rpRyb;

        protected global::WebApp.uc.footer footer;
    }
}
