/*
 * Saves a TiniFile settings object as XML at the path in IniFileName and loads it back, encrypting
 * the password on save and decrypting it on load. SaveIni writes a Clone whose password is
 * replaced by its encrypted form, using the user name as the passphrase. LoadIni deserializes the
 * file and decrypts with the stored user name, so the user name and password have to be saved
 * together. Both directions derive the key and IV from the passphrase with PBKDF2
 * (Rfc2898DeriveBytes), a constant salt and 999 iterations, so the same passphrase always
 * reproduces the same key and IV.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;

using System.Security.Cryptography;

namespace AucRecycleCyrivel
{
    /// <summary>
    /// XmlのClass
    /// </summary>
    public class ClsXml
    {
        /// <summary>
        /// 設定格納用
        /// </summary>
        private TiniFile m_iniData = new TiniFile();

        /// <summary>
        /// 設定ファイルパス
        /// </summary>
        private string m_strIniFileName;
        public string IniFileName
        {
            get { return m_strIniFileName; }
            set { m_strIniFileName = value; }
        }

        /// <summary>
        /// 設定読み込み
        /// </summary>
        /// <param name="iniFile"></param>
        /// <returns></returns>
        public bool LoadIni(ref TiniFile iniFile)
        {

            XmlSerializer serializer = new XmlSerializer(typeof(TiniFile));
            FileStream fs = null;
            TiniFile objIn;

            try
            {
                // FileMode.Open throws if the file is missing; that, or a deserialization error,
                // returns false and leaves iniFile unassigned.
                fs = new FileStream(m_strIniFileName, FileMode.Open);
                   objIn = (TiniFile)serializer.Deserialize(fs);
                   try
                   {
                       // A decryption failure (not Base64, null, a different user name, bad
                       // padding) is swallowed, and the stored text is kept as the password.
                       objIn.strPass = DecryptString(objIn.strPass, objIn.strUser);
                   }
                   catch
                   {
                   }
                iniFile = objIn;    
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 設定保存
        /// </summary>
        /// <param name="iniFile"></param>
        /// <returns></returns>
        public bool SaveIni(TiniFile iniFile)
        {
            bool bRet;

            // This runs before the try, so an exception from encryption reaches the caller instead
            // of becoming false.
            TiniFile objOut = iniFile.Clone();
            objOut.strPass = EncryptString(iniFile.strPass,iniFile.strUser);

           FileStream fs = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TiniFile));
               
                // FileMode.Create overwrites an existing file; the finally closes the stream
                // whether or not serialization succeeded.
                fs = new FileStream(m_strIniFileName, FileMode.Create);
                serializer.Serialize(fs, objOut);

                bRet = true;
            }
            catch (Exception)
            {
                bRet = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return bRet;
        }


        public static string EncryptString(string sourceString, string password)
        {
            // AESマネージ生成
            var aesManaged = new RijndaelManaged();

            // 秘密キー生成
            byte[] key;
            byte[] iv;
            // The key and IV both come from the password alone, so the same plaintext and password
            // always give the same Base64 output, and DecryptString must derive them the same way.
            GenerateKeyFromPassword(password, aesManaged.KeySize, out key, aesManaged.BlockSize, out iv);

            aesManaged.Key = key;
            aesManaged.IV = iv;

            // 暗号化対象文字列をByteに変換
            var sourceBytes = Encoding.UTF8.GetBytes(sourceString);

            // 暗号化
            var encryptor = aesManaged.CreateEncryptor();
            // TransformFinalBlock pads with PKCS7 by default to a 16-byte multiple: a 5-byte
            // password becomes 16 bytes, which Base64 encodes as 24 characters.
            var encryptBytes = encryptor.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);
            encryptor.Dispose();

            // 暗号化済みByte配列をBase64文字列に変換
            var encryptedString = Convert.ToBase64String(encryptBytes);

            return encryptedString;
        }

        /// <summary>
        /// 文字列復号化、VIを指定して復号化
        /// </summary>
        /// <param name="sourceString">暗号化された文字列を指定</param>
        /// <param name="password">パスワード</param>
        /// <returns>復号化文字列</returns>
        public static string DecryptString(string sourceString, string password)
        {
            // AESマネージ生成
            var aesManaged = new RijndaelManaged();

            // 秘密キー生成
            byte[] key;
            byte[] iv;
            GenerateKeyFromPassword(password, aesManaged.KeySize, out key, aesManaged.BlockSize, out iv);
            aesManaged.Key = key;
            aesManaged.IV = iv;

            // 暗号化文字列をByteに変換
            var sourceBytes = Convert.FromBase64String(sourceString);

            // 復号化
            var decryptor = aesManaged.CreateDecryptor();
            // A passphrase other than the one used to encrypt generally fails padding validation
            // here and throws; LoadIni catches that.
            var decryptBytes = decryptor.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);
            decryptor.Dispose();

            var decryptedString = Encoding.UTF8.GetString(decryptBytes);

            return decryptedString;
        }

        /// <summary>
        /// パスワードからキーとIVを生成
        /// </summary>
        /// <param name="password">普通のパスワードを渡す</param>
        /// <param name="keySize"></param>
        /// <param name="key"></param>
        /// <param name="blockSize"></param>
        /// <param name="iv"></param>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //ハードコーディングだめ
            var salt = Encoding.UTF8.GetBytes("本当はハードコーディングしちゃだめよ");

            // By default Rfc2898DeriveBytes is PBKDF2 with HMAC-SHA1; with a constant salt, the
            // output depends only on the password.
            var deriveBytes = new Rfc2898DeriveBytes(password, salt);
            deriveBytes.IterationCount = 999;

            // The key and IV are consecutive slices of one derived stream. With RijndaelManaged's
            // default 256-bit key and 128-bit block, the first 32 bytes become the key and the
            // next 16 the IV, so the order of these two calls must not change.
            key = deriveBytes.GetBytes(keySize / 8);
            iv = deriveBytes.GetBytes(blockSize / 8);
        }

    }
}
