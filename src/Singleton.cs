/*
 * Holds process-wide static state shared by the GUI: version strings, culture, web links,
 * auto-mode settings, the burn-in result, the main view model and helper tools. Each field starts
 * with a default until RunGUI.Init overwrites the ones it copies.
 */
using System.Collections.Generic;
using GUI.VIEWMODEL;
using GUI.ENUM;
using GUIControll;

namespace GUI
{
    public class Singleton
    {
        /// <summary>
        /// Null until RunGUI.Init stores the running RunGUI instance here.
        /// </summary>
        public static GUIControll.IGuiMethod InterfaceObj;
        public static string strTempFolderPath = System.IO.Path.GetTempPath() + "\\BurnInTool";
        public static MainWindowViewModel MainWindowVM = new MainWindowViewModel();
        public static GUI.Tool.ToolHelper Tools = new GUI.Tool.ToolHelper();
        public static string strCurrentDeviceVersion = "";
        public static string strUpdateDeviceVersion = "";
        public static BurnInResult eBurnInResult = BurnInResult.BURN_IN_UNKNOWN;
        public static string strCulture = "";
        public static List<WebUrl> WebList= new List<WebUrl>();
        public static GuiAutoModeInfo AutoModeInfo = new GuiAutoModeInfo();
    }
}
