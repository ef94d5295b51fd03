/*
 * Holds what UpdateInfoPage shows about a pending update: both versions, the release-note text,
 * the title, the icon URI, two grade flags and the brush of the update text. Every setter goes
 * through ViewModelBase.SetProperty, so a bound view is told of a change only when the new value
 * differs from the stored one.
 */
using System.Windows.Media;

namespace GUI.VIEWMODEL
{
    /// <summary>
    /// Bound by UpdateInfoPage: both versions, the release notes and how the title is shown.
    /// </summary>
    public class UpdateInfoViewModel : ViewModelBase
    {
        private string m_strCurrentVersion = "";
        private string m_strUpdateVersion = "";
        private string m_strUpdateDescription = "";
        private string m_strTitle = "";
        /// <summary>
        /// Starts null, unlike the string fields above, which start empty.
        /// </summary>
        private string m_strIcon;
        private bool m_bIsDownGrade;
        private bool m_bIsSameGrade;
        /// <summary>
        /// Brush is a DependencyObject, whose Equals compares references, so assigning a new brush
        /// of the same colour still raises PropertyChanged.
        /// </summary>
        private Brush m_colorUpdateTextColor;

        public string strCurrentVersion
        {
            get { return m_strCurrentVersion; }
            set { SetProperty(ref m_strCurrentVersion, value, "strCurrentVersion"); }
        }

        public string strUpdateVersion
        {
            get { return m_strUpdateVersion; }
            set { SetProperty(ref m_strUpdateVersion, value, "strUpdateVersion"); }
        }

        public string strUpdateDescription
        {
            get { return m_strUpdateDescription; }
            set { SetProperty(ref m_strUpdateDescription, value, "strUpdateDescription"); }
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

        /// <summary>
        /// Setting false while it is already false, as at start, raises no PropertyChanged, because
        /// SetProperty returns early on equal values.
        /// </summary>
        public bool bIsDownGrade
        {
            get { return m_bIsDownGrade; }
            set { SetProperty(ref m_bIsDownGrade, value, "bIsDownGrade"); }
        }

        public bool bIsSameGrade
        {
            get { return m_bIsSameGrade; }
            set { SetProperty(ref m_bIsSameGrade, value, "bIsSameGrade"); }
        }

        public Brush colorUpdateTextColor
        {
            get { return m_colorUpdateTextColor; }
            set { SetProperty(ref m_colorUpdateTextColor, value, "colorUpdateTextColor"); }
        }
    }
}
