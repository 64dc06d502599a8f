namespace NorvoTia.ViewModels
{
    /// <summary>
    /// What a web view tab shows; each tab's XAML sets these once.
    /// </summary>
    public class BaseWebViewViewModel : BaseViewModel
    {
        public string PageName { get; set; }
        public string WebViewUrl { get; set; }
        public string RefreshButtonText { get; set; }
    }
}
