// Stand-in for the host's contract assembly GUIControll: the firmware update tool that loads GUI
// owns these types. Only the members that GUI and its example host call are written here.
using System.Collections.Generic;

namespace GUIControll
{
    /// <summary>
    /// Burns the new firmware; bResult tells whether it succeeded.
    /// </summary>
    public delegate void OnBurnStartHandler(ref bool bResult);

    /// <summary>
    /// Reads the firmware version of the connected device; empty when there is none.
    /// </summary>
    public delegate void OnGetDeviceVersionHandler(ref string strVersion);

    /// <summary>
    /// Carries the burn progress, 0 to 100.
    /// </summary>
    public delegate void OnGetPersentHandler(int nPersent);

    /// <summary>
    /// What the host calls on the GUI: Init, then StartApplication.
    /// </summary>
    public interface IGuiMethod
    {
        bool StartApplication();

        bool Init(GuiInfo oInfo);

        OnBurnStartHandler OnBurnStartEvent { get; set; }

        OnGetDeviceVersionHandler OnGetDeviceVersionEvent { get; set; }

        void SetPersent(int nPersent);

        OnGetPersentHandler OnGetPersentEvent { get; set; }
    }

    public class GuiInfo
    {
        public string strDeviceVersion = "";
        public string strUpdateVersion = "";
        public string strCulture = "";
        public List<WebUrl> UrlList = new List<WebUrl>();
        public GuiAutoModeInfo AutoModeInfo = new GuiAutoModeInfo();
    }

    public class GuiAutoModeInfo
    {
        public bool bIsAutoMode;
        public int nRetryTimes;
    }

    public enum WebUrlType
    {
        WEB_WARRANTY_INFO,
        WEB_MAIL_TO
    }

    public class WebUrl
    {
        public WebUrlType eType;
        public string strCulture = "";
        public string strUrl = "";
    }
}
