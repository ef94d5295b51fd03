using GUI.ENUM;
using GUI.PAGE;

namespace GUI.VIEWMODEL
{
    /// <summary>
    /// Bound by MainWindow: setting eCurrentPage creates that page and publishes it in oCurrentPage,
    /// the Content of the window's Frame. The page is held as object, so that this class, and
    /// Singleton with it, loads where no WPF assembly is at hand.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        private CurrentPage m_eCurrentPage;
        private object m_oCurrentPage;
        private int m_nPageRequest;

        public CurrentPage eCurrentPage
        {
            get { return m_eCurrentPage; }
            set
            {
                m_eCurrentPage = value;
                int nRequest = ++m_nPageRequest;
                object oPage = CreatePage(value);

                // A page's constructor may move on by itself (UpdateInfoPage does): the page it
                // moved to is already published and stays shown.
                if(nRequest == m_nPageRequest) {
                    oCurrentPage = oPage;
                }
                OnPropertyChanged("eCurrentPage");
            }
        }

        public object oCurrentPage
        {
            get { return m_oCurrentPage; }
            private set { SetProperty(ref m_oCurrentPage, value, "oCurrentPage"); }
        }

        private static object CreatePage(CurrentPage ePage)
        {
            switch(ePage) {
                case CurrentPage.UPDATE_INFO_PAGE:
                    return new UpdateInfoPage();
                case CurrentPage.NO_DEVICE_PAGE:
                    return new NonDetectPage();
                case CurrentPage.CONFIRMATION_PAGE:
                    return new ConfirmationPage();
                case CurrentPage.BURN_IN_PAGE:
                    return new BurnInPage();
                case CurrentPage.FINAL_RESULT_PAGE:
                    return new FinalResultPage();
                default:
                    return null;
            }
        }
    }
}
