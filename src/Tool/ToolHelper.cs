using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GUI.ENUM;
using GUIControll;

namespace GUI.Tool
{
    /// <summary>
    /// Version checks, settings files, links and device look-ups that the pages share through
    /// Singleton.Tools.
    /// </summary>
    public class ToolHelper
    {
        /// <summary>
        /// The burn-test settings of BurnTest.ini. bExist is false when the file is not there.
        /// </summary>
        public class BurnTestInfo
        {
            public bool bExist;
            public string strDllName = "";
            public int nTimes;
            public int nDelaySec;
            public bool bWriteLog;
        }

        public class DeviceInfo
        {
            public string strName = "";
            public string strDeviceID = "";
        }

        /// <summary>
        /// Compares versions such as 1.0.2.15, part by part from the left.
        /// </summary>
        public VerCompareResult CompareVersion(string strCurrentVersion, string strUpdateVersion)
        {
            try {
                if(string.IsNullOrWhiteSpace(strCurrentVersion)) {
                    return VerCompareResult.CURRENT_DEVICE_VERSION_EMPTY;
                }
                strUpdateVersion = strUpdateVersion ?? "";
                foreach(char c in strCurrentVersion + strUpdateVersion) {
                    if(c != '.' && (c < '0' || c > '9')) {
                        return VerCompareResult.CONTAINS_NON_NUMBERIC_CHARACTERS;
                    }
                }

                string[] strCurrentParts = strCurrentVersion.Split('.');
                string[] strUpdateParts = strUpdateVersion.Split('.');
                if(strCurrentParts.Length != strUpdateParts.Length
                    || Array.IndexOf(strCurrentParts, "") >= 0 || Array.IndexOf(strUpdateParts, "") >= 0) {
                    return VerCompareResult.FROMAT_ERROR;
                }

                // A part too large for an int throws OverflowException: EXCEPTION_ERROR below.
                for(int i = 0; i < strCurrentParts.Length; i++) {
                    int nCurrent = int.Parse(strCurrentParts[i]);
                    int nUpdate = int.Parse(strUpdateParts[i]);
                    if(nUpdate > nCurrent) {
                        return VerCompareResult.UPDATE_GRADE;
                    }
                    if(nUpdate < nCurrent) {
                        return VerCompareResult.DOWN_GRADE;
                    }
                }
                return VerCompareResult.SAME_VERSION;
            } catch(Exception exc) {
                DebugView("CompareVersion Error:" + exc.Message);
                return VerCompareResult.EXCEPTION_ERROR;
            }
        }

        /// <summary>
        /// The notes of ReleaseNote.txt for every version newer than strCurrentVersion and not newer
        /// than strNewVersion, in the file's order. Each version's notes follow a "[x.y.z]" line.
        /// </summary>
        public string GetReleaseString(string strNewVersion, string strCurrentVersion)
        {
            if(!File.Exists("ReleaseNote.txt")) {
                return "";
            }

            List<string> strNotes = new List<string>();
            bool bTake = false;
            foreach(string strLine in File.ReadAllLines("ReleaseNote.txt")) {
                string strTrimmed = strLine.Trim();
                if(strTrimmed.StartsWith("[") && strTrimmed.EndsWith("]")) {
                    string strVersion = strTrimmed.Substring(1, strTrimmed.Length - 2);
                    VerCompareResult eToNew = CompareVersion(strVersion, strNewVersion);
                    bTake = CompareVersion(strCurrentVersion, strVersion) == VerCompareResult.UPDATE_GRADE
                        && (eToNew == VerCompareResult.UPDATE_GRADE || eToNew == VerCompareResult.SAME_VERSION);
                } else if(bTake) {
                    strNotes.Add(strLine);
                }
            }
            return string.Join(Environment.NewLine, strNotes);
        }

        /// <summary>
        /// Reads BurnTest.ini in the working directory: one key=value a line, for DllName, Times,
        /// DelaySec and WriteLog.
        /// </summary>
        public BurnTestInfo GetFWBurnTestInfo()
        {
            BurnTestInfo info = new BurnTestInfo();
            if(!File.Exists("BurnTest.ini")) {
                return info;
            }

            info.bExist = true;
            foreach(string strLine in File.ReadAllLines("BurnTest.ini")) {
                int nIndex = strLine.IndexOf('=');
                if(nIndex < 0) {
                    continue;
                }
                string strValue = strLine.Substring(nIndex + 1).Trim();
                switch(strLine.Substring(0, nIndex).Trim()) {
                    case "DllName":
                        info.strDllName = strValue;
                        break;
                    case "Times":
                        int.TryParse(strValue, out info.nTimes);
                        break;
                    case "DelaySec":
                        int.TryParse(strValue, out info.nDelaySec);
                        break;
                    case "WriteLog":
                        bool.TryParse(strValue, out info.bWriteLog);
                        break;
                }
            }
            return info;
        }

        /// <summary>
        /// The URL of the first entry of eType whose culture is strCulture, ignoring case; else
        /// strDefault.
        /// </summary>
        public string GetWebUrl(WebUrlType eType, List<WebUrl> urlList, string strCulture, string strDefault)
        {
            foreach(WebUrl url in urlList) {
                if(url.eType == eType && string.Equals(url.strCulture, strCulture, StringComparison.OrdinalIgnoreCase)) {
                    return url.strUrl;
                }
            }
            return strDefault;
        }

        public string GetIconPath(IconType eIcon)
        {
            string strFile;
            switch(eIcon) {
                case IconType.ICON_WARING:
                    strFile = "icon_warning.png";
                    break;
                case IconType.ICON_UPDATE_FAIL:
                    strFile = "icon_update_fail.png";
                    break;
                case IconType.ICON_UPDATE_COMPLETE:
                    strFile = "icon_update_complete.png";
                    break;
                default:
                    strFile = "icon_info.png";
                    break;
            }
            return "pack://application:,,,/GUI;component/RESOURCE/Image/" + strFile;
        }

        /// <summary>
        /// Puts strText into the text block as one coloured link to strUrl, which the system's
        /// handler opens (a mail address comes as a mailto: URL). Without a URL the text stays plain.
        /// </summary>
        public void ChangeHyperLinkColor(ref TextBlock textBlock, string strText, string strUrl)
        {
            textBlock.Inlines.Clear();
            if(string.IsNullOrEmpty(strUrl)) {
                textBlock.Text = strText;
                return;
            }

            Hyperlink link = new Hyperlink(new Run(strText));
            link.NavigateUri = new Uri(strUrl);
            link.Foreground = Brushes.DeepSkyBlue;
            link.RequestNavigate += (sender, e) =>
            {
                try {
                    Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                } catch(Exception exc) {
                    DebugView("Open Link Error:" + exc.Message);
                }
                // Handled, so that the Frame around the page does not navigate to the link itself.
                e.Handled = true;
            };
            textBlock.Inlines.Add(link);
        }

        /// <summary>
        /// Lists the Plug and Play devices whose name contains "DorteRo". A failed query leaves the
        /// list empty.
        /// </summary>
        public void GetDorteRoDeviceInfo(ref List<DeviceInfo> devList)
        {
            devList.Clear();
            try {
                using(ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name, DeviceID FROM Win32_PnPEntity")) {
                    foreach(ManagementBaseObject device in searcher.Get()) {
                        string strName = device["Name"] as string;
                        if(strName != null && strName.Contains("DorteRo")) {
                            devList.Add(new DeviceInfo { strName = strName, strDeviceID = device["DeviceID"] as string });
                        }
                    }
                }
            } catch(Exception exc) {
                devList.Clear();
                DebugView("Get Device Error:" + exc.Message);
            }
        }

        /// <summary>
        /// True when more than one device is connected: only one may be updated at a time. None is
        /// left to the no-device page.
        /// </summary>
        public bool bIsMoreThanOneDevice(List<DeviceInfo> devList)
        {
            return devList.Count > 1;
        }

        public void DebugView(string strMessage)
        {
            Trace.WriteLine(strMessage);
        }
    }
}
