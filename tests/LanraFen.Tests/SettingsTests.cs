/*
 * Tests saving and loading the settings file through SettingsManager and the DataEncryptor beneath
 * it. Each settings test swaps in a fresh AppSettings.Instance and restores the previous one in
 * finally, since the rest of the suite reads that singleton. A failed load resets the instance to
 * defaults. A missing or short file fails without a log entry, while one that decrypts but is no
 * longer XML is written to the error log.
 */
using System.IO;
using Xunit;

namespace LanraFen.Tests
{
    // The encrypted settings file.
    public class SettingsTests
    {
        /// <summary>
        /// Returns a path beside Ui.TempFile's files and deletes any file an earlier run left
        /// there, so each test starts without one.
        /// </summary>
        private static string TempPath(string name)
        {
            string path = Path.Combine(Path.GetDirectoryName(Ui.TempFile("x")), name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void Saved_settings_load_back()
        {
            Ui.Run(() =>
            {
                AppSettings saved = AppSettings.Instance;
                try
                {
                    string path = TempPath("round.config");
                    // The values differ from the defaults: a Url entry, a non-ASCII page name, a
                    // colour stored as an ARGB int, and IsQuote false.
                    AppSettings.Instance = new AppSettings();
                    AppSettings.Instance.LauncherLabelSettingsArray[77] = new LauncherLabel.LauncherLabelSettings("https://example.org", LauncherLabel.RegTypeStruct.Url);
                    AppSettings.Instance.PageNames[2] = "三ページ";
                    AppSettings.Instance.PageColors[2] = -16776961;
                    AppSettings.Instance.IsQuote = false;
                    Assert.True(new SettingsManager().SaveSettings(path));
                    // Cleared so the checks below can only pass on an instance built by
                    // LoadSettings.
                    AppSettings.Instance = null;

                    Assert.True(new SettingsManager().LoadSettings(path));
                    Assert.Equal("https://example.org", AppSettings.Instance.LauncherLabelSettingsArray[77].Path);
                    Assert.Equal(LauncherLabel.RegTypeStruct.Url, AppSettings.Instance.LauncherLabelSettingsArray[77].RegType);
                    Assert.Equal("三ページ", AppSettings.Instance.PageNames[2]);
                    Assert.Equal(-16776961, AppSettings.Instance.PageColors[2]);
                    Assert.False(AppSettings.Instance.IsQuote);
                }
                finally
                {
                    AppSettings.Instance = saved;
                }
            });
        }

        [Fact]
        public void A_missing_short_or_undecryptable_file_gives_the_defaults_and_a_broken_one_is_logged()
        {
            Ui.Run(() =>
            {
                AppSettings saved = AppSettings.Instance;
                try
                {
                    string log = Path.Combine(Program.AppDirectory, "LanraFenAndNeCopy_ErrLog", "errLog.txt");
                    // Deleted first so the log checks below see only entries from this test.
                    File.Delete(log);
                    string path = TempPath("broken.config");
                    AppSettings.Instance = new AppSettings();
                    AppSettings.Instance.PageNames[0] = "changed";
                    // The file does not exist, so the load fails and the changed name goes back to
                    // the default.
                    Assert.False(new SettingsManager().LoadSettings(path));
                    Assert.Equal("Page 1", AppSettings.Instance.PageNames[0]);

                    // Ten characters are fewer than the 32 hex characters of an IV; this failure
                    // leaves no log entry.
                    File.WriteAllText(path, "0123456789");
                    AppSettings.Instance.PageNames[0] = "changed";
                    Assert.False(new SettingsManager().LoadSettings(path));
                    Assert.Equal("Page 1", AppSettings.Instance.PageNames[0]);
                    Assert.False(File.Exists(log));

                    // another IV garbles the first block: it decrypts, but is no longer XML
                    Assert.True(new SettingsManager().SaveSettings(path));
                    string text = File.ReadAllText(path);
                    // The first hex character becomes '0', or '1' when it already is '0', so it
                    // always changes.
                    File.WriteAllText(path, (text[0] == '0' ? "1" : "0") + text.Substring(1));
                    AppSettings.Instance.PageNames[0] = "changed";
                    Assert.False(new SettingsManager().LoadSettings(path));
                    Assert.Equal("Page 1", AppSettings.Instance.PageNames[0]);
                    Assert.Contains("Description:", File.ReadAllText(log));
                }
                finally
                {
                    AppSettings.Instance = saved;
                }
            });
        }

        [Fact]
        public void The_encryptor_writes_the_IV_then_Base64_and_needs_the_same_key()
        {
            string path = TempPath("data.txt");
            // A 32-character key; the output is 32 hex characters of IV followed by Base64, with
            // no plaintext showing.
            string key = new string('k', 32);
            DataEncryptor encryptor = new DataEncryptor();
            Assert.True(encryptor.SaveEncryptedText("secret テキスト", path, key));
            string text = File.ReadAllText(path);
            Assert.Matches("^[0-9a-fA-F]{32}[A-Za-z0-9+/]+=*$", text);
            Assert.DoesNotContain("secret", text);
            Assert.Equal("secret テキスト", encryptor.ReadDecryptedText(path, key));
            // A different key gives back something other than the text, and no exception reaches
            // the test.
            Assert.NotEqual("secret テキスト", encryptor.ReadDecryptedText(path, new string('x', 32)));
            // The target lies under a file rather than a folder, so the write fails and the method
            // returns false instead of throwing.
            Assert.False(encryptor.SaveEncryptedText("x", Path.Combine(path, "no", "folder"), key));
        }
    }
}
