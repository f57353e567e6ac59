using System;
using System.Text;
using System.IO;

namespace SelbeVia
{
    class Reader
    {
        Stream BaseStream;
        public Reader(Stream BaseStream)
        {
            this.BaseStream = BaseStream;
        }
        /// <summary>
        /// BitConverter follows the machine's byte order, which is little-endian on usual Windows
        /// hardware.
        /// </summary>
        public int readint()
        {
            return System.BitConverter.ToInt32(readblock(4), 0);
        }
        public short readshort()
        {
            return System.BitConverter.ToInt16(readblock(2), 0);
        }
        public uint readuint()
        {
            return System.BitConverter.ToUInt32(readblock(4), 0);
        }
        public ushort readushort()
        {
            return System.BitConverter.ToUInt16(readblock(2), 0);
        }
        public string readstr(int count)
        {
            // Decodes as UTF-8, so count is a byte count, not a character count.
            var bb =System.Text.Encoding.UTF8.GetString(readblock(count));
            return bb;
        }

        public string readstrcomped(int count)
        {
            // Same byte count as readstr, decoded as UTF-7 instead.
            string s = System.Text.Encoding.UTF7.GetString(readblock(count));
            return s;
        }
        public byte readbyte()
        {
            // ReadByte returns -1 at end of stream, which the cast turns into 255.
            return (byte)BaseStream.ReadByte();
        }
        public byte[] readblock(int count)
        {
            byte[] temp = new byte[count];
            // Read may return fewer bytes than asked; the rest of temp then stays zero.
            BaseStream.Read(temp, 0, count);
            return temp;
        }

    }
}
