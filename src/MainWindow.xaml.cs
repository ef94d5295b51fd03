/*
 * Hosts the page flow through the shared main view model. It starts on the update-info page, exits
 * when more than one device is reported, and refuses to close while the burn-in page is current.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GUIControll;
using SYSTEM;
using System.Windows.Interop;
using GUI.ENUM;
using GUI.Tool;
using System.Windows.Documents;
using GUI.PAGE;


namespace GUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            Singleton.MainWindowVM.eCurrentPage = GUI.ENUM.CurrentPage.UPDATE_INFO_PAGE;
            this.InitializeComponent();
            CulturesHelper.RemoveNonDefaultCulture(Singleton.strCulture, this);
            UpdateLayout();

            // Check DorteRo Device Count
            List<ToolHelper.DeviceInfo> devList = new List<ToolHelper.DeviceInfo>();
            Singleton.Tools.GetDorteRoDeviceInfo(ref devList);

            // Shutdown only asks the application to end, so the rest of the constructor still
            // runs. A missing message resource shows as empty text.
            if(Singleton.Tools.bIsMoreThanOneDevice(devList)) {
                string strMessage = TryFindResource("LAB_ONLY_ONE_MSG") as string;
                MessageBox.Show(strMessage ?? "", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                Application.Current.Shutdown();
            }

            this.DataContext = Singleton.MainWindowVM;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnWindowClosing);
        }

        private void OnWindowMove(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            if(sender != null) {
                this.Focus();
                // DragMove throws unless the left mouse button is down.
                this.DragMove();
            }
        }

        private void btnClose(object sender, RoutedEventArgs e) {
            this.Close();
        }

        public void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // Cancelling keeps the window open during burning. The close button is blocked
                // too, since btnClose goes through Close.
                if(Singleton.MainWindowVM != null && Singleton.MainWindowVM.eCurrentPage == GUI.ENUM.CurrentPage.BURN_IN_PAGE) {
                    e.Cancel = true;
                }
            } catch {
                // Ignore Exception
            }
        }


    }
}
