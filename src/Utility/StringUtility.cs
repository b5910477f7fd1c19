/*
 * Static string helpers that measure encoded byte length (which TrimFullWith uses to keep only
 * single-byte UTF-8 characters) and turn a string into a lowercase hexadecimal SHA-256 digest of
 * its UTF-8 bytes.
 */
using System.Text;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 文字列の共通機能を集めたクラスです。
    /// </summary>
    public class StringUtility
    {
        public static string TrimFullWith(string value)
        {
            // Keeps a character only when UTF-8 encodes it in one byte, i.e. U+0000 to U+007F; for
            // "Ａb1あ" the result is "b1". Null or empty input returns an empty string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(value))
            {
                foreach (char chr in value.ToCharArray())
                {
                    if (GetByteCount(chr) == 1)
                    {
                        builder.Append(chr);
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// バイト数を取得します。
        /// </summary>
        /// <param name="chr">文字</param>
        /// <returns>バイト数</returns>
        public static int GetByteCount(char chr)
        {
            return GetByteCount(chr.ToString());
        }

        /// <summary>
        /// バイト数を取得します。
        /// </summary>
        /// <param name="value">文字列</param>
        /// <returns>バイト数</returns>
        public static int GetByteCount(string value)
        {
            // The encoding is fixed to UTF-8, so "a" counts as 1 and "あ" as 3.
            return GetByteCount(value, System.Text.Encoding.GetEncoding("utf-8"));
        }

        /// <summary>
        /// バイト数を取得します
        /// </summary>
        /// <param name="value">文字列</param>
        /// <param name="encoding">文字コード</param>
        /// <returns>バイト数</returns>
        public static int GetByteCount(string value, System.Text.Encoding encoding)
        {
            // Null or empty input gives 0 without calling the encoding.
            return string.IsNullOrEmpty(value) ? 0 : encoding.GetByteCount(value);
        }

        /// <summary>
        /// 文字列のSHA256ハッシュ値を取得する
        /// </summary>
        /// <param name="before">ハッシュ化前の文字列</param>
        public static string Encryption(string before)
        {
            string after = string.Empty;

            // 文字列をByte型配列に変換
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(before);

            // SHA256CryptoServiceProviderオブジェクトを作成
            System.Security.Cryptography.SHA256 sha256 = new System.Security.Cryptography.SHA256CryptoServiceProvider();

            // ハッシュ値を計算する
            byte[] hashValue = sha256.ComputeHash(bs);
            sha256.Dispose();

            // byte型配列を16進数の文字列に変換
            for (int i = 0; i < hashValue.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, e.g. 10 becomes "0a", so the
                // 32-byte digest always yields 64 characters.
                after += string.Format("{0:x2}", hashValue[i]);
            }

            System.Diagnostics.Debug.WriteLine("Hash=" + after);

            // 値を返す
            return after;
        }
    }

}
