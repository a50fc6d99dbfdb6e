/*
 * Checks how CommonUtil chooses the per-user working folder and that initApp creates it with data
 * and log subfolders. The first two tests compare the result against Environment.GetFolderPath.
 * The third points the user folder at a fresh temporary directory, so initApp creates nothing
 * outside it.
 */
using System;
using System.IO;
using dotNekoChecker.MyClass;
using Xunit;

namespace dotNekoChecker.Tests
{
    /// <summary>
    /// 起動処理が使う作業フォルダの決定と作成を確かめる。
    /// </summary>
    public class CommonUtilTests
    {
        [Fact]
        public void getUserCurrentDir_ApplicationDataは会社名とアプリ名のサブフォルダを付ける()
        {
            // ApplicationData is expected to get two subfolders appended with backslashes, while
            // LocalApplicationData in the next test is expected unchanged.
            string expected = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AlneTra\\dotNekoChecker";
            Assert.Equal(expected, CommonUtil.getUserCurrentDir(SmsAppFolder.ApplicationData));
        }

        [Fact]
        public void getUserCurrentDir_ローカルはLocalApplicationDataをそのまま返す()
        {
            string expected = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Assert.Equal(expected, CommonUtil.getUserCurrentDir(SmsAppFolder.LocalApplicationData));
        }

        [Fact]
        public void initAppは作業フォルダとdataとlogを作成する()
        {
            // ユーザーごとのフォルダ(Mono では XDG_CONFIG_HOME)を一時フォルダに向ける
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The old value is saved so the finally block can restore it even if an assertion
            // fails.
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                string appDir = CommonUtil.getUserCurrentDir(SmsAppFolder.ApplicationData);
                // Checking this prefix confirms the redirect took effect before initApp creates
                // anything.
                Assert.StartsWith(home, appDir);

                Assert.True(CommonUtil.initApp());
                Assert.True(Directory.Exists(appDir + @"\data"));
                Assert.True(Directory.Exists(appDir + @"\log"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
                // The existence check covers a failure before anything was created, and the
                // recursive delete removes the data and log subfolders too.
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }
    }
}
