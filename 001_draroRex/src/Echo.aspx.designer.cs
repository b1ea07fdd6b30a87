namespace draroRex
{
    public partial class Echo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
