/*
 * Keeps the program's settings in an XML file. Load deserializes the file into a Settings object,
 * decrypts the authentication and proxy password fields and restores line breaks. Save reverses
 * those steps on the same object for the length of the write only. A missing file counts as a
 * first run: defaults are created and marked modified, so SaveIfNeed writes them. Encryption
 * derives an AES key and IV from two fixed strings with PBKDF2 and stores the ciphertext as
 * Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FastnotePlus
{
    /// <summary>
    /// Holds one Settings object at a time; edits made through Data are not tracked, so callers
    /// raise the flag with Modified.
    /// </summary>
    public class SettingManager
    {
        // 設定ファイルパス
        private String _filePath = "";
        // 設定情報
        private Settings _settings;
        // 変更情報
        private Boolean _modify = false;

        /// <summary>
        /// CKEY is the PBKDF2 password and SALT its salt. Changing either leaves values saved
        /// earlier undecryptable, and the resulting exception makes Load return false.
        /// </summary>
        private String CKEY = "YOUR_ENCRYPTION_KEY_HERE";
        private String SALT = "YOUR_SALT_HERE";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingManager(String path = "")
        {
            // An empty path selects settings.config beside the executable; any other string is
            // used as given.
            _filePath = path.Length == 0 ? Application.StartupPath + @"\settings.config" : path;
            _modify = false;
        }

        /// <summary>
        /// 設定ファイルを読み込みます。
        /// </summary>
        public Boolean Load(out Settings setting)
        {
             FileStream fs = null;
             // Only FileNotFoundException counts as a first run. Any other error returns false
             // with setting null and _settings left as it was, for example a missing folder,
             // malformed XML, bad Base64 or a failed decryption.
             try
             {
                 XmlSerializer xmlser = new XmlSerializer(typeof(Settings));
                 fs = new FileStream(_filePath, FileMode.Open);
                 // The strings read here are still in their saved form, and the next lines undo
                 // Save's encryption and line-break marker.
                 setting = (Settings)xmlser.Deserialize(fs);
                 // 暗号化された項目を復号化
                 setting.AuthenticationResult = Decryption(setting.AuthenticationResult);
                 setting.ProxyPassword = Decryption(setting.ProxyPassword);
                 setting.CustomizeFormatText = setting.CustomizeFormatText.Replace("[[NEWLINE]]", "\r\n");
                 _modify = false;
             }
            catch (FileNotFoundException)   // 設定ファイルが存在しない場合
            {
                // Marking the defaults modified makes the SaveIfNeed call that follows at startup
                // create the file.
                setting = new Settings();  // デフォルト値のSettingsを作成する
                _modify = true;   // 設定ファイルの書き出しが必要
            }
            catch (Exception)
            {
                setting = null;
                return false;
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            // Reached only on success or a first run, so a failed Load never replaces existing
            // data with null.
            _settings = setting;
            return true;
        }

        /// <summary>
        /// 設定ファイルを保存します。
        /// </summary>
        public Boolean Save()
        {
            // 暗号化する前の文字列を一時保有
            String authRs = _settings.AuthenticationResult;
            // The plain values are kept so the finally block can restore them; the object stays
            // decrypted in memory whether or not the write succeeds.
            String ppass = _settings.ProxyPassword;
            String customizeText = _settings.CustomizeFormatText;
            // 暗号化
            _settings.AuthenticationResult = Encryption(authRs);
            _settings.ProxyPassword = Encryption(ppass);
            // XML readers normalize line endings, so a literal CRLF would come back as LF; the
            // marker keeps the pair for Load to restore.
            _settings.CustomizeFormatText = customizeText.Replace("\r\n", "[[NEWLINE]]");

            FileStream fs = null;
            try
            {
                XmlSerializer xmlser = new XmlSerializer(typeof(Settings));
                // FileMode.Create empties an existing file before writing.
                fs = new FileStream(_filePath, FileMode.Create);
                xmlser.Serialize(fs, _settings);
            } catch(Exception)
            {
                // _modify keeps its value, so a later SaveIfNeed tries the write again.
                return false;
            } finally
            {
                // 暗号化する前の文字列に戻す
                _settings.AuthenticationResult = authRs;
                _settings.ProxyPassword = ppass;
                _settings.CustomizeFormatText = customizeText;

                if (fs != null) fs.Close();
            }

            // Cleared only after a complete write.
            _modify = false;
            return true;
        }

        /// <summary>
        /// 必要に応じて設定ファイルを保存します。
        /// </summary>
        public Boolean SaveIfNeed()
        {
            // Returns true without writing when nothing is marked modified; otherwise it returns
            // Save's result.
            return ! _modify || Save();
        }

        /// <summary>
        /// 変更情報を立てます。
        /// </summary>
        public void Modified()
        {
            // Without this call after editing Data, SaveIfNeed skips the write.
            _modify = true;
        }

        /// <summary>
        /// 設定情報
        /// </summary>
        public Settings Data { get { return _settings; } }

        /// <summary>
        /// テキストを暗号化します。
        /// </summary>
        public String Encryption(String str)
        {
            // Null and empty both become an empty string, so such values are saved as an empty
            // element and load back as empty, not null.
            if (str == null || str.Length == 0)
            {
                return "";
            }
            return encryptString(str, CKEY);
        }


        /// <summary>
        /// テキストを復号化します。
        /// </summary>
        public String Decryption(String str)
        {
            // Empty stored values skip Base64 decoding, matching what Encryption writes for empty
            // input.
            if (str == null || str.Length == 0)
            {
                return "";
            }
            return decryptString(str, CKEY);
        }

        /// <summary>
        /// AES 256 で文字列を暗号化する
        /// </summary>
        private String encryptString(String sourceString, String password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            byte[] key, iv;
            // RijndaelManaged defaults to a 256-bit key and a 128-bit block, so this derives 32
            // key bytes and then the next 16 bytes of the same PBKDF2 stream as the IV. The
            // derivation is identical on every call, which is what lets decryptString reverse
            // this.
            generateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            // The default CBC mode with PKCS7 padding fills whole 16-byte blocks. A 5-byte input
            // becomes 16 bytes, which Base64 encodes as 24 characters. A 16-byte input gets a full
            // extra padding block and becomes 32 bytes.
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //リソースを解放する
            encryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// AES 256 で文字列を復号化する
        /// </summary>
        private String decryptString(String sourceString, String password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            byte[] key, iv;
            generateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Convert.FromBase64String(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            // Throws when the padding does not check out, for example for data encrypted under
            // another key; Load turns that into a false result.
            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //リソースを解放する
            decryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return System.Text.Encoding.UTF8.GetString(decBytes);
        }

        /// <summary>
        /// パスワードから共有キーと初期化ベクタを生成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共有キーのサイズ（ビット）</param>
        /// <param name="key">作成された共有キー</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private void generateKeyFromPassword(string password, int keySize,
            out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes(SALT);
            //Rfc2898DeriveBytesオブジェクトを作成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            //反復処理回数を指定する
            deriveBytes.IterationCount = 1000;

            //作成する共有キーのサイズ
            key = deriveBytes.GetBytes(keySize / 8);
            //作成する初期化ベクタのサイズ
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }

    /// <summary>
    /// 設定情報クラス
    /// </summary>
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// 認証トークン
        /// </summary>
        public String AuthenticationResult { get; set; }
        /// <summary>
        /// ノートタイトルに設定する文字列
        /// </summary>
        public String NoteNameOfEvernote { get; set; }
        /// <summary>
        /// ノートブック名に設定する文字列
        /// </summary>
        public String NotebookNameOfEvernote { get; set; }
        /// <summary>
        /// タグ名に設定する文字列（,で区切る）
        /// </summary>
        public String TagsOfEvernote { get; set; }
        /// <summary>
        /// タイムスタンプ文字列
        /// </summary>
        public String TimestampFormat { get; set; }
        /// <summary>
        /// 1行目をノートタイトルにします。
        /// </summary>
        public Boolean EnableFirstLineToNoteName { get; set; }
        /// <summary>
        /// タイムスタンプを有効にします。
        /// </summary>
        public Boolean EnableTimestamp { get; set; }
        /// <summary>
        /// ウィンドウ幅
        /// </summary>
        public Int32 WindowWidth { get; set; }
        /// <summary>
        /// ウィンドウ高さ
        /// </summary>
        public Int32 WindowHeight { get; set; }
        /// <summary>
        /// ウィンドウX座標
        /// </summary>
        public Int32 WindowPosX { get; set; }
        /// <summary>
        /// ウィンドウY座標
        /// </summary>
        public Int32 WindowPosY { get; set; }
        /// <summary>
        /// プロキシサーバアドレス
        /// </summary>
        public String ProxyAddress { get; set; }
        /// <summary>
        /// プロキシサーバポート
        /// </summary>
        public String ProxyPort { get; set; }
        /// <summary>
        /// プロキシサーバユーザー名
        /// </summary>
        public String ProxyUsername { get; set; }
        /// <summary>
        /// プロキシサーバパスワード
        /// </summary>
        public String ProxyPassword { get; set; }
        /// <summary>
        /// プロキシサーバを使用する
        /// </summary>
        public Boolean UseProxy { get; set; }
        /// <summary>
        /// 閉じる／Sendキー押下時にウィンドウの状態を記憶します。
        /// </summary>
        public Boolean EnableAutoSaveWindowState { get; set; }
        /// <summary>
        /// Sendキー押下時にアプリケーションを終了します。
        /// </summary>
        public Boolean EnableExitApplicationAfterSend { get; set; }
        /// <summary>
        /// テキストの先頭に文章追記する設定を有効にします。
        /// </summary>
        public Boolean EnableAddTopOfText { get; set; }
        /// <summary>
        /// 任意の文字列を前後に設定できる設定を有効にします。
        /// </summary>
        public Boolean EnableCustomizeFormat { get; set; }
        /// <summary>
        /// 前後に入力する文字列を設定します。
        /// </summary>
        public String CustomizeFormatText { get; set; }
        /// <summary>
        /// 入力フォントのサイズを記憶します。
        /// </summary>
        public float BaseFontSize { get; set; }
        /// <summary>
        /// 入力テキストの表記形式を設定します。
        /// </summary>
        public NOTATION_ID NotationOfText { get; set; }
        /// <summary>
        /// 自動的にIMEをオンに設定する場合に切り替えます。
        /// </summary>
        public Boolean EnableAutoIMEOn { get; set; }
        /// <summary>
        /// 多重起動を防止します。
        /// </summary>
        public Boolean EnableSingleInstance { get; set; }
        /// <summary>
        /// 英語(en-US)カルチャを使用する場合に切り替えます。
        /// </summary>
        public Boolean EnableENUSCulture { get; set; }

        /// <summary>
        /// テキストの表記形式
        /// </summary>
        public enum NOTATION_ID {
            /// <summary>
            /// XmlSerializer writes enum values by name, so renaming a member makes files holding
            /// the old name fail to load, while reordering the members does not.
            /// </summary>
            NORMAL,
            RTF,
            MARKDOWN,
            MAX
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public Settings()
        {
            // XmlSerializer creates each object through this constructor before applying the
            // file's elements, so an element missing from the file keeps the value set here.
            // EnableFirstLineToNoteName is not assigned and starts false.
            AuthenticationResult = "";
            NoteNameOfEvernote = "yyyy/MM/dd";
            NotebookNameOfEvernote = "yyyy年のメモ";
            TagsOfEvernote = "";
            TimestampFormat = "[HH:mm:ss]";
            EnableTimestamp = true;
            WindowWidth = 415;
            WindowHeight = 200;
            WindowPosX = 0;
            WindowPosY = 0;
            EnableAutoSaveWindowState = false;
            EnableExitApplicationAfterSend = true;
            EnableAddTopOfText = true;
            BaseFontSize = Constants.DEFAULT_FONT_SIZE;
            CustomizeFormatText = Constants.DEFAULT_CUSTOMIZE_FORMAT_TEXT;
            // プロキシ設定は空欄で初期化
            ProxyAddress = "";
            ProxyPort = "";
            ProxyUsername = "";
            ProxyPassword = "";
            UseProxy = false;
            NotationOfText = NOTATION_ID.NORMAL;
            EnableAutoIMEOn = false;
            EnableSingleInstance = false;
            EnableENUSCulture = false;
        }

        /// <summary>
        /// オブジェクトを複製します。
        /// </summary>
        public Settings Clone()
        {
            // A shallow copy is enough because every property is a string, number, boolean or the
            // enum, so edits to the copy leave the original untouched.
            return (Settings)MemberwiseClone();
        }
    }

}
