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
            return System.Text.Encoding.UTF8.GetString(readblock(count));
        }

        public string readstrcomped(int count)
        {
            // Same byte count as readstr, decoded as UTF-7 instead.
            return System.Text.Encoding.UTF7.GetString(readblock(count));
        }
        public byte readbyte()
        {
            // ReadByte returns -1 at end of stream, which is no byte.
            int b = BaseStream.ReadByte();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }
            return (byte)b;
        }
        public byte[] readblock(int count)
        {
            byte[] temp = new byte[count];
            // Read may return fewer bytes than asked, so it is called until count bytes are read;
            // a stream that ends first is an error, not zero bytes.
            int read = 0, n;
            while (read < count && (n = BaseStream.Read(temp, read, count - read)) > 0)
            {
                read += n;
            }
            if (read < count)
            {
                throw new EndOfStreamException();
            }
            return temp;
        }

    }
}
