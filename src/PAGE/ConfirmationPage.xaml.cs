/*
 * Confirms before burning: the description's placeholder is filled with "4", Next switches to the
 * burn-in page, and Close ends the application.
 */
namespace GUI.PAGE {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using GUI.ENUM;
    using GUI.Tool;
    using SYSTEM;

    /// <summary>
    /// Interaction logic for ConfirmationPage.xaml
    /// </summary>
    public partial class ConfirmationPage : Page {
        public ConfirmationPage() {
            this.InitializeComponent();
            CulturesHelper.RemoveNonDefaultCulture(Singleton.strCulture, this);
            UpdateLayout();

            string strDescription = TryFindResource("LAB_CONFIRMATION_DES03") as string;
            // A missing or empty resource leaves ConfirmationText at its XAML value, since
            // formatting a null string would throw.
            if(!string.IsNullOrEmpty(strDescription)) {
                ConfirmationText.Text = string.Format(strDescription, "4");
            }
        }

        private void OnNextClick(object sender, RoutedEventArgs e) {
            Singleton.MainWindowVM.eCurrentPage = CurrentPage.BURN_IN_PAGE;
        }

        private void OnCloseApplication(object sender, RoutedEventArgs e) {
            try {
                Application.Current.Shutdown();
            } catch(Exception) {
                // ignore exception
            }
        }
    }
}
