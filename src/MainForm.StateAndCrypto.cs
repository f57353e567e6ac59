/*
 * Holds MainForm's shared static state and a password-based file encryption helper. CryptoHelp
 * derives a 256-bit Rijndael key from the password and a random 16-byte salt, writes the IV and
 * salt unencrypted, then encrypts an 8-byte length, a fixed 8-byte tag, the data and a SHA-256
 * hash of the data. Decryption reads the same layout back in order and throws CryptoHelpException
 * on a wrong tag, a hash mismatch or a length mismatch, so the two layouts must change together.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Management;
using System.Text;
using System.Data;
using Microsoft.VisualBasic;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;


using System.Net;
using System.Net.Security;

namespace SelbeVia
{
	public partial class MainForm : Form
	{
		#region SsvgSetClass配置文件说明
//		本文字都为半角字符,缩进为4个半角空格
//"is是否为正常退出软件" :采用Boolean类型bool
//"is用来保存上次打开文件的路径":采用字符串string类型
//"is用来保存打开资源时间":采用字符串string类型
//"is是否为正常退出软件9":采用字符串string类型
		#endregion
		public static bool isdrzd=false;
		private class SsvgSetClass
		{
			public bool is是否为正常退出软件=true;
			public string is用来保存上次打开文件的路径="";
			public string is用来保存打开资源时间="";
			public string is是否为正常退出软件9="";
		}
		public static string regpcuid="";
		public static bool isregist=false;
		public static string registnum="";
		public static List<string> formlang=new List<string>();
		static public string ismd5num="";
	#region 需要替换、增加、删除的ICT字典大数组
		public static ArrayList LENGTH = new ArrayList();
		public static ArrayList OFFEL = new ArrayList();
	#endregion
		static WebClient client = new WebClient();
		#region 需要保存的Res记录
		public static List<string> EnFind = new List<string>();
		public static List<int> findnum = new List<int>();
		public static bool isall = false;
        #endregion
		/// <summary>
		/// The single exception type that DecryptStream throws for its own checks.
		/// </summary>
		public class CryptoHelpException : ApplicationException
		{
			public CryptoHelpException(string msg):base(msg)
			{
			}
		}
		public class CryptoHelp
        {
            //在解密的时候,文件大小会被比较,不匹配会抛出异常
            //文件被加密后在头部多加了32个字节,用来存储IV和salt
            const ulong FC_TAG = 0xFC010203040506CF;
            /// <summary>
            /// Chunk size for both directions; DecryptStream also uses it to split the stored
            /// length into whole chunks and a remainder.
            /// </summary>
            const int BUFFER_SIZE = 128 * 1024;
            #region Helper methods
            //两个字节是否相同,用来比较hash
            private static bool CheckByteArrays(byte[] b1, byte[] b2)
            {
                // Arrays of different lengths are unequal at once; otherwise the first differing
                // byte ends the loop.
                if (b1.Length == b2.Length)
                {
                    for (int i = 0; i < b1.Length; i++)
                    {
                        if (b1[i] != b2[i])
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            //建立加密对象RijndaelManaged,并初始化其Key等属性
            private static SymmetricAlgorithm CreateRijndael(string password, byte[] salt)
            {
                // The same password and salt always give the same key, which is why the salt is
                // stored in the output.
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(
                    password, salt, "SHA256", 1000);
                SymmetricAlgorithm sma = Rijndael.Create();
                sma.KeySize = 256;
                sma.Key = pdb.GetBytes(32);
                // PKCS7 pads the end of the encrypted content to a full block.
                sma.Padding = PaddingMode.PKCS7;
                return sma;
            }
            //随机生成一定长度的数组,我们取16个字节
            private static RandomNumberGenerator rand = new RNGCryptoServiceProvider();
            private static byte[] GenerateRandomBytes(int count)
            {
                byte[] bytes = new byte[count];
                rand.GetBytes(bytes);
                return bytes;
            }
            #endregion
            #region 加密文件
            //加密文件，加密后的文件会加上32字节（IV和salt）
            public static void EncryptFile(string inFile, string outFile,
                string password)
            {
                // EncryptStream takes ownership of both streams and closes them.
                EncryptStream(File.Open(inFile, FileMode.Open),
                    File.Open(outFile, FileMode.Create), password);
            }
            //加密流
            public static void EncryptStream(Stream inStresm, Stream outStream,
                string password)
            {
                #region var definition
                using (Stream inStr = inStresm)
                using (Stream outStr = outStream)
                {
                    // The input length is stored so decryption knows how many plain bytes to
                    // expect.
                    long lSize = inStr.Length;
                    byte[] Buffer = new byte[BUFFER_SIZE];
                    int l = -1;
                    int total = 0;

                    //two random arrays，为随机生成的16个字节,IV和salt
                    byte[] iv = GenerateRandomBytes(16);
                    byte[] salt = GenerateRandomBytes(16);

                    //初始化加密对象
                    SymmetricAlgorithm sma = CreateRijndael(password, salt);
                    sma.IV = iv;

                    //写入IV和salt
                    outStr.Write(iv, 0, iv.Length);
                    // These 32 bytes go out unencrypted, ahead of all encrypted content, and are
                    // the first thing DecryptStream reads.
                    outStr.Write(salt, 0, salt.Length);

                    //用来取加密文件的哈希值
                    HashAlgorithm hasher = new SHA256Managed();

                    #endregion

                    //加密流
                    using (CryptoStream eStream = new CryptoStream(outStr,
                        sma.CreateEncryptor(), CryptoStreamMode.Write))
                    using (CryptoStream chStream = new CryptoStream(Stream.Null,
                        hasher, CryptoStreamMode.Write))
                    {
                        BinaryWriter bw = new BinaryWriter(eStream);
                        //num:总文件长度(8字节)
                        //参考后面同样是插入8字节,用于标识此文件是加密过的
                        bw.Write(lSize);
                        bw.Write(FC_TAG);

                        //while循环将文件分块读入Buffer
                        while ((l = inStr.Read(Buffer, 0, Buffer.Length)) != 0)
                        {
                            //处理过的文件写入输出流
                            eStream.Write(Buffer, 0, l);

                            //写入哈希流
                            chStream.Write(Buffer, 0, l);
                            // The hash covers only the file data, not the length or the tag.
                            total += l;
                        }

                        chStream.Flush();
                        // Closing the hash stream finalises the hash; hasher.Hash is read only
                        // after this.
                        chStream.Close();

                        //取得哈希值
                        byte[] Hash = hasher.Hash;

                        //写入哈希值
                        eStream.Write(Hash, 0, Hash.Length);

                        eStream.Flush();
                        // Closing the encrypting stream writes the last padded block; without it
                        // the output would be cut short.
                        eStream.Close();
                    }
                }

            }

            #endregion
            #region 解密文件
            //解密文件,解密后会自动去除32字节
            public static void DecryptFile(string inFile, string outFile,
                string password)
            {
                // Both file streams are disposed here after DecryptStream returns.
                using (FileStream inStr = File.Open(inFile, FileMode.Open))
                using (FileStream outStr = File.Open(outFile, FileMode.Create))
                {
                    DecryptStream(inStr, outStr, password);
                }
            }
            public static void DecryptStream(Stream inStream, Stream outStream,
                string password)
            {
                // Disposing the decrypting stream below closes inStream; outStream stays open and
                // is only flushed.
                Stream inStr = inStream;
                Stream outStr = outStream;
                long lSize = inStr.Length;

                //num:128K
                byte[] Buffer = new byte[BUFFER_SIZE];
                int l = -1;
                //xh:文件长度
                int total = 0;
                //已解密的数据长度
                int read = 0;

                //num:16byte
                byte[] iv = new byte[16];
                inStr.Read(iv, 0, 16);
                //num:16byte
                byte[] salt = new byte[16];
                // The header is read in the same order it was written: IV first, then salt.
                inStr.Read(salt, 0, 16);

                //初始化加密对象
                SymmetricAlgorithm sma = CreateRijndael(password, salt);
                sma.IV = iv;
                total = 32;
                long lRead = -1;

                //哈希加密文件
                HashAlgorithm hasher = new SHA256Managed();

                using (CryptoStream cs = new CryptoStream(inStr,
                    sma.CreateDecryptor(), CryptoStreamMode.Read))
                using (CryptoStream ch = new CryptoStream(Stream.Null,
                    hasher, CryptoStreamMode.Write))
                {
                    BinaryReader br = new BinaryReader(cs);
                    lRead = br.ReadInt64();
                    // Length, then tag, in the order BinaryWriter wrote them.
                    ulong fcTag = br.ReadUInt64();

                    //xh:解密得到16个字节，分别是加密文件长度和固定数值
                    if (FC_TAG != fcTag)
                    {
                        //解密失败
                        throw new CryptoHelpException("文件被破坏");
                    }

                    int ib = (int)(lRead / BUFFER_SIZE);	//xh:整块数
                    // For a stored length of 300000 this gives 2 whole chunks of 131072 bytes and
                    // a remainder of 37856.
                    int fb = (int)(lRead % BUFFER_SIZE);	//xh:取余数

                    //xh:分块写入解密数据并计算哈希
                    for (int i = 0; i < ib; i++)
                    {
                        l = cs.Read(Buffer, 0, Buffer.Length);
                        ////xh:写入刚刚读取的小部分解密内容
                        outStr.Write(Buffer, 0, l);
                        total += l;
                        read += l;
                        ch.Write(Buffer, 0, l);
                    }

                    if (fb > 0)
                    {
                        //写入剩余的不能被BUFFER_SIZE整除的部分
                        l = cs.Read(Buffer, 0, fb);
                        outStr.Write(Buffer, 0, l);
                        total += l;
                        read += l;
                        ch.Write(Buffer, 0, l);
                    }

                    ch.Flush();
                    // Closing the hash stream finalises the hash over the decrypted data.
                    ch.Close();

                    outStr.Flush();

                    //num最后要与defathash比较的hash结果
                    byte[] hash = hasher.Hash;

                    //num: 文件是否解密成功（通过哈希比对）
                    //通过密码解密能够得到原始的hash结果
                    byte[] defHash = new byte[hasher.HashSize / 8];
                    // The stored hash follows the data inside the encrypted stream; HashSize is
                    // 256 bits, so 32 bytes are read.
                    l = cs.Read(defHash, 0, defHash.Length);
                    // A short read or any differing byte is treated as damage.
                    if (defHash.Length != l || !CheckByteArrays(defHash, hash))
                    {
                        //哈希对比失败
                        throw new CryptoHelpException("文件被破坏");
                    }
                }

                // The count of bytes actually written must equal the length stored at encryption
                // time.
                if (read != lRead)
                {
                    throw new CryptoHelpException("文件大小不匹配");
                }
            }
			#endregion
        }
		/// <summary>检测更新完成委托</summary>
	    public delegate void UpdateCheckedEvent(bool Sccessful);
	}
}
