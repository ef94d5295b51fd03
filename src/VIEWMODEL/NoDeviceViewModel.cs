namespace GUI.VIEWMODEL
{
    /// <summary>
    /// Bound by NonDetectPage: the description that names the device.
    /// </summary>
    public class NoDeviceViewModel : ViewModelBase
    {
        private string m_strDeviceName = "";

        public string strDeviceName
        {
            get { return m_strDeviceName; }
            set { SetProperty(ref m_strDeviceName, value, "strDeviceName"); }
        }
    }
}
