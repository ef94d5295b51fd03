/*
 * Tests ToolHelper's version, URL and device-count helpers and its two file readers against fixed
 * inputs. xUnit builds a new instance for each test, so the constructor makes a fresh random
 * folder and makes it the working directory, and Dispose moves back and deletes it; a file written
 * by one test is never seen by another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GUI.ENUM;
using GUI.Tool;
using GUIControll;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// The settings files are read from the working directory, so each test that needs one runs in
    /// a folder of its own (the tests of one class run one after another).
    /// </summary>
    public class ToolHelperTest : IDisposable
    {
        private readonly ToolHelper tools = new ToolHelper();
        private readonly string strOldDirectory = Environment.CurrentDirectory;
        private readonly string strTempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ToolHelperTest()
        {
            Directory.CreateDirectory(strTempDirectory);
            Environment.CurrentDirectory = strTempDirectory;
        }

        public void Dispose()
        {
            // Restored before the delete, because Windows does not delete a directory that is
            // still a process's current directory.
            Environment.CurrentDirectory = strOldDirectory;
            Directory.Delete(strTempDirectory, true);
        }

        [Fact]
        public void CompareVersionGivesEachOutcome()
        {
            Assert.Equal(VerCompareResult.UPDATE_GRADE, tools.CompareVersion("1.0.2.15", "1.0.3.0"));
            // Parts compare as ints, not text: 10 is greater than 9, so this is DOWN_GRADE,
            // although "10" sorts before "9" as a string.
            Assert.Equal(VerCompareResult.DOWN_GRADE, tools.CompareVersion("1.0.10", "1.0.9"));
            Assert.Equal(VerCompareResult.SAME_VERSION, tools.CompareVersion("1.02", "1.2"));
            Assert.Equal(VerCompareResult.CURRENT_DEVICE_VERSION_EMPTY, tools.CompareVersion(" ", "1.0"));
            Assert.Equal(VerCompareResult.CONTAINS_NON_NUMBERIC_CHARACTERS, tools.CompareVersion("1.0", "1.0a"));
            Assert.Equal(VerCompareResult.FROMAT_ERROR, tools.CompareVersion("1.0", "1.0.1"));
            // "1..0" splits into "1", "" and "0"; the part counts match, but the empty part gives
            // FROMAT_ERROR.
            Assert.Equal(VerCompareResult.FROMAT_ERROR, tools.CompareVersion("1..0", "1.0.0"));
            Assert.Equal(VerCompareResult.FROMAT_ERROR, tools.CompareVersion("1", ""));
            // The first parts are both 1; 99999999999 is above int.MaxValue, so int.Parse throws
            // and the catch returns EXCEPTION_ERROR.
            Assert.Equal(VerCompareResult.EXCEPTION_ERROR, tools.CompareVersion("1.0", "1.99999999999"));
        }

        [Fact]
        public void GetWebUrlTakesTheFirstOfTypeAndCultureElseTheDefault()
        {
            List<WebUrl> urlList = new List<WebUrl> {
                new WebUrl { eType = WebUrlType.WEB_MAIL_TO, strCulture = "en-US", strUrl = "mailto:a@example.com" },
                new WebUrl { eType = WebUrlType.WEB_WARRANTY_INFO, strCulture = "de-DE", strUrl = "http://example.com/de" },
                new WebUrl { eType = WebUrlType.WEB_WARRANTY_INFO, strCulture = "EN-us", strUrl = "http://example.com/en" },
                new WebUrl { eType = WebUrlType.WEB_WARRANTY_INFO, strCulture = "en-US", strUrl = "http://example.com/second" },
            };

            // The de-DE entry is skipped; "EN-us" matches ignoring case and, being found first,
            // wins over the exact "en-US" entry after it.
            Assert.Equal("http://example.com/en", tools.GetWebUrl(WebUrlType.WEB_WARRANTY_INFO, urlList, "en-US", "none"));
            Assert.Equal("none", tools.GetWebUrl(WebUrlType.WEB_MAIL_TO, urlList, "de-DE", "none"));
        }

        [Fact]
        public void GetFWBurnTestInfoReadsBurnTestIniOnlyWhenItExists()
        {
            Assert.False(tools.GetFWBurnTestInfo().bExist);

            // Key and value are trimmed, so "DllName = Flash" gives "Flash", and bool.TryParse
            // accepts "True".
            File.WriteAllLines("BurnTest.ini", new[] { "DllName = Flash", "Times=3", "DelaySec=5", "WriteLog=True" });
            ToolHelper.BurnTestInfo info = tools.GetFWBurnTestInfo();
            Assert.True(info.bExist);
            Assert.Equal("Flash", info.strDllName);
            Assert.Equal(3, info.nTimes);
            Assert.Equal(5, info.nDelaySec);
            Assert.True(info.bWriteLog);
        }

        [Fact]
        public void GetReleaseStringJoinsTheNotesAfterCurrentUpToNew()
        {
            Assert.Equal("", tools.GetReleaseString("1.0.3", "1.0.1"));

            File.WriteAllLines("ReleaseNote.txt", new[] {
                "[1.0.4]", "too new",
                "[1.0.3]", "fix A", "fix B",
                "[1.0.2]", "fix C",
                "[1.0.1]", "current",
            });
            // Traced: 1.0.4 is newer than the new version 1.0.3, so it is skipped; 1.0.3 and 1.0.2
            // are newer than 1.0.1 and not newer than 1.0.3, so theirs are taken; 1.0.1 equals the
            // current version and is skipped.
            Assert.Equal("fix A" + Environment.NewLine + "fix B" + Environment.NewLine + "fix C",
                tools.GetReleaseString("1.0.3", "1.0.1"));
        }

        [Fact]
        public void bIsMoreThanOneDeviceIsTrueFromTwoDevices()
        {
            List<ToolHelper.DeviceInfo> devList = new List<ToolHelper.DeviceInfo>();
            Assert.False(tools.bIsMoreThanOneDevice(devList));
            devList.Add(new ToolHelper.DeviceInfo());
            Assert.False(tools.bIsMoreThanOneDevice(devList));
            devList.Add(new ToolHelper.DeviceInfo());
            Assert.True(tools.bIsMoreThanOneDevice(devList));
        }
    }
}
