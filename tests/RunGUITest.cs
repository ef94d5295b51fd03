/*
 * Checks that Init copies the host's GuiInfo into Singleton's static state and registers the
 * RunGUI as InterfaceObj, and that SetPersent reaches handlers added to OnGetPersentEvent.
 */
using System.Collections.Generic;
using GUI;
using GUIControll;
using Xunit;

namespace GUI.Tests
{
    public class RunGUITest
    {
        [Fact]
        public void InitFillsSingletonAndSetPersentReachesTheHandler()
        {
            RunGUI gui = new RunGUI();
            GuiInfo info = new GuiInfo {
                strDeviceVersion = "1.0.2",
                strUpdateVersion = "1.0.3",
                strCulture = "en-US",
                UrlList = new List<WebUrl> { new WebUrl { eType = WebUrlType.WEB_MAIL_TO, strCulture = "en-US", strUrl = "mailto:support@example.com" } },
                AutoModeInfo = new GuiAutoModeInfo { bIsAutoMode = true, nRetryTimes = 3 },
            };

            Assert.True(gui.Init(info));
            Assert.Equal("1.0.2", Singleton.strCurrentDeviceVersion);
            Assert.Equal("1.0.3", Singleton.strUpdateDeviceVersion);
            Assert.Equal("en-US", Singleton.strCulture);
            // Same, not Equal: Singleton keeps the host's list object, so later edits to
            // info.UrlList show through Singleton.WebList.
            Assert.Same(info.UrlList, Singleton.WebList);
            Assert.Same(info.AutoModeInfo, Singleton.AutoModeInfo);
            Assert.Same(gui, Singleton.InterfaceObj);

            // BurnInPage subscribes to the event through the interface, as below.
            List<int> nReported = new List<int>();
            // On a property, += reads the delegate, combines it with the handler and writes the
            // result back through the setter.
            Singleton.InterfaceObj.OnGetPersentEvent += nPersent => nReported.Add(nPersent);
            gui.SetPersent(40);
            Assert.Equal(new[] { 40 }, nReported);
        }
    }
}
