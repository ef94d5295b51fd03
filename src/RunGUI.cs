/*
 * Implements the host-facing GUI interface. Init copies version strings, culture, URL list and
 * auto-mode info from a GuiInfo into Singleton's static fields and stores this instance as
 * Singleton.InterfaceObj. StartApplication then shows the main window, and the three delegate
 * properties carry callbacks between host and GUI.
 */
using System.Windows;
using GUIControll;

namespace GUI
{
    public class RunGUI : IGuiMethod
    {
        public bool StartApplication()
        {
            new MainWindow().Show();
            return true;
        }

        public bool Init(GuiInfo oInfo)
        {
            //版本賦值
            Singleton.strCurrentDeviceVersion = oInfo.strDeviceVersion;
            Singleton.strUpdateDeviceVersion = oInfo.strUpdateVersion;

            //語系相關
            Singleton.strCulture = oInfo.strCulture;
            Singleton.WebList = oInfo.UrlList;

            Singleton.AutoModeInfo = oInfo.AutoModeInfo;
            Singleton.InterfaceObj = this;
            return true;
        }

        #region IGuiMethod 成員


        public OnBurnStartHandler OnBurnStartEvent
        {
            get;
            set;
        }

        public OnGetDeviceVersionHandler OnGetDeviceVersionEvent
        {
            get;
            set;
        }
        /// <summary>
        /// The caller must assign OnGetPersentEvent before calling this, because invoking a null
        /// delegate throws NullReferenceException.
        /// </summary>
        public void SetPersent(int nPersent)
        {
            OnGetPersentEvent(nPersent);
        }
        public OnGetPersentHandler OnGetPersentEvent
        {
            get;
            set;
        }
        #endregion
    }

}
