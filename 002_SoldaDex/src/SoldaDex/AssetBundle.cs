/*
 * Obscures a file by XOR-ing each byte with the low 8 bits of an integer key and writing the
 * result to a second file, and recovers it by applying the same XOR to the encrypted file's bytes
 * in memory. XOR with a fixed value undoes itself, so decryption needs the same key.
 */
namespace SoldaDex
{
    public class AssetBundle
    {
        /// <summary>
        /// Holds the bytes from the latest Encryption call, after they are transformed in place.
        /// </summary>
        private byte[] datastream; // 解码流

        /// <summary>
        /// 加密文件(This -> Out)
        /// </summary>
        /// <param name="In">原始文件</param>
        /// <param name="Out">转换后的输出文件</param>
        /// <param name="key">自定义加密码</param>
        /// <returns>无效的文件将返回false</returns>
        public bool Encryption(string In, string Out, int key)
        {
            if (!System.IO.File.Exists(In)) return false;
            datastream = System.IO.File.ReadAllBytes(In);
            if (datastream == null) return false;
            datastream = EncryptionData(datastream, key);
            // WriteAllBytes overwrites Out; giving the same path as In replaces the original.
            System.IO.File.WriteAllBytes(Out, datastream);
            return true;
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="In">被加密的文件</param>
        /// <param name="key">需要与加密时使用的密码相同</param>
        /// <returns>解密后的数据</returns>
        public byte[] Decryption(string In, int key)
        {
            // With no existence check, a missing file raises ReadAllBytes' exception instead of a
            // result.
            return DecryptionData(System.IO.File.ReadAllBytes(In),key);
        }

        #region 私有函数

        /// <summary>
        /// 对byte[]的每一组byte进行异或运算
        /// </summary>
        /// <param name="data">byte[]</param>
        /// <param name="key">密码</param>
        /// <returns>运算后的数据</returns>
        static byte[] EncryptionData(byte[] data, int key)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // The int result is cut back to a byte, so only the key's low 8 bits count: 0x41 ^
                // 0x105 = 0x144, stored as 0x44.
                data[i] = (byte)(data[i] ^ key);
            }
                return data;
        }

        /// <summary>
        /// 对byte[]的每一组byte进行异或运算
        /// </summary>
        /// <param name="data">byte[]</param>
        /// <param name="key">需要与加密时使用的密码相同</param>
        /// <returns>运算后的数据</returns>
        static byte[] DecryptionData(byte[] data, int key)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // Same operation as EncryptionData; 0x44 ^ 0x105 gives back 0x41.
                data[i] = (byte)(data[i] ^ key);
            }
            return data;
        }

        #endregion
    }
}
