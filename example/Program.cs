// Stand-in for the firmware update tool that loads GUI, and for its device: it does the host's
// part (Init, the two delegates, StartApplication) around a device that only holds its version.
// Usage: Example <current version> <update version> [auto mode: true|false] [retry times]
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using GUI;
using GUIControll;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// The stand-in device: a firmware version that a burn replaces.
        /// </summary>
        private class StandInDevice
        {
            public string strFirmwareVersion;
            public string strUpdateVersion;
            public RunGUI gui;

            public void OnGetDeviceVersion(ref string strVersion)
            {
                strVersion = strFirmwareVersion;
            }

            public void OnBurnStart(ref bool bResult)
            {
                for(int nPersent = 0; nPersent <= 100; nPersent += 10) {
                    gui.SetPersent(nPersent);
                    Thread.Sleep(300);
                }
                strFirmwareVersion = strUpdateVersion;
                bResult = true;
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if(args.Length < 2) {
                Console.Error.WriteLine("Usage: Example <current version> <update version> [auto mode: true|false] [retry times]");
                return 1;
            }

            Application app = new Application();
            RunGUI gui = new RunGUI();
            StandInDevice device = new StandInDevice { strFirmwareVersion = args[0], strUpdateVersion = args[1], gui = gui };

            GuiInfo info = new GuiInfo {
                strDeviceVersion = args[0],
                strUpdateVersion = args[1],
                strCulture = "en-US",
                UrlList = new List<WebUrl> {
                    new WebUrl { eType = WebUrlType.WEB_WARRANTY_INFO, strCulture = "en-US", strUrl = "https://example.com/warranty" },
                    new WebUrl { eType = WebUrlType.WEB_MAIL_TO, strCulture = "en-US", strUrl = "mailto:support@example.com" },
                },
                AutoModeInfo = new GuiAutoModeInfo {
                    bIsAutoMode = args.Length > 2 && bool.Parse(args[2]),
                    nRetryTimes = args.Length > 3 ? int.Parse(args[3]) : 0,
                },
            };

            gui.Init(info);
            gui.OnGetDeviceVersionEvent = device.OnGetDeviceVersion;
            gui.OnBurnStartEvent = device.OnBurnStart;
            gui.StartApplication();
            return app.Run();
        }
    }
}
