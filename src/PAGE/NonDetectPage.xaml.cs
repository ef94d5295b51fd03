/*
 * Shown when no device is found. It fills a help link and a description naming the expected
 * device, and lets the user retry detection or close the application. A retry that reads a device
 * version moves back to the update-info page.
 */
namespace GUI.PAGE {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using GUI.ENUM;
    using GUI.Tool;
    using GUI.VIEWMODEL;
    using GUIControll;
    using SYSTEM;

    /// <summary>
    /// Interaction logic for NonDetectPage.xaml
    /// </summary>
    public partial class NonDetectPage : Page {
        private NoDeviceViewModel NoDeviceVM = new NoDeviceViewModel();
        public NonDetectPage() {
            InitializeComponent();
            CulturesHelper.RemoveNonDefaultCulture(Singleton.strCulture, this);
            UpdateLayout();

            this.DataContext = NoDeviceVM;

            string strLinkUrl = Singleton.Tools.GetWebUrl(WebUrlType.WEB_WARRANTY_INFO, Singleton.WebList, Singleton.strCulture, "");
            Singleton.Tools.ChangeHyperLinkColor(ref StillProblemLink, TryFindResource("LAB_NON_DECT_LINK") as string, strLinkUrl);

            string strDescription = TryFindResource("LAB_NON_DECT_DES") as string;
            // The description resource's placeholder receives the fixed device name; an empty or
            // missing resource leaves strDeviceName unset.
            if(!string.IsNullOrEmpty(strDescription)) {
                NoDeviceVM.strDeviceName = string.Format(strDescription, "Live Gamer 4K (GC573)");
            }
        }

        private void OnRedetect(object sender, RoutedEventArgs e) {
            // The interface fills strCurrentDeviceVersion through the ref argument. A null, empty
            // or whitespace value means no device, so the page stays and only a debug message is
            // written.
            Singleton.InterfaceObj.OnGetDeviceVersionEvent(ref Singleton.strCurrentDeviceVersion);
            if(string.IsNullOrWhiteSpace(Singleton.strCurrentDeviceVersion)) {
                Singleton.Tools.DebugView("Can not find deivce.");
                return;
            }
            Singleton.MainWindowVM.eCurrentPage = CurrentPage.UPDATE_INFO_PAGE;
        }
        private void OnCloseApplication(object sender, RoutedEventArgs e) {
            try {
                Application.Current.Shutdown();
            } catch(Exception exc) {
                Singleton.Tools.DebugView("Close APP Error:" + exc.Message);
            }
        }
    }
}
