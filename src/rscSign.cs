/*
 * Reads and appends a signature record in a resource file whose last two bytes hold an offset, the
 * start of the index table as WriteSign uses it. WriteSign inserts the record at that offset and
 * appends a new 16-bit entry pointing past it. ViewSign reads the second-to-last entry, which is
 * the old offset and now points at the record, and returns the record's text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SelbeVia
{
    /// <summary>
    /// RSC 签名，记录格式同 rscSignForm：最后一个资源为长度字节、四个 0xFF 和倒序的 UTF-7 文本
    /// </summary>
    class rscSign
    {
        /// <summary>
        /// 返回文件的签名内容，没有签名时返回 ""
        /// </summary>
        public string ViewSign(string path)
        {
            try
            {
                byte[] data = File.ReadAllBytes(path);
                // A little-endian 16-bit value, so offsets above 65535 cannot be expressed.
                int last = BitConverter.ToUInt16(data, data.Length - 4);
                int length = data[last];
                // Example: a record for 3 text bytes starts with the length byte 7 followed by
                // four 0xFF bytes; anything else means there is no signature.
                if (length < 4 || data[last + 1] != 255 || data[last + 2] != 255 || data[last + 3] != 255 || data[last + 4] != 255)
                {
                    return "";
                }
                // The length byte counts the four marker bytes, so the text is length - 4 bytes,
                // at most 251.
                byte[] text = new byte[length - 4];
                Array.Copy(data, last + 5, text, 0, text.Length);
                Array.Reverse(text);
                return Encoding.UTF7.GetString(text);
            }
            catch (Exception)
            {
                // Files that are too short, or offsets past the end, throw and are reported as
                // having no signature.
                return "";
            }
        }

        /// <summary>
        /// 在索引表前加入签名记录，索引表最后加一项
        /// </summary>
        public void WriteSign(string inPath, string text, string outPath)
        {
            byte[] data = File.ReadAllBytes(inPath);
            int start = BitConverter.ToUInt16(data, data.Length - 2);
            byte[] hex = Encoding.UTF7.GetBytes(text);
            Array.Reverse(hex);
            List<byte> result = new List<byte>(data);
            // The length cast to byte wraps when the encoded text plus 4 exceeds 255.
            List<byte> record = new List<byte> { (byte)(hex.Length + 4), 255, 255, 255, 255 };
            record.AddRange(hex);
            result.InsertRange(start, record);
            // The new last entry is the offset just past the record, which is where the old index
            // table now starts.
            result.AddRange(BitConverter.GetBytes((ushort)(start + record.Count)));
            File.WriteAllBytes(outPath, result.ToArray());
        }
    }
}
