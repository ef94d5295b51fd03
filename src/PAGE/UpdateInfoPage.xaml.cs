/*
 * Compares the connected device's firmware version with the update version and shows an update,
 * same-version or downgrade notice before the user moves on to the confirmation page. The
 * comparison runs in the constructor ahead of InitializeComponent, and its result decides the next
 * page: the no-device page for an unusable result in manual mode, and the burn-in page in auto
 * mode.
 */
namespace GUI.PAGE {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using GUI.ENUM;
    using GUI.Tool;
    using GUI.VIEWMODEL;
    using GUIControll;
    using SYSTEM;

    /// <summary>
    /// Interaction logic for UpdateInfoPage.xaml
    /// </summary>
    public partial class UpdateInfoPage : Page {
        private UpdateInfoViewModel UpdateInfoVM = new UpdateInfoViewModel();

        public UpdateInfoPage() {
            // CheckVersionSuccess only touches the view model, which the field initializer has
            // already created, so it can run before the XAML loads.
            VerCompareResult verResult = this.CheckVersionSuccess();

            // Any result other than the three known ones counts as no usable device. In manual
            // mode the constructor returns here, before InitializeComponent; in auto mode it goes
            // on toward the burn-in page anyway.
            if(verResult != VerCompareResult.UPDATE_GRADE && verResult != VerCompareResult.DOWN_GRADE 
                && verResult != VerCompareResult.SAME_VERSION) {
                if(!Singleton.AutoModeInfo.bIsAutoMode) {
                    Singleton.MainWindowVM.eCurrentPage = CurrentPage.NO_DEVICE_PAGE;
                    return;
                } else {
                    try {
                        Singleton.MainWindowVM.eCurrentPage = CurrentPage.BURN_IN_PAGE;
                    } catch(Exception)
                    {
                        // ignore exception
                    }
                }
            }

            InitializeComponent();
            CulturesHelper.RemoveNonDefaultCulture(Singleton.strCulture, this);
            this.UpdateLayout();

            //Update layout
            this.UpdateLayout(verResult);
            if(this.UpdateInfoVM == null) {
                this.UpdateInfoVM = new UpdateInfoViewModel();
            }
            this.DataContext = this.UpdateInfoVM;

            // Auto mode skips the confirmation step and goes straight to burning.
            if(Singleton.AutoModeInfo.bIsAutoMode) {
                Singleton.MainWindowVM.eCurrentPage = CurrentPage.BURN_IN_PAGE;
            }
        }

        private VerCompareResult CheckVersionSuccess() {
            this.UpdateInfoVM.strCurrentVersion = Singleton.strCurrentDeviceVersion;
            this.UpdateInfoVM.strUpdateVersion = Singleton.strUpdateDeviceVersion;

            // Argument order differs between the two calls: CompareVersion gets current then
            // update, and GetReleaseString gets update then current.
            VerCompareResult eResult = Singleton.Tools.CompareVersion(UpdateInfoVM.strCurrentVersion, UpdateInfoVM.strUpdateVersion);
            UpdateInfoVM.strUpdateDescription = Singleton.Tools.GetReleaseString(this.UpdateInfoVM.strUpdateVersion, this.UpdateInfoVM.strCurrentVersion);

            return eResult;
        }

        private bool UpdateLayout(VerCompareResult eResult) {

            // Both flags are reset first so that at most one is set per call. An unknown result
            // sets neither flag and returns false.
            UpdateInfoVM.bIsDownGrade = false;
            UpdateInfoVM.bIsSameGrade = false;

            switch(eResult) {
                case VerCompareResult.SAME_VERSION:
                    this.SetUpdateInfoGui((TryFindResource("LAB_SAME_TITLE") as string), "#FFE6E6E6", IconType.ICON_INFO);
                    UpdateInfoVM.bIsSameGrade = true;
                    break;
                case VerCompareResult.DOWN_GRADE:
                    this.SetUpdateInfoGui((TryFindResource("LAB_DOWN_TITLE") as string), "#FFFF0000",IconType.ICON_WARING);
                    UpdateInfoVM.bIsDownGrade = true;
                    break;
                case VerCompareResult.UPDATE_GRADE:
                    this.SetUpdateInfoGui((TryFindResource("LAB_UPDATE_TITLE") as string), "#FFE6E6E6", IconType.ICON_INFO);
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void SetUpdateInfoGui(string strTitle, string strColor, IconType iconType) {
            // ColorConverter parses the "#AARRGGBB" string and returns an object that must be cast
            // to Color; a malformed string throws.
            UpdateInfoVM.colorUpdateTextColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(strColor));
            UpdateInfoVM.strTitle = strTitle;
            UpdateInfoVM.strIcon = Singleton.Tools.GetIconPath(iconType);
        }

        private void OnNextClick(object sender, RoutedEventArgs e) {
            Singleton.MainWindowVM.eCurrentPage = CurrentPage.CONFIRMATION_PAGE;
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
