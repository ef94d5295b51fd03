namespace GUI.ENUM
{
    /// <summary>
    /// The page that MainWindow shows. Setting MainWindowViewModel.eCurrentPage creates it.
    /// </summary>
    public enum CurrentPage
    {
        UPDATE_INFO_PAGE,
        NO_DEVICE_PAGE,
        CONFIRMATION_PAGE,
        BURN_IN_PAGE,
        FINAL_RESULT_PAGE,
    }
}
