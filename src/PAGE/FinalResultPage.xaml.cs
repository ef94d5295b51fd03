/*
 * Shows the final outcome stored in Singleton.eBurnInResult by choosing a title, icon and
 * description. On failure it also fills two hyperlink texts, one with the warranty link and one
 * with the support mail address. The view model is filled before it becomes the DataContext. The
 * buttons go back to the burn-in page, close the application, or shut down the computer.
 */
namespace GUI.PAGE {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using GUI.ENUM;
    using GUI.Tool;
    using GUI.VIEWMODEL;
    using GUIControll;
    using SYSTEM;

    /// <summary>
    /// Interaction logic for FinalResultPage.xaml
    /// </summary>
    public partial class FinalResultPage : Page {
        private FinalResultViewModel ResultVM = new FinalResultViewModel();

        public FinalResultPage() {
            InitializeComponent();
            CulturesHelper.RemoveNonDefaultCulture(Singleton.strCulture, this);
            UpdateLayout();

            ChangeGUI();
            this.DataContext = ResultVM;
        }

        private void OnNextClick(object sender, RoutedEventArgs e) {
            Singleton.MainWindowVM.eCurrentPage = CurrentPage.BURN_IN_PAGE;
        }

        /// <summary>
        /// Failure sets bIsBurnInFail and the link texts, while success formats the update version
        /// into the title's placeholder. Any other result leaves the view model as it is and
        /// returns false.
        /// </summary>
        private bool ChangeGUI() {
            ResultVM.bIsBurnInFail = false;

            // Both links are looked up for the current culture up front, though only the failure
            // case uses them.
            string strWarrantyUrl = Singleton.Tools.GetWebUrl(WebUrlType.WEB_WARRANTY_INFO, Singleton.WebList, Singleton.strCulture, "");
            string strSupportMail = Singleton.Tools.GetWebUrl(WebUrlType.WEB_MAIL_TO, Singleton.WebList, Singleton.strCulture, "");

            switch(Singleton.eBurnInResult) {
                case BurnInResult.BURN_IN_FAIL:
                    ResultVM.bIsBurnInFail = true;
                    ResultVM.strTitle = TryFindResource("LAB_FAIL_TITLE") as string;
                    ResultVM.strIcon = Singleton.Tools.GetIconPath(IconType.ICON_UPDATE_FAIL);
                    ResultVM.strMainDescription = TryFindResource("LAB_FAIL_DES01") as string;
                    Singleton.Tools.ChangeHyperLinkColor(ref FailText01, TryFindResource("LAB_FAIL_DES02") as string, strWarrantyUrl);
                    Singleton.Tools.ChangeHyperLinkColor(ref FailText02, TryFindResource("LAB_FAIL_DES03") as string, strSupportMail);

                    break;
                case BurnInResult.BURN_IN_SUCCESS:
                    ResultVM.bIsBurnInFail = false;
                    ResultVM.strTitle = string.Format((TryFindResource("LAB_SUCCESS_TITLE") as string), Singleton.strUpdateDeviceVersion);
                    ResultVM.strIcon = Singleton.Tools.GetIconPath(IconType.ICON_UPDATE_COMPLETE);
                    ResultVM.strMainDescription = TryFindResource("LAB_SUCCESS_DES") as string;
                    break;
                default:
                    return false;
            }

            return true;
        }

        private void OnCloseApplication(object sender, RoutedEventArgs e) {
            try {
                Application.Current.Shutdown();
            } catch(Exception exc) {
                Singleton.Tools.DebugView("Close APP Error:" + exc.Message);
            }
        }

        private void OnPowerOffClick(object sender, RoutedEventArgs e)
        {
            // Runs the system shutdown tool from a fixed path without a window: -f forces programs
            // closed, -s shuts down, and -t 0 means no delay.
            FileInfo fileInfo = new FileInfo("C:\\WINDOWS\\system32\\shutdown.exe");

            Process p = new Process();
            p.StartInfo = new ProcessStartInfo()
            {
                FileName = fileInfo.FullName,
                WorkingDirectory = fileInfo.DirectoryName,
                Arguments = "-f -s -t 0",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            p.Start();
        }
    }
}
