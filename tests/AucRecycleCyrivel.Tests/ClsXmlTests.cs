/*
 * Checks ClsXml settings stored in a fresh temp file for each test. Saved values load back
 * unchanged, while the file holds the password only in the form EncryptString gives with the user
 * name as second argument. Saving the same object twice must not encrypt the caller's password or
 * the stored one a second time. Loading when no file exists returns false and leaves the passed
 * settings as they were.
 */
using System.IO;
using Xunit;

namespace AucRecycleCyrivel.Tests
{
    /// <summary>
    /// 設定ファイルの保存と読み込み
    /// </summary>
    public class ClsXmlTests
    {
        [Fact]
        public void SaveIni_ThenLoadIni_GivesTheAccountBack_WithThePasswordEncryptedOnDisk()
        {
            ClsXml clXml = ClsTestHelper.NewXml();
            TiniFile tIni = new TiniFile { boAutologin = true, strUser = "seller@example.jp", strPass = "pass1234", iWait = 10, boKakunin = true };

            Assert.True(clXml.SaveIni(tIni));
            TiniFile tLoad = new TiniFile();
            Assert.True(clXml.LoadIni(ref tLoad));

            Assert.Equal(new object[] { true, "seller@example.jp", "pass1234", 10, true },
                new object[] { tLoad.boAutologin, tLoad.strUser, tLoad.strPass, tLoad.iWait, tLoad.boKakunin });
            string strFile = File.ReadAllText(clXml.IniFileName);
            Assert.DoesNotContain("pass1234", strFile);
            Assert.Contains(ClsXml.EncryptString("pass1234", "seller@example.jp"), strFile);
        }

        [Fact]
        public void SaveIni_Twice_WithTheSameTiniFile_StillLoadsThePlainPassword()
        {
            ClsXml clXml = ClsTestHelper.NewXml();
            TiniFile tIni = new TiniFile { strUser = "seller@example.jp", strPass = "pass1234" };

            clXml.SaveIni(tIni);
            // If SaveIni left the encrypted text in tIni.strPass, this second save would encrypt
            // it again, and both asserts below would fail.
            clXml.SaveIni(tIni);
            TiniFile tLoad = new TiniFile();
            clXml.LoadIni(ref tLoad);

            Assert.Equal("pass1234", tIni.strPass);
            Assert.Equal("pass1234", tLoad.strPass);
        }

        [Fact]
        public void LoadIni_WithoutAFile_ReturnsFalse_AndKeepsTheCallersSettings()
        {
            ClsXml clXml = ClsTestHelper.NewXml();
            TiniFile tIni = new TiniFile { iWait = 5 };

            Assert.False(clXml.LoadIni(ref tIni));
            Assert.Equal(5, tIni.iWait);
        }
    }
}
