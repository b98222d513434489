/*
 * Saves and loads the application settings as XML, encrypted through DataEncryptor, and defines
 * the settings type with its defaults. SaveSettings serializes AppSettings.Instance and writes it
 * encrypted; LoadSettings decrypts the file, deserializes it into AppSettings.Instance and falls
 * back to a fresh default instance on any failure. Both derive the same key from the same fixed
 * int array, and on an exception both append it to a log in a hidden folder beside the application
 * and return false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LanraFen
{
    //設定をシリアライズおよびデシリアライズする
    public class SettingsManager
    {
        private DataEncryptor dataEncryptor = new DataEncryptor();

        //設定を保存する
        public bool SaveSettings(string path)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(AppSettings));

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Serializes the current AppSettings.Instance into memory and rewinds the
                    // stream so the reader starts at the first byte of the XML.
                    xml.Serialize(System.Xml.XmlWriter.Create(memoryStream), AppSettings.Instance);
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    using (StreamReader streamReader = new StreamReader(memoryStream))
                    {
                        string str = streamReader.ReadToEnd();
                        // The key is built from a fixed code array by CharCodeConverter; it must
                        // match the one in LoadSettings, or saved files cannot be read back.
                        string secretKey = new LanraFen.CharCodeConverter().ToText(new int[] { 75, 69, 89, 95, 80, 76, 65, 67, 69, 72, 79, 76, 68, 69, 82, 95, 75, 69, 89, 95, 80, 76, 65, 67, 69, 72, 79, 76, 68, 69, 82, 95 });
                        dataEncryptor.SaveEncryptedText(str, path, secretKey);
                    }
                }
                // Returns true whenever serializing and saving threw nothing.
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    // The log folder is created if absent and marked hidden each time; entries are
                    // appended to errLog.txt, and any failure while logging is swallowed so the
                    // method still returns false.
                    if (!Directory.Exists(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog"))
                    {
                        Directory.CreateDirectory(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog");
                    }
                    new DirectoryInfo(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog").Attributes |= FileAttributes.Hidden;	//隠しフォルダにする

                    using (StreamWriter sw = new StreamWriter(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog\\errLog.txt", true))
                    {
                        sw.WriteLine("\r\nDescription:\r\n" + ex.ToString());
                    }
                }
                catch { }
                return false;
            }
        }

        //設定を読み込む
        public bool LoadSettings(string path)
        {
            // Every return from this method leaves AppSettings.Instance non-null: the loaded
            // object on success, otherwise a new default one.
            try
            {
                // Same key as in SaveSettings, so a file written there decrypts here.
                string secretKey = new LanraFen.CharCodeConverter().ToText(new int[] { 75, 69, 89, 95, 80, 76, 65, 67, 69, 72, 79, 76, 68, 69, 82, 95, 75, 69, 89, 95, 80, 76, 65, 67, 69, 72, 79, 76, 68, 69, 82, 95 });
                string str = dataEncryptor.ReadDecryptedText(path, secretKey);
                // ReadDecryptedText gives null on any failure, so a missing or unreadable file
                // ends here with default settings and false.
                if (string.IsNullOrEmpty(str))
                {
                    AppSettings.Instance = new AppSettings();	//初期化
                    return false;	//失敗
                }

                System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(AppSettings));
                AppSettings.Instance = (AppSettings)xml.Deserialize(new StringReader(str));
                // Deserialize replaces the static instance wholesale; this guards against a null
                // result so callers never see a null Instance.
                if (AppSettings.Instance == null)
                {
                    AppSettings.Instance = new AppSettings();	//初期化
                    return false;	//失敗
                }
                return true;	//成功
            }
            catch (Exception ex)
            {
                try
                {
                    if (!Directory.Exists(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog"))
                    {
                        Directory.CreateDirectory(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog");
                    }
                    new DirectoryInfo(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog").Attributes |= FileAttributes.Hidden;	//隠しフォルダにする

                    using (StreamWriter sw = new StreamWriter(Program.AppDirectory + "\\LanraFenAndNeCopy_ErrLog\\errLog.txt", true))
                    {
                        sw.WriteLine("\r\nDescription:\r\n" + ex.ToString());
                    }
                }
                catch { }
                AppSettings.Instance = new AppSettings();	//初期化
                return false;	//失敗
            }
        }
    }

    //アプリケーションの設定
    public class AppSettings
    {
        /// <summary>
        /// These are indexes into the three-element SwitchFroms arrays, in the order LanraFen,
        /// NeCopy, None.
        /// </summary>
        public static readonly int LanraFen = 0;
        public static readonly int NeCopy = 1;
        public static readonly int None = 2;

        /// <summary>
        /// The shared settings object read and replaced by SettingsManager; being static it is not
        /// written into the XML.
        /// </summary>
        public static AppSettings Instance { get; set; }

        /// <summary>
        /// Holds 144 entries (12 * 12) after construction, none of them null; only the first two
        /// carry presets.
        /// </summary>
        public LauncherLabel.LauncherLabelSettings[] LauncherLabelSettingsArray { get; set; }	//登録データー

        public bool IsInvisible { get; set; }		//起動時、トレイに隠れている
        public bool IsAjustCursor { get; set; }		//起動時、カーソルを中心にもってくる
        public bool IsQuote { get; set; }
        public bool IsDefaultOpenMenu { get; set; }	//起動時、メニュー

        /* タスクバー左クリック時   */ public bool[] SwitchFromsTaskbarLeft { get; set; }
        /* タスクバー中クリック時   */ public bool[] SwitchFromsTaskbarMiddle { get; set; }
        /* スクリーン中クリック時     */ public bool[] SwitchFromsScreenMiddle { get; set; }	//ネコール、ネコピー、いいえ

        public bool IsUseHotKeyLanraFen { get; set; }			//ホットキーを使う
        public bool IsHotKeyCtrlLanraFen { get; set; }		//LanraFen ホットキー (Ctrl)
        public bool IsHotKeyShiftLanraFen { get; set; }		//LanraFen ホットキー (Shift)
        public bool IsHotKeyAltLanraFen { get; set; }			//LanraFen ホットキー (Alt)
        public int HotKeyKeyLanraFen { get; set; }			//LanraFen ホットキー キー
        public int HotKeyModifierKeysLanraFen { get; set; }	//LanraFen ホットキー 修飾キー

        public bool IsUseHotKeyNeCopy { get; set; }			//ホットキーを使う
        public bool IsHotKeyCtrlNeCopy { get; set; }		//NeCopy ホットキー (Ctrl)
        public bool IsHotKeyShiftNeCopy { get; set; }		//NeCopy ホットキー (Shift)
        public bool IsHotKeyAltNeCopy { get; set; }			//NeCopy ホットキー (Alt)
        public int HotKeyKeyNeCopy { get; set; }			//NeCopy ホットキー キー
        public int HotKeyModifierKeysNeCopy { get; set; }	//NeCopy ホットキー 修飾キー

        public string[] PageNames { get; set; }		//ページの名前
        public int[] PageColors { get; set; }		//ページの色

        public AppSettings()
        {
            //各プロパティの初期値を登録

            //--------------------------ランチャー登録データの初期値--------------------------
            LauncherLabelSettingsArray = new LauncherLabel.LauncherLabelSettings[12 * 12];
            for (int i = 0; i < LauncherLabelSettingsArray.Length; i++)
                LauncherLabelSettingsArray[i] = new LauncherLabel.LauncherLabelSettings();

            // Slot 0 asks for confirmation with this message and title, then runs shutdown.exe
            // with -l, minimized; its icon is the logout resource scaled to 32 x 32 and kept as
            // Base64 text so it fits into the XML.
            LauncherLabelSettingsArray[0].IsMessage = true;		//ログオフ
            LauncherLabelSettingsArray[0].Message = "ログオフ を実行しますか？";
            LauncherLabelSettingsArray[0].Title = "ログオフ";
            LauncherLabelSettingsArray[0].WindowStyle = LauncherLabel.WindowStyleStruct.Min;
            using (Bitmap logout = Properties.Resources.logout)
            using (Bitmap logoutIcon = new Bitmap(logout, new Size(32, 32)))
                LauncherLabelSettingsArray[0].IconImageBase64 = GenericExtensionMethods.Base64Encode(logoutIcon);
            LauncherLabelSettingsArray[0].Path = @"C:\Windows\System32\shutdown.exe";
            LauncherLabelSettingsArray[0].Args = "-l";

            // Slot 1 replaces the blank entry with one built from the desktop folder path,
            // registered as a path type.
            LauncherLabelSettingsArray[1] = new LauncherLabel.LauncherLabelSettings(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), LauncherLabel.RegTypeStruct.Path, true);	//デスクトップフォルダを開く

            //--------------------------起動時--------------------------
            IsInvisible = true;
            IsAjustCursor = true;
            IsQuote = true;
            IsDefaultOpenMenu = true;

            // Each array has three flags, indexed by LanraFen, NeCopy and None; the defaults set
            // exactly one per array: left click on the taskbar goes to LanraFen, middle click on
            // the taskbar to NeCopy and middle click on the screen to nothing.
            SwitchFromsTaskbarLeft = new bool[3] { /*LanraFen*/ true, /*NeCopy*/ false, /*None*/ false };		//ネコール としてタスクバー左クリック処理
            SwitchFromsTaskbarMiddle = new bool[3] { /*LanraFen*/ false, /*NeCopy*/ true, /*None*/ false };	//ネコピー としてタスクバー中クリック処理
            SwitchFromsScreenMiddle = new bool[3] { /*LanraFen*/ false, /*NeCopy*/ false, /*None*/ true };	//なにもしない としてスクリーン中クリック処理

            //--------------------------ホットキー--------------------------
            IsUseHotKeyLanraFen = true;			//ホットキーを使う
            IsHotKeyCtrlLanraFen = true;			//LanraFen ホットキー (Ctrl)
            IsHotKeyShiftLanraFen = false;		//LanraFen ホットキー (Shift)
            IsHotKeyAltLanraFen = false;			//LanraFen ホットキー (Alt)
            // Defaults give Ctrl+Enter for LanraFen and Ctrl+Space for NeCopy; the modifier is
            // kept twice, as separate bools and as a HotKeyManager.ModifierKeysType value, and the
            // two are set to agree here.
            HotKeyKeyLanraFen = (int)Keys.Enter;	//LanraFen ホットキー キー
            HotKeyModifierKeysLanraFen = (int)HotKeyManager.ModifierKeysType.Control;	//LanraFen ホットキー 修飾キー

            IsUseHotKeyNeCopy = true;			//ホットキーを使う
            IsHotKeyCtrlNeCopy = true;			//NeCopy ホットキー (Ctrl)
            IsHotKeyShiftNeCopy = false;		//NeCopy ホットキー (Shift)
            IsHotKeyAltNeCopy = false;			//NeCopy ホットキー (Alt)
            HotKeyKeyNeCopy = (int)Keys.Space;	//NeCopy ホットキー キー
            HotKeyModifierKeysNeCopy = (int)HotKeyManager.ModifierKeysType.Control;	//NeCopy ホットキー 修飾キー

            //--------------------------ページ--------------------------
            PageNames = new string[12];
            // Names run from "Page 1" to "Page 12", since the label uses i + 1.
            for (int i = 0; i < PageNames.Length; i++) PageNames[i] = "Page " + (i + 1).ToString();	//Page 1 ～ Page 12

            PageColors = new int[12];	//値が入っていなくて問題なし
            // Colors are stored as ARGB ints; for example FromArgb(96, 255, 0) has alpha 255 and
            // packs to 0xFF60FF00, which is -10420480 as an int. Pages 1 to 6 shift from green
            // toward yellow as red rises, pages 7 to 12 are blue with rising green.
            PageColors[0] = Color.FromArgb(96, 255, 0).ToArgb();	//着色用の初期値
            PageColors[1] = Color.FromArgb(128, 255, 0).ToArgb();
            PageColors[2] = Color.FromArgb(160, 255, 0).ToArgb();
            PageColors[3] = Color.FromArgb(192, 255, 0).ToArgb();
            PageColors[4] = Color.FromArgb(244, 255, 0).ToArgb();
            PageColors[5] = Color.FromArgb(255, 255, 0).ToArgb();
            PageColors[6] = Color.FromArgb(0, 0, 255).ToArgb();
            PageColors[7] = Color.FromArgb(0, 32, 255).ToArgb();
            PageColors[8] = Color.FromArgb(0, 64, 255).ToArgb();
            PageColors[9] = Color.FromArgb(0, 96, 255).ToArgb();
            PageColors[10] = Color.FromArgb(0, 128, 255).ToArgb();
            PageColors[11] = Color.FromArgb(0, 160, 255).ToArgb();
        }
    }
}
