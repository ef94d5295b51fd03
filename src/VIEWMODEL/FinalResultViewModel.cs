namespace GUI.VIEWMODEL
{
    /// <summary>
    /// Bound by FinalResultPage: the result's title, icon and text, and the failure panel.
    /// </summary>
    public class FinalResultViewModel : ViewModelBase
    {
        private bool m_bIsBurnInFail;
        private string m_strTitle = "";
        private string m_strIcon;
        private string m_strMainDescription = "";

        public bool bIsBurnInFail
        {
            get { return m_bIsBurnInFail; }
            set { SetProperty(ref m_bIsBurnInFail, value, "bIsBurnInFail"); }
        }

        public string strTitle
        {
            get { return m_strTitle; }
            set { SetProperty(ref m_strTitle, value, "strTitle"); }
        }

        /// <summary>
        /// The icon's pack URI, as ToolHelper.GetIconPath gives it.
        /// </summary>
        public string strIcon
        {
            get { return m_strIcon; }
            set { SetProperty(ref m_strIcon, value, "strIcon"); }
        }

        public string strMainDescription
        {
            get { return m_strMainDescription; }
            set { SetProperty(ref m_strMainDescription, value, "strMainDescription"); }
        }
    }
}
