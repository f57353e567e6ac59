/*
 * Parses a binary resource file whose last two bytes point to a table of 16-bit resource offsets,
 * and decodes the strings stored at those offsets. LoadRSCResource reads that trailing pointer,
 * then the offset table, then the fixed header at the start of the file, whose bit flags mark
 * which resources are compressed, and finally walks each compressed resource, splitting it into
 * one or more sub-items that carry raw bytes and decoded text. Results accumulate in mHeader,
 * mResIndexList and mResList, which are exposed through getter-only properties; Close empties both
 * lists and must run before another file is loaded into the same instance. The getHexString
 * overloads are independent formatting helpers.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace SelbeVia
{
    /// <summary>
    /// Holds one loaded file. The list contents are appended by LoadRSCResource and removed only by
    /// Close.
    /// </summary>
    public class RSC
    {
        /// <summary>
        /// One string inside a resource. bdata keeps the raw bytes and sdata the text built from
        /// them, either one ASCII character per byte or UTF-16 runs after a 0x0F byte, in which
        /// case charset is set to 1.
        /// </summary>
        public class RSC_RESOURCE_SUBITEM
        {
            public byte [] bdata;
            public string sdata;
            /// <summary>
            /// Length byte read before char_size; it takes part only in the validity rules, while
            /// char_size drives how many bytes are read.
            /// </summary>
            public int char_count;          // 字符数
            public int char_size;           //个大小
            public byte charset;            // ASCII or UNICODE
            /// <summary>
            /// Bytes following next_string_length in a multi-string entry; its first byte becomes
            /// sub_item_count, and it is {0} when no extra bytes exist.
            /// </summary>
            public byte[] next_string;      // 下一个字符串长度（整体长度
            /// <summary>
            /// Counts its own byte, so a value of L means L-1 more header bytes follow.
            /// </summary>
            public byte next_string_length;
            /// <summary>
            /// Stream position just past the length bytes, cast to 16 bits; in multi-string entries
            /// it is taken before any 0x80 extension byte.
            /// </summary>
            public ushort offset;           // 该字符串在文件中的偏移量
            public byte sub_item_count;     //自己的子个数
            /// <summary>
            /// 0 for entries of a multi-string resource, and 1, 2 or 3 for the three length forms
            /// of a single-string resource.
            /// </summary>
            public int type;
            /// <summary>
            /// False when the length bytes match a rejection rule; the string data is still read so
            /// parsing stays aligned.
            /// </summary>
            public bool valid;              // 是否为有用的字符串
        }
        /// <summary>
        /// One entry of the offset table. first_byte 0 marks a multi-string resource and any other
        /// value is the length form of a single string; sector_index is the entry's position in the
        /// table.
        /// </summary>
        public class RSC_RESOURCE_ITEM
        {
            public byte first_byte;
            public bool is_compress;
            public int sector_index;

            /// <summary>
            /// Assigned for every item that LoadRSCResource creates; uncompressed resources keep it
            /// empty.
            /// </summary>
            public List<RSC_RESOURCE_SUBITEM> sub_item_list;
            /// <summary>
            /// Ends up true only when at least one sub-item was parsed, whatever the sub-items' own
            /// valid flags say.
            /// </summary>
            public bool valid;
            /// <summary>
            /// Reads the list directly, so an item built without assigning sub_item_list throws
            /// here.
            /// </summary>
            public int item_count { get { return sub_item_list.Count; } }
        }
        /// <summary>
        /// Absolute file position where a resource starts; as a 16-bit value it can address only
        /// the first 65536 bytes.
        /// </summary>
        public class RSC_RESOURCE_INDEX
        {
            public ushort offset;
        }
        /// <summary>
        /// On disk the fields appear as type, unk, res_offset, crc32 (4 bytes each), flag (1),
        /// max_res_size (2) and then res_flag, so the bitmap starts at byte 19.
        /// </summary>
        public class RSC_HEADER
        {
            public uint crc32;
            public byte flag;
            public ushort max_res_size;
            /// <summary>
            /// One bit per resource, lowest bit first within each byte; IsCompressResource reads
            /// it.
            /// </summary>
            public byte [] res_flag;
            public uint res_offset;
            public uint type;
            public uint unk;
        }

        RSC_HEADER mHeader = new RSC_HEADER();
        List<RSC_RESOURCE_INDEX> mResIndexList = new List<RSC_RESOURCE_INDEX>();
        List<RSC_RESOURCE_ITEM> mResList = new List<RSC_RESOURCE_ITEM>();
        /// <summary>
        /// Derived from the size of the trailing offset table rather than read from the header.
        /// </summary>
        private uint mResNum;

        public RSC_HEADER Header
        {
            get
            {
                return mHeader;
            }
        }

        public uint ResourceCount
        {
            get
            {
                return mResNum;
            }
        }

        public List<RSC_RESOURCE_INDEX> ResourceIndexList
        {
            get
            {
                return mResIndexList;
            }
        }

        public List<RSC_RESOURCE_ITEM> ResourceList
        {
            get
            {
                return mResList;
            }
        }

        /// <summary>
        /// Only the lists are cleared; mHeader and mResNum keep the previous file's values until
        /// the next load overwrites them.
        /// </summary>
        public void Close()
        {
            mResIndexList.Clear();
            mResList.Clear();
        }
        /// <summary>
        /// Digit lookup indexed by a 4-bit nibble, giving uppercase hex.
        /// </summary>
        private static string HexString = "0123456789ABCDEF";
        public static List<int> istype = new List<int>();
        /// <summary>
        /// High nibble then low nibble: 0xA7 indexes 10 and 7, giving "A7".
        /// </summary>
        public static string getHexString(byte msg_byte)
        {
            StringBuilder hex_str = new StringBuilder(2);
            hex_str.Append(HexString[msg_byte >> 4]).Append(HexString[msg_byte & 0x0f]);
            return hex_str.ToString();
        }
        /// <summary>
        /// BitConverter yields bytes in machine order (low byte first on the usual little-endian
        /// platforms), and the reversed loop prints the most significant byte first: 0x0102 gives
        /// "0102", and -1 gives "FFFF".
        /// </summary>
        public static string getHexString(short data)
        {
            byte[] msg_byte = BitConverter.GetBytes(data);

            StringBuilder hex_str = new StringBuilder(msg_byte.Length * 2);

            for (int i = msg_byte.Length - 1; i >= 0; i--)
            {
                hex_str.Append(HexString[msg_byte[i] >> 4]).Append(HexString[msg_byte[i] & 0x0f]);
            }

            return hex_str.ToString();
        }
        /// <summary>
        /// Prints bytes in array order without reversal: {0x01, 0x02} gives "0102"; a null array
        /// throws.
        /// </summary>
        public static string getHexString(byte[] msg_byte)
        {
            StringBuilder hex_str = new StringBuilder(msg_byte.Length * 2);

            for (int i = 0; i < msg_byte.Length; i++)
            {
                hex_str.Append(HexString[msg_byte[i] >> 4]).Append(HexString[msg_byte[i] & 0x0f]);
            }

            return hex_str.ToString();
        }
        /// <summary>
        /// Always eight digits, most significant first: 255 gives "000000FF".
        /// </summary>
        public static string getHexString(int data)
        {
            byte[] msg_byte = BitConverter.GetBytes(data);

            StringBuilder hex_str = new StringBuilder(msg_byte.Length * 2);

            for (int i = msg_byte.Length - 1; i >= 0; i--) 
            {
                hex_str.Append(HexString[msg_byte[i] >> 4]).Append(HexString[msg_byte[i] & 0x0f]);
            }

            return hex_str.ToString();
        }
        /// <summary>
        /// Returns decimal text, unlike the other overloads; the round trip through Int16 restores
        /// the same bit pattern, so 0xFFFF becomes -1 and then 65535, giving "65535".
        /// </summary>
        public static string getHexString(ushort data)
        {
            byte[] msg_byte = BitConverter.GetBytes(data);
            return ((ushort)BitConverter.ToInt16(msg_byte, 0)).ToString();
        }
        /// <summary>
        /// Same eight-digit layout as the int overload: 4096 gives "00001000".
        /// </summary>
        public static string getHexString(uint data)
        {
            byte[] msg_byte = BitConverter.GetBytes(data);

            StringBuilder hex_str = new StringBuilder(msg_byte.Length * 2);

            for (int i = msg_byte.Length - 1; i >= 0; i--)
            {
                hex_str.Append(HexString[msg_byte[i] >> 4]).Append(HexString[msg_byte[i] & 0x0f]);
            }

            return hex_str.ToString();
        }

        /// <summary>
        /// Selects byte index/8 and bit index%8: resource 10 tests res_flag[1] &amp; 0x04. An index
        /// beyond the bitmap throws IndexOutOfRangeException.
        /// </summary>
        public bool IsCompressResource(int index)
        { 
            byte b = mHeader.res_flag[index / 8];
            return (b & (1 << (index % 8))) != 0;
        }

        /// <summary>
        /// Returns 0 after parsing and -1 when the file is not found; other failures, such as
        /// reading past the end of the stream, propagate to the caller after finally has closed the
        /// stream. Results are appended to the existing lists, so Close must be called between
        /// loads.
        /// </summary>
        public int LoadRSCResource(String filename)
        {
            do
            {
                FileStream fs = null;
                BinaryReader br = null;
                try
                {
                    fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    br = new BinaryReader(fs);
                    // The final two bytes hold the position of the offset table.
                    fs.Position = fs.Length - 2;

                    try
                    {
                      
                        ushort index_start = br.ReadUInt16();
                  

                        // Every two bytes from index_start to the end are table entries except the
                        // last pair, which is the pointer itself: length 100 and index_start 90
                        // give 10/2-1 = 4 resources.
                        mResNum = (uint)(fs.Length - index_start) / 2 - 1;

                        // Entries are read in order, so mResIndexList[i] describes resource i.
                        fs.Position = index_start;
                        for (uint i = 0; i < mResNum; i++)
                        {
                            RSC_RESOURCE_INDEX index = new RSC_RESOURCE_INDEX();
                            index.offset = br.ReadUInt16();
                            mResIndexList.Add(index);
                        }

                        // The header is read after the table because the size of the res_flag
                        // bitmap depends on mResNum.
                        fs.Position = 0;
                        mHeader.type = br.ReadUInt32();
                        mHeader.unk = br.ReadUInt32();
                        mHeader.res_offset = br.ReadUInt32();
                        mHeader.crc32 = br.ReadUInt32();
                        mHeader.flag = br.ReadByte();
                        mHeader.max_res_size = br.ReadUInt16();
                        mHeader.res_flag = new byte[1 + mResNum / 8];
                        // One byte plus one per full eight resources: 4 resources give 1 byte, 16
                        // give 3.
                        mHeader.res_flag = br.ReadBytes(1 + (int)(mResNum / 8));

                        for (int i = 0; i < mResNum; i++)
                        {
                            bool isvalid = true;
                            RSC_RESOURCE_ITEM item = new RSC_RESOURCE_ITEM();
                            item.sub_item_list = new List<RSC_RESOURCE_SUBITEM>();

                            // Each resource starts from its own table offset, independent of where
                            // the previous one stopped reading.
                            fs.Position = mResIndexList[i].offset;

                            // Check compress resource.
                            item.is_compress = IsCompressResource(i);
                            item.sector_index = i;

                            // Only compressed resources are parsed; the others are added below
                            // with an empty list and valid false.
                            if (item.is_compress)
                            {
                               
                                item.first_byte = br.ReadByte();

                                // A zero first byte introduces a sequence of sub-strings; any
                                // other value is the length field of a single string.
                                if (item.first_byte == 0)
                                {
                                    // Multi-substring resource.
                                    while ((((i + 1 == mResNum && fs.Position >= index_start)) || ((i+1<mResNum && fs.Position >= mResIndexList[i + 1].offset))) == false)
                                    {
                                        // The loop ends once the position reaches the next
                                        // resource's offset, or index_start for the last resource;
                                        // the bound is checked only between entries, so an entry's
                                        // bytes may run past it.
                                        RSC_RESOURCE_SUBITEM sub_item = new RSC_RESOURCE_SUBITEM();
                                        isvalid = true;

                                        // Read header.
                                        sub_item.next_string_length = br.ReadByte();
                                       
                                        // Example: a value of 3 reads two more bytes, and the
                                        // first of them becomes sub_item_count; 0 or 1 reads
                                        // nothing extra.
                                        if(sub_item.next_string_length>1)
                                        { 
                                            sub_item.next_string = br.ReadBytes(sub_item.next_string_length - 1);
                                            sub_item.sub_item_count =sub_item.next_string[0];
                                        }
                                        else 
                                        { 
                                            sub_item.next_string =new byte[]{0 };
                                            sub_item.sub_item_count = 0;
                                        }
                                        // char_count and char_size are consecutive single bytes.
                                        sub_item.char_count = br.ReadByte();
                                  
                                        sub_item.char_size = br.ReadByte();

                                        // Taken before any extension byte, so it points at that
                                        // byte when one is present.
                                        sub_item.offset = (ushort)fs.Position;

                                        // Get size of the string.
                                        // If 0x80 then another byte is used to store string length.
                                        if (sub_item.char_size == 0x80)
                                        {
                                            // The 0x80 form stores the real size in the following
                                            // byte, which allows up to 255 bytes.
                                            sub_item.char_size = br.ReadByte();
                                        }
                                        // Invalid string.
                                        if (sub_item.char_count == sub_item.char_size && sub_item.char_size == 0)
                                        {
                                         
                                            // Rejection rules: both lengths zero, zero count with
                                            // a nonzero size, or a count of 0xFF. The bytes are
                                            // still consumed below so the next entry starts at the
                                            // right place.
                                            isvalid = false;
                                        }
                                        else if (sub_item.char_size > sub_item.char_count && sub_item.char_count == 0)
                                        {

                                         
                                            isvalid = false;
                                        }
                                        else if (sub_item.char_count == 0xFF)
                                        {
                                            
                                            isvalid = false;
                                        }
                                        // Regular string
                                        if (sub_item.char_size == 0)
                                        {
                                          
                                            // A zero size consumes no bytes and leaves a one-byte
                                            // placeholder with empty text.
                                            sub_item.bdata = new byte[1];
                                            sub_item.sdata = "";
                                         
                                        }
                                        else
                                        {
                                            // bdata is sized to char_size, so every index written
                                            // in the loop stays below char_size.
                                            sub_item.bdata = new byte[sub_item.char_size];

                                            // Each pass reads one byte; plain bytes are appended
                                            // as one ASCII character each, where Encoding.ASCII
                                            // turns bytes above 0x7F into '?'. The loop also stops
                                            // at the end of the file.
                                            for (int j = 0; j < sub_item.char_size && fs.Position < fs.Length;)
                                            {

                                               
                                                byte b = br.ReadByte();

                                                // A 0x0F byte starts a UTF-16 run that takes the
                                                // rest of the string.
                                                if (b == 0xF)
                                                {
                                                    long pos = fs.Position;

                                                    int index = j + 1;
                                                    // Scans ahead to the string's end; the break fires
                                                    // only when its final byte is 0xE0, leaving index at
                                                    // char_size-1, and otherwise index reaches
                                                    // char_size, or less when the file ends.
                                                    for (; index < sub_item.char_size && fs.Position < fs.Length; index++)
                                                    {
                                                        

                                                        if (br.ReadByte() == 0xE0 && index == sub_item.char_size - 1)
                                                        {

                                                            break;
                                                        }
                                                    }
                                                    // Rewinds to just after the 0x0F so the run can be
                                                    // read again as one block.
                                                    fs.Position = pos;
                                                    // Taken when a trailing 0xE0 was found or the file
                                                    // ended early. Example: char_size 7, 0x0F at j 0,
                                                    // final byte 0xE0 gives index 6, so six bytes
                                                    // including the 0xE0 are read and decoded as three
                                                    // characters.
                                                    if (sub_item.char_size > index)
                                                    {

                                                        byte[] btemp = br.ReadBytes(index - j);



                                                        sub_item.bdata[j] = b;
                                       

                                                        // Places the run bytes in bdata after the 0x0F byte.
                                                        for (int k = j + 1; k < btemp.Length; k++)
                                                        {
                                                            sub_item.bdata[k] = btemp[k - j - 1];
                                                            
                                                        }
                                                        // Swaps each byte pair so the high byte stored first
                                                        // becomes little-endian for Encoding.Unicode; an odd
                                                        // trailing byte is left in place and excluded from
                                                        // decoding.
                                                        for (int k = 0; k < btemp.Length - 1; k += 2)
                                                        {
                                                            byte b1 = btemp[k];
                                                            btemp[k] = btemp[k + 1];
                                                            btemp[k + 1] = b1;
                                                        }
                                                        sub_item.charset = 1;
                                                        if (btemp.Length % 2 == 0)
                                                        {
                                                            sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                                btemp.Length);
                                                        }
                                                        else
                                                        {
                                                            sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                                btemp.Length - 1);
                                                        }

                                                        // Skips past the run, and continue bypasses the
                                                        // single-byte append below.
                                                        j = index + 1;
                                                        continue;
                                                    }
                                                    else
                                                    {


                                                        // No trailing 0xE0: reads the remaining
                                                        // char_size-j-1 bytes. Example: char_size 5 with
                                                        // 0x0F at j 1 reads three bytes, swaps the first
                                                        // pair and decodes one character, dropping the odd
                                                        // byte.
                                                        byte[] btemp = br.ReadBytes(sub_item.char_size - j - 1);
                                                        sub_item.bdata[j] = b;
                                                        for (int k = j + 1; k < btemp.Length; k++)
                                                        {
                                                            sub_item.bdata[k] = btemp[k - j - 1];
                                                        }
                                                      
                                                   

                                                        if (btemp.Length % 2 == 0)
                                                        {
                                                            for (int k = 0; k < btemp.Length; k += 2)
                                                            {
                                                                byte b1 = btemp[k];
                                                                btemp[k] = btemp[k + 1];
                                                                btemp[k + 1] = b1;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            for (int k = 0; k < btemp.Length-1; k += 2)
                                                            {
                                                                byte b1 = btemp[k];
                                                                btemp[k] = btemp[k + 1];
                                                                btemp[k + 1] = b1;
                                                            }
                                                        }

                                                        sub_item.charset = 1;
                                                        if (btemp.Length % 2 == 0)
                                                        {
                                                            sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                                btemp.Length);
                                                        }
                                                        else
                                                        {
                                                            sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                                btemp.Length - 1);
                                                        }
                                                        j = index;
                                                        // The run ends the string, so the loop exits without
                                                        // appending b as ASCII.
                                                        break;
                                                    }
                                                }
                                                // Plain byte path: stored at j and appended as one
                                                // character.
                                                sub_item.bdata[j] = b;
                                                
                                                sub_item.sdata += Encoding.ASCII.GetString(sub_item.bdata, j, 1);
                                                j++;
                                              
                                            }
                                      
                                        }


                                        // isvalid is reset for each sub-string, so a bad one marks
                                        // only itself invalid.
                                        sub_item.valid = isvalid;
                                        // Multi-string entries are always type 0, which tells them
                                        // apart from the single-string forms.
                                        sub_item.type = 0;

                                        // Overwritten by the sub-item count check after the loop,
                                        // so this value does not decide the final flag.
                                        item.valid = true;
                                        item.sub_item_list.Add(sub_item);
                                    }
                                }
                                else
                                {
                                    // Single string resource.

                                    RSC_RESOURCE_SUBITEM sub_item = new RSC_RESOURCE_SUBITEM();
                                    // The first byte doubles as the length: 0x05 means five bytes
                                    // follow.
                                    sub_item.char_size = sub_item.char_count = item.first_byte;
                                    sub_item.sub_item_count = 0;
                                    sub_item.next_string = new byte[] { 0 };
                                    sub_item.next_string_length = 0;

                                    // 0x80 means the real length is in the next byte, giving 0 to
                                    // 255.
                                    if (item.first_byte == 0x80)
                                    {
                                        sub_item.char_size = sub_item.char_count = br.ReadByte();
                                        sub_item.type = 2;
                                    }
                                    else if (item.first_byte == 0x81)
                                    {
                                        // Steps back so the 0x81 byte and the next byte are read
                                        // together: 0x81*2 + second - 2 = 256 + second, so a
                                        // second byte of 0x10 gives 272, covering 256 to 511.
                                        br.BaseStream.Position -= 1;
                                        byte[] bins = br.ReadBytes(2);

                                        int cs = bins[0] * 2 + bins[1] - 2;
                                        sub_item.char_size = sub_item.char_count = cs;
                                        sub_item.type = 3;
                                    }
                                    else
                                    {
                                        // Any other first byte is the length itself, taken as it
                                        // stands.
                                        sub_item.type = 1;
                                    }


                                    // Recorded after every length byte has been consumed, unlike
                                    // the multi-string path.
                                    sub_item.offset = (ushort)fs.Position;
                                    // Invalid string.
                                    if (sub_item.char_count == sub_item.char_size && sub_item.char_size == 0)
                                    {

                                       
                                        // Only reachable in the 0x80 form followed by a zero byte,
                                        // because the other forms give equal nonzero lengths.
                                        isvalid = false;
                                    }
                                    else if (sub_item.char_size > sub_item.char_count && sub_item.char_count == 0)
                                    {

                                 
                                        isvalid = false;
                                    }

                                    // Regular string
                                    if (sub_item.char_size == 0)
                                    {
                                 
                                        // A zero length consumes nothing and leaves an empty
                                        // string.
                                        sub_item.bdata = new byte[1];
                                        sub_item.sdata = "";
                                    }
                              
                                    else
                                    {
                                        sub_item.bdata = new byte[sub_item.char_size];

                                        // Same byte walk as the multi-string path: plain bytes
                                        // become ASCII, and a 0x0F byte switches to a UTF-16 run.
                                        for (int j = 0; j < sub_item.char_size && fs.Position < fs.Length; )
                                        {
                                            byte b = br.ReadByte();

                                            if (b == 0xF)
                                            {
                                                long pos = fs.Position;

                                                int index = j + 1;
                                                for (; index < sub_item.char_size && fs.Position < fs.Length; index++)
                                                {

                                                    // The break fires only when the string's final byte
                                                    // is 0xE0, so index stops at char_size-1; otherwise
                                                    // index reaches char_size.
                                                    if (br.ReadByte() == 0xE0 && index == sub_item.char_size - 1)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // Rewinds to just after the 0x0F so the run is
                                                // re-read as a block.
                                                fs.Position = pos;
                                                if (sub_item.char_size > index)
                                                {
                                                    // Reads index-j bytes, the run including its
                                                    // trailing 0xE0.
                                                    byte[] btemp = br.ReadBytes(index - j);

                                                    sub_item.bdata[j] = b;

                                                    for (int k = j + 1; k < btemp.Length - 1; k++)
                                                    {
                                                        sub_item.bdata[k] = btemp[k - j - 1];
                                                    }
                                                    // Pair swap for little-endian decoding; an odd last
                                                    // byte is left out of the decode below.
                                                    for (int k = 0; k < btemp.Length - 1; k += 2)
                                                    {
                                                        byte b1 = btemp[k];
                                                        btemp[k] = btemp[k + 1];
                                                        btemp[k + 1] = b1;
                                                    }
                                                    sub_item.charset = 1;
                                                    if (btemp.Length % 2 == 0)
                                                    {
                                                        sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                            btemp.Length);
                                                    }
                                                    else
                                                    {
                                                        sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                            btemp.Length - 1);
                                                    }

                                                    // Jumps past the run; continue bypasses the
                                                    // single-byte append.
                                                    j = index + 1;
                                                    continue;
                                                }
                                                else
                                                {

                                                    // In this branch index equals char_size, so
                                                    // index-j-1 reads the same remaining bytes as the
                                                    // multi-string path.
                                                    byte[] btemp = br.ReadBytes(index - j - 1);
                                                    sub_item.bdata[j] = b;
                                                    for (int k = j + 1; k < btemp.Length; k++)
                                                    {
                                                        sub_item.bdata[k] = btemp[k - j - 1];
                                                    }
                                                    for (int k = 0; k < btemp.Length - 1; k += 2)
                                                    {
                                                        byte b1 = btemp[k];
                                                        btemp[k] = btemp[k + 1];
                                                        btemp[k + 1] = b1;
                                                    }

                                                    sub_item.charset = 1;
                                                    if (btemp.Length % 2 == 0)
                                                    {

                              
                                                        sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                            btemp.Length);
                                                    }
                                                    else
                                                    {
                                                        sub_item.sdata += Encoding.Unicode.GetString(btemp, 0,
                                                            btemp.Length - 1);
                                                    }

                                                    j = index;
                                                    // The run ends the string, so the loop exits here.
                                                    break;
                                                }
                                            }
                                            // Plain byte path, appended as one ASCII character.
                                            sub_item.bdata[j] = b;
                                            sub_item.sdata += Encoding.ASCII.GetString(sub_item.bdata, j, 1);
                                            j++;
                                        }
                                    }

                                    // Result of the two rejection rules above; the item stays
                                    // valid either way.
                                    sub_item.valid = isvalid;


                                    item.valid = true;


                                    item.sub_item_list.Add(sub_item);
                                }
                            }

                            // No subitem.
                            if (item.sub_item_list.Count > 0)
                            {
                                // Any parsed sub-item makes the resource valid, even if every
                                // sub-item is itself marked invalid.
                                item.valid = true;
                            }
                            else
                            {
                                // Reached for uncompressed resources, which never gain sub-items.
                                item.valid = false;
                            }
                            // Every resource is added, valid or not, so mResList[i] lines up with
                            // mResIndexList[i] and sector_index.
                            mResList.Add(item);
                        }
                       
                        // Closing again in finally is harmless because closing an already closed
                        // FileStream has no further effect.
                        fs.Close();
                    }
                    catch (FileNotFoundException) { return -1; }
                }
                catch (FileNotFoundException) { return -1; }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            } while (false);

            // Reached only after every resource has been parsed.
            return 0;
        }
    }
}
