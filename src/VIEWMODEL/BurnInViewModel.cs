namespace GUI.VIEWMODEL
{
    /// <summary>
    /// Bound by BurnInPage: the progress bar and the step text.
    /// </summary>
    public class BurnInViewModel : ViewModelBase
    {
        private int m_nBurnInPersent;
        private string m_strBurnInStateText = "";

        public int nBurnInPersent
        {
            get { return m_nBurnInPersent; }
            set { SetProperty(ref m_nBurnInPersent, value, "nBurnInPersent"); }
        }

        public string strBurnInStateText
        {
            get { return m_strBurnInStateText; }
            set { SetProperty(ref m_strBurnInStateText, value, "strBurnInStateText"); }
        }
    }
}
