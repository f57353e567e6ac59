/*
 * Loads resource, .pyc and .class files into listView1 as one row per extracted string, and writes
 * edited strings back into the dataoffset byte list. ReadRSC lists the RSC reader's sub-items,
 * then U码扫描 appends strings found by a byte scan; ReadPYC scans .pyc or .class bytes instead. Each
 * reader fills parallel lists such as ddict.en, ddict.ch, DATA, OFFEL and LENGTH in the same order
 * as the rows. HexWriteTranslations, WritePYC and WriteClass read each row's offset and size
 * cells, rebuild the string and its length bytes inside dataoffset, and shift the positions of
 * later rows by the size change. savePYC runs WritePYC or WriteClass and writes dataoffset to the
 * chosen file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace SelbeVia
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 读取RSC信息
        /// </summary>
        /// <param name="filepath"></param>
        private void ReadRSC(string filepath)
        {

            // 清空资源行 runs first so the previous file's rows are gone and every parallel list
            // restarts at index 0 before any row is added.
            清空资源行();


            // The reader r is closed before it loads the new path. Its ResourceCount,
            // ResourceIndexList and ResourceList then drive the loop below.
            r.Close();
            r.LoadRSCResource(filepath);
            // FILEindex counts only the rows actually added. It supplies the 1-based number in the
            // first column and is passed on so the U码 rows continue the numbering.
            int FILEindex = 0;
            for (int i = 0; i < r.ResourceCount; i++)
            {
                string[] item = { i.ToString(), r.ResourceIndexList[i].offset.ToString(), "" };
                if (r.IsCompressResource(i))
                {
                    item[2] = "压缩";
                }
                else
                {
                    item[2] = "未压缩";
                }


                // Resource i is taken when it has items; otherwise item2 is null and this
                // resource adds no rows.
                RSC.RSC_RESOURCE_ITEM item2 = r.ResourceList.Find(delegate(RSC.RSC_RESOURCE_ITEM item3)
                {
                    return item3 == r.ResourceList[i] && item3.item_count > 0;
                });

                // A resource with no items adds nothing. In each other resource, only sub-items
                // that are valid and pass Shield use up a row number.
                if (item2 != null)
                {
                    for (int j = 0; j < item2.sub_item_list.Count; j++)
                    {
                        if (item2.sub_item_list[j].valid)
                        {
                            // The cells are, in order: the 1-based row number, the text with CR
                            // and LF shown as the two characters "\n", an empty translation cell,
                            // the offset in RSC.getHexString form, char_size, and an empty sixth
                            // cell. HexWriteTranslations later parses cells 2, 3 and 4 of each
                            // row.
                            string[] str = {
                                                (FILEindex + 1).ToString(),
                                                item2.sub_item_list[j].sdata.Replace("\n","\\n").Replace("\r","\\n") == null ? "" :  item2.sub_item_list[j].sdata.Replace("\n","\\n").Replace("\r","\\n"),
                                                "",
                                                RSC.getHexString( item2.sub_item_list[j].offset)  == null ? "" :  RSC.getHexString(item2.sub_item_list[j].offset),
                                                item2.sub_item_list[j].char_size.ToString(),
                                                ""
                                            };
                            // Shield is tested on the escaped text. A string it rejects adds
                            // nothing to any list, so the lists stay the same length as the list
                            // view.
                            if (!Shield(str[1]))
                            {
                                ListViewItem list = new ListViewItem(str);
                                // The item name stores the sub-item index j within its resource,
                                // not the row number.
                                list.Name = j.ToString();
                                listView1.Items.Add(list);


                                // ddict.en keeps the raw text with real line breaks, while DATA
                                // keeps the escaped form that the list view shows.
                                ddict.en.Add(item2.sub_item_list[j].sdata.ToString());
                                ddict.ch.Add("");
                                ddict.chleng.Add("");
                                DATA.Add(item2.sub_item_list[j].sdata.ToString().Replace("\n", "\\n").Replace("\r", "\\n"));
                                CH.Add("");

                                // OFFEL gets the offset as an int, while the list view cell holds
                                // the getHexString form of the same offset.
                                OFFEL.Add((int)item2.sub_item_list[j].offset);

                                // LENGTH gets char_count, whereas the list view's fifth cell shows
                                // char_size.
                                LENGTH.Add(item2.sub_item_list[j].char_count);
                                CHLENGTH.Add("");
                                // item2 is r.ResourceList[i], so item3 is the same sub-item as
                                // item2.sub_item_list[j].
                                RSC.RSC_RESOURCE_SUBITEM item3 = r.ResourceList[i].sub_item_list[j];

                                // Each type sets a CharTmpy tag and an istype code. Type 0 gives
                                // "含有效长度" with code 0. Types 1, 2 and 3 give "无有效长度" with codes 0,
                                // 80 and 81. HexWriteTranslations picks the length-prefix layout from these
                                // two values, so they must stay paired.
                                if (item3.type == 0)
                                {
                                    ddict.CharTmpy.Add("含有效长度");
                                    RSC.istype.Add(0);
                                }
                                else if (item3.type == 1)
                                {
                                    ddict.CharTmpy.Add("无有效长度");
                                    RSC.istype.Add(0);
                                }
                                else if (item3.type == 2)
                                {
                                    ddict.CharTmpy.Add("无有效长度");
                                    RSC.istype.Add(80);
                                }
                                else if (item3.type == 3)
                                {
                                    ddict.CharTmpy.Add("无有效长度");
                                    RSC.istype.Add(81);
                                }
                                 



                                FILEindex++;
                            }
                        }
                    }
                }
            }


            // U码扫描 must run after the resource rows exist, because it appends to the same lists.
            // It also fills DATA2, which offsetadd reads next, so these two calls cannot be
            // swapped.
            U码扫描(filepath, FILEindex);
            offsetadd();
        }

        /// <summary>
        /// 清空资源行：每个读取函数在填充列表前调用
        /// </summary>
        private void 清空资源行()
        {
            //数据清理
            ddict.en.Clear();
            // Every list cleared here is filled one entry per row by both scans below. Row i of
            // the list view, ddict.en/ch/chleng, DATA, CH, OFFEL, LENGTH, CHLENGTH and
            // ddict.CharTmpy must describe the same string, because HexWriteTranslations looks them all
            // up by the same row index.
            ddict.ch.Clear();
            ddict.chleng.Clear();
            DATA.Clear();
            CH.Clear();
            OFFEL.Clear();
            LENGTH.Clear();
            CHLENGTH.Clear();
            ddict.CharTmpy.Clear();

            // The list view is emptied together with the lists, so row index i keeps matching list
            // index i.
            listView1.Items.Clear();

            // dataoffset holds the editable copy of the file bytes. Clearing it stops the next
            // load from appending to the previous file's bytes.
            dataoffset.Clear();

            // RSC.istype is cleared so that its entries line up with ddict.CharTmpy again from the
            // first row.
            RSC.istype.Clear();
            exehh.addtepy.Clear();
        }

        /// <summary>
        /// Reads the whole file into DATA2 and dataoffset and lists its "U码" strings after the
        /// FILEindex rows already listed.
        /// </summary>
        private void U码扫描(string filepath, int FILEindex)
        {
            FileInfo readenrscdata = new FileInfo(filepath);
            // savename keeps only the file name. savePYC uses it to build the default name in its
            // save dialog.
            savename = readenrscdata.Name;
            // The stream is opened read-only, and the whole file is read with a single Read call
            // into enrscdata.
            FileStream enrscdatafs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            enrscdata = new byte[readenrscdata.Length];
            enrscdatafs.Read(enrscdata, 0, enrscdata.Length);


            // DATA2 is a second copy that offsetadd reads for the index table. dataoffset receives
            // the same bytes as the list that the writers edit and savePYC saves.
            DATA2 = new byte[readenrscdata.Length];
            for (int i = 0; i < readenrscdata.Length; i++)
            {
                DATA2[i] = enrscdata[i];
                dataoffset.Add(enrscdata[i]);
            }


            string datastr = "";
            for (int i = 0; i < enrscdatafs.Length; i++)
            {
                // The scan stops 1024 bytes before the end of the file, so strings in the last
                // 1024 bytes are never listed.
                if (i > enrscdatafs.Length - 1024)
                {
                    break;
                }
                // A candidate is a byte of value 171. The byte before it is taken as a count of
                // UTF-16 code units, and the two bytes after it, read as a little-endian Int16,
                // must not be zero.
                if (enrscdata[i] == 171)
                {
                    byte[] str2 = new byte[] { enrscdata[i + 1], enrscdata[i + 2] };
                    Int16 str3 = BitConverter.ToInt16(str2, 0);
                    if (enrscdata[i - 1] != 0 && str3 != 0)
                    {
                        // Count times two bytes are copied, starting right after the marker.
                        // Example: bytes 03 AB 41 00 42 00 43 00, with AB at i, give a count of 3,
                        // six bytes from i+1, and a three-character string.
                        byte[] str4 = new byte[enrscdata[i - 1] * 2];
                        for (int j = 0; j < str4.Length; j++)
                        {
                            str4[j] = enrscdata[i + j + 1];
                        }
                        string str5 = Encoding.Unicode.GetString(str4);



                        /*
                         * 读取了绿资文件信息进行转换
                         */

                        datastr = str5;


                        if (i + 1 == 4799)
                        {
                            Console.WriteLine();
                        }

                        // Empty strings and strings that Shield rejects are not listed. After any
                        // candidate the scan still moves on one byte at a time, so a 171 byte
                        // inside the text can start another candidate.
                        if (datastr.Length != 0 && Shield(datastr) == false)
                        {
                            ddict.en.Add(datastr);
                            ddict.ch.Add("");
                            ddict.chleng.Add("");
                            DATA.Add(datastr.Replace("\n", "\\n").Replace("\r", "\\n"));
                            CH.Add("");

                            // OFFEL holds the offset of the first text byte (i+1) and LENGTH holds
                            // the byte count. The list view shows the character count instead, and
                            // HexWriteTranslations doubles that back to bytes for "U码" rows.
                            OFFEL.Add((i + 1));
                            LENGTH.Add((str4.Length));
                            CHLENGTH.Add("");
                            // The "U码" tag makes HexWriteTranslations rewrite this string in place at a
                            // fixed width, with no length prefix.
                            ddict.CharTmpy.Add("U码");
                            // FILEindex is incremented before the row is built, so the first U码
                            // row after n resource rows is shown as n+1.
                            FILEindex++;

                            // The offset cell holds i+1 in decimal and the length cell holds the
                            // character count. HexWriteTranslations parses both with int.Parse.
                            ListViewItem list = new ListViewItem(new string[] {
                                                FILEindex.ToString() //序号（已加 1）
                                                , datastr.Replace("\n", "\\n").Replace("\r", "\\n") == null ? "" :  datastr.Replace("\n", "\\n").Replace("\r", "\\n") // 内容
                                                ,  "" //汉化内容
                                                ,(i + 1).ToString()  // 偏移
                                                ,(datastr.Length).ToString() //长度
                                                , ""
                                                                             
                                });
                            listView1.Items.Add(list);
                            datastr = "";
                        }
                    }
                }
            }
            // The stream is closed only after the scan, which reads enrscdatafs.Length in its loop
            // bounds.
            enrscdatafs.Close();
        }



        /// <summary>
        /// 最后两位数作为102偏移来去除资源内容信息
        /// </summary>
        private void offsetadd()
        {
            try
            {
                // cd is the little-endian UInt16 in the file's last two bytes, used as the start
                // of a table that runs to the end of the file. Example: a 1000-byte file ending in
                // E0 03 gives cd 992, so the table is bytes 992 to 999, filling offys[0], [2], [4]
                // and [6], and offys[6] is 992 itself.
                int cd = BitConverter.ToUInt16(DATA2, DATA2.Length - 2);
                // If cd is larger than the file length, the array size is negative and the
                // exception goes to the catch. A file shorter than two bytes also throws in
                // ToUInt16.
                offset = new byte[DATA2.Length - cd];
                for (int j = 0; j < offset.Length; j++)
                {
                    offset[j] = DATA2[cd + j];
                }
                // offys is as long as the table in bytes, but only even slots get a value, one
                // UInt16 per two bytes. Odd slots stay 0. The shifting code in HexWriteTranslations also
                // steps by 2.
                offys = new int[offset.Length];
                for (int z = 0; z < offset.Length; z += 2)
                {
                    offys[z] = BitConverter.ToUInt16(offset, z);
                }
            }
            catch (Exception)
            {
                // A failure only shows this message. ReadRSC still keeps the rows already listed,
                // and offset and offys are not reassigned when the error happens before their
                // allocation.
                MessageBox.Show("此汉化资源索引出错！\n请把此资源发送给作者\ntranslator@mail.example", "错误提示：",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }


        /// <param name="HexNum">要写入的资源索引数量</param>
        private void HexWriteTranslations(int HexNum)
        {
            // All four arrays are sized by HexNum and indexed by row, so HexNum must not exceed
            // the list view's row count or the counts of ddict.CharTmpy and, for "无有效长度" rows,
            // RSC.istype.
            string[] tmpch = new string[HexNum];
            int[] tmpbig = new int[HexNum];
            int[] strlength = new int[HexNum];
            int[] setoffsetplace = new int[HexNum];
            for (int i = 0; i < HexNum; i++)
            {
                // Translations of 255 or more characters are cut to their first 255, so the UTF-16
                // text is at most 510 bytes before newline conversion.
                if (listView1.Items[i].SubItems[2].Text.Length >= 255)
                {
                    tmpch[i] = listView1.Items[i].SubItems[2].Text.Substring(0, 255);

                }
                else
                {
                    tmpch[i] = listView1.Items[i].SubItems[2].Text;
                }
                // tmpbig is the old size from cell 4 and setoffsetplace the position from cell 3,
                // both parsed as decimal. Every row is parsed before any byte changes, so a bad
                // cell throws with dataoffset untouched.
                tmpbig[i] = int.Parse(listView1.Items[i].SubItems[4].Text);
                strlength[i] = tmpch[i].Length;
                setoffsetplace[i] = int.Parse(listView1.Items[i].SubItems[3].Text);
            }

            // Rows are processed in list order, and each row that changes size moves the stored
            // positions of every row after it. dataoffset is therefore edited front to back, using
            // positions that already include earlier inserts and removals.
            for (int i = 0; i < HexNum; i++)
            {
                // Rows with an empty translation are left as they are and move no offsets.
                if (strlength[i] > 0)
                {
                    #region 读取写入

                    /*
                     * 读取并写入
                     * 说明：这里方法存在包含多资源信息 导致 出现偏移出错 或者
                     * 无效文件头 范例 绿资第17个文件包含续字节等
                     * **/
                    // 长度包含属性格式

                    if (ddict.CharTmpy[i].ToString() == "含有效长度")
                    {
                        // The two header bytes before the position are removed together with the
                        // old tmpbig-byte block. The block is rebuilt below as character count,
                        // block size, 0x0F, text, 0xE0.
                        dataoffset.RemoveRange(setoffsetplace[i] - 2, tmpbig[i] + 2);
                        byte[] tmpch2 = Encoding.Unicode.GetBytes(tmpch[i]);
                        List<byte> hexbyte = new List<byte>();
                        int int7 = tmpch2.Length;
                        // This loop turns the typed two-character sequence "\n" back into a real
                        // newline. In UTF-16LE, "\" and "n" are 5C 00 6E 00, so the code checks
                        // the four bytes from an even byte x and writes 0A 00 in their place.
                        // x += 3, plus the loop step, skips all four bytes. For example, "a\n"
                        // gives 61 00 5C 00 6E 00 and ends up as 61 00 0A 00. Text shorter than 2
                        // bytes produces no bytes.
                        for (int x = 0; x < int7; x++)
                        {
                            if (int7 < 2)
                            {

                            }
                            else
                            {
                                try
                                {
                                    if (x + 2 == int7)
                                    {
                                        hexbyte.Add(tmpch2[x]);
                                        hexbyte.Add(tmpch2[x + 1]);
                                        break;
                                    }
                                    else
                                    {
                                        if (x % 2 == 0 && tmpch2[x] == 92 && tmpch2[x + 1] == 0 && tmpch2[x + 2] == 110 && tmpch2[x + 3] == 0)
                                        {
                                            hexbyte.Add(10);
                                            hexbyte.Add(0);
                                            x += 3;
                                        }
                                        else
                                        {
                                            hexbyte.Add(tmpch2[x]);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }
                        }
                        hex = new byte[hexbyte.Count];
                        for (int HXno = 0; HXno < hexbyte.Count; HXno++)
                        {
                            hex[HXno] = hexbyte[HXno];
                        }
                        // Example: a 3-character translation with no "\n" is 6 bytes, so the
                        // header becomes 3 and 8. The rebuilt block of 0x0F, 6 text bytes and 0xE0
                        // is the 8 bytes stored at position-1.
                        dataoffset.Insert(setoffsetplace[i] - 2, hexbyte.Count / 2);
                        dataoffset.Insert(setoffsetplace[i] - 1, hexbyte.Count + 2);
                        dataoffset.Insert(setoffsetplace[i], 0x0f);

                        // Swapping each byte pair puts the UTF-16LE bytes into big-endian order
                        // before they are written after the 0x0F byte. Example: 41 00 becomes 00
                        // 41.
                        for (int z = 0; z < hex.Length - 1; z += 2)
                        {
                            byte dx = hex[z];
                            hex[z] = hex[z + 1];
                            hex[z + 1] = dx;

                        }
                        //添加汉化文本十六进制到偏移
                        for (int x = 0; x < hex.Length; x++)
                        {
                            dataoffset.Insert(setoffsetplace[i] + 1 + x, hex[x]);
                        }

                        // The 0xE0 byte closes the block right after the text, at
                        // position+1+hex.Length.
                        dataoffset.Insert(setoffsetplace[i] + 1 + hex.Length, 0xE0);

                        // The block grows when the new size hexbyte.Count+2 exceeds tmpbig.
                        // Example: tmpbig 8 and a new 10-byte text give c1 = 4, so every later
                        // row's position rises by 4.
                        if (tmpbig[i] < hexbyte.Count + 2)
                        {
                            int c1 = hexbyte.Count + 2 - tmpbig[i];
                            int wz = setoffsetplace[i];
                            for (int x = i; x < setoffsetplace.Length; x++)
                            {
                                setoffsetplace[x] += c1;
                            }
                            if (tmpbig[i] != hexbyte.Count + 2)
                            {
                                int cc = 0;
                                // wz is this row's position before the shift. The search finds the
                                // first offys slot whose value is at least wz; odd slots hold 0,
                                // so only even slots match while wz is positive. If none match, cc
                                // stays 0.
                                for (int x = 0; x < offys.Length; x++)
                                {
                                    if (wz <= offys[x])
                                    {
                                        cc = x;
                                        break;
                                    }
                                }
                                // From cc on, every even slot of offys is moved by c1, so table
                                // entries at or after this string follow it. offset.Length equals
                                // offys.Length, so the bound covers the whole table.
                                for (int x = cc; x < offset.Length; x += 2)
                                {
                                    offys[x] += c1;
                                }
                            }
                        }
                        else if (tmpbig[i] > hexbyte.Count + 2)
                        {
                            // Shrinking mirrors growing, with c1 subtracted instead of added.
                            // Example: tmpbig 12 and a new 6-byte text give c1 = 4. When the sizes
                            // are equal, neither branch runs and nothing moves.
                            int c1 = tmpbig[i] - (hexbyte.Count + 2);
                            int wz = setoffsetplace[i];
                            for (int x = i; x < setoffsetplace.Length; x++)
                            {
                                setoffsetplace[x] -= c1;
                            }
                            if (tmpbig[i] != hexbyte.Count + 2)
                            {
                                int cc = 0;
                                for (int x = 0; x < offys.Length; x++)
                                {
                                    if (wz <= offys[x])
                                    {
                                        cc = x;
                                        break;
                                    }
                                }
                                for (int x = cc; x < offset.Length; x += 2)
                                {
                                    offys[x] -= c1;
                                }
                            }
                        }

                    }
                    #endregion

                    #region 读取写入

                    /*
                     * 读取并写入
                     * 说明：这里方法存在包含多资源信息 导致 出现偏移出错 或者
                     * 无效文件头 范例 绿资第17个文件包含续字节等
                     * **/
                    else if (ddict.CharTmpy[i].ToString() == "无有效长度")
                    {

                        // The encoding and "\n" conversion are the same as above, but nothing is
                        // removed until the layout for RSC.istype[i] is known.
                        byte[] tmpch2 = Encoding.Unicode.GetBytes(tmpch[i]);
                        List<byte> hexbyte = new List<byte>();
                        int int7 = tmpch2.Length;
                        for (int x = 0; x < int7; x++)
                        {
                            if (int7 < 2)
                            {

                            }
                            else
                            {
                                try
                                {
                                    if (x + 2 == int7)
                                    {
                                        hexbyte.Add(tmpch2[x]);
                                        hexbyte.Add(tmpch2[x + 1]);
                                        break;
                                    }
                                    else
                                    {
                                        if (x % 2 == 0 && tmpch2[x] == 92 && tmpch2[x + 1] == 0 && tmpch2[x + 2] == 110 && tmpch2[x + 3] == 0)
                                        {
                                            hexbyte.Add(10);
                                            hexbyte.Add(0);
                                            x += 3;
                                        }
                                        else
                                        {
                                            hexbyte.Add(tmpch2[x]);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }
                        }
                        hex = new byte[hexbyte.Count];
                        for (int HXno = 0; HXno < hexbyte.Count; HXno++)
                        {
                            hex[HXno] = hexbyte[HXno];
                        }

                        // Text of 512 bytes or more is skipped, with no change to dataoffset or to
                        // any position. The 255-character cap keeps text at no more than 510
                        // bytes.
                        if (hex.Length + 1 >= 0 && hex.Length + 1 <= 512)//判定长度
                        {
                            if (RSC.istype[i] == 0)
                            {
                                // For codes 0 and 80, one size byte before the position is removed
                                // with the old block. The byte at position-2 is kept.
                                dataoffset.RemoveRange(setoffsetplace[i] - 1, tmpbig[i] + 1);
                            }
                            else if (RSC.istype[i] == 80)
                            {
                                dataoffset.RemoveRange(setoffsetplace[i] - 1, tmpbig[i] + 1);
                            }
                            else if (RSC.istype[i] == 81)
                            {
                                // For code 81, text of 254 to 512 bytes (a size of 256 or more with
                                // 0x0f and 0xE0) keeps the 0x81 byte and gets a one-byte prefix, and
                                // shorter text gets a two-byte prefix. The matching old span is
                                // removed so it can be rebuilt below.
                                if (hex.Length >= 254 && hex.Length <= 512)
                                {
                                    dataoffset.RemoveRange(setoffsetplace[i] - 1, tmpbig[i] + 1);
                                }
                                else if (hex.Length + 1 >= 0 && hex.Length + 1 <= 254)
                                {
                                    dataoffset.RemoveRange(setoffsetplace[i] - 2, tmpbig[i] + 2);
                                }
                            }


                            // For codes 0 and 80, a single size byte, hexbyte.Count+2, is written
                            // back at position-1.
                            if (RSC.istype[i] == 0)
                            {
                                dataoffset.Insert(setoffsetplace[i] - 1, hexbyte.Count + 2);
                            }
                            else if (RSC.istype[i] == 80)
                            {
                                dataoffset.Insert(setoffsetplace[i] - 1, hexbyte.Count + 2);
                            }
                            else if (RSC.istype[i] == 81)
                            {
                                if (hex.Length >= 254 && hex.Length <= 512)
                                {
                                    // Long code 81 text stores only the size minus 256 after the
                                    // kept byte at position-2. Example: 300 text bytes give a size
                                    // of 302, and 46 is written.
                                    dataoffset.Insert(setoffsetplace[i] - 1, hexbyte.Count - 256 + 2);
                                }
                                else if (hex.Length + 1 >= 0 && hex.Length + 1 <= 254)
                                {
                                    // For shorter code 81 text, the byte at position-2 becomes
                                    // 0x80, followed by the size byte. Such strings are rewritten
                                    // in the one-size-byte form.
                                    dataoffset.Insert(setoffsetplace[i] - 2, 0x80);
                                    dataoffset.Insert(setoffsetplace[i] - 1, hexbyte.Count + 2);
                                }
                            }
                            // From here on, the layout matches the "含有效长度" block: 0x0F, the
                            // byte-swapped text, then 0xE0.
                            dataoffset.Insert(setoffsetplace[i], 0x0f);

                            for (int z = 0; z < hex.Length - 1; z += 2)
                            {
                                byte dx = hex[z];
                                hex[z] = hex[z + 1];
                                hex[z + 1] = dx;

                            }
                            //添加汉化文本十六进制到偏移
                            for (int x = 0; x < hex.Length; x++)
                            {
                                dataoffset.Insert(setoffsetplace[i] + 1 + x, hex[x]);
                            }

                            dataoffset.Insert(setoffsetplace[i] + 1 + hex.Length, 0xE0);

                            // Positions and offys are moved exactly as in the "含有效长度" branch,
                            // using wz, the position before the shift.
                            if (tmpbig[i] < hexbyte.Count + 2)
                            {
                                int c1 = hexbyte.Count + 2 - tmpbig[i];
                                int wz = setoffsetplace[i];
                                for (int x = i; x < setoffsetplace.Length; x++)
                                {
                                    setoffsetplace[x] += c1;
                                }
                                if (tmpbig[i] != hexbyte.Count + 2)
                                {
                                    int cc = 0;
                                    for (int x = 0; x < offys.Length; x++)
                                    {
                                        if (wz <= offys[x])
                                        {
                                            cc = x;
                                            break;
                                        }
                                    }
                                    for (int x = cc; x < offset.Length; x += 2)
                                    {
                                        offys[x] += c1;
                                    }
                                }
                            }
                            else if (tmpbig[i] > hexbyte.Count + 2)
                            {
                                // hex.Length equals hexbyte.Count here, so the shrink amount
                                // matches the one in the other branch.
                                int c1 = tmpbig[i] - (hex.Length + 2);
                                int wz = setoffsetplace[i];
                                for (int x = i; x < setoffsetplace.Length; x++)
                                {
                                    setoffsetplace[x] -= c1;
                                }
                                if (tmpbig[i] != hexbyte.Count + 2)
                                {
                                    int cc = 0;
                                    for (int x = 0; x < offys.Length; x++)
                                    {
                                        if (wz <= offys[x])
                                        {
                                            cc = x;
                                            break;
                                        }
                                    }
                                    for (int x = cc; x < offset.Length; x += 2)
                                    {
                                        offys[x] -= c1;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 读取写入

                    /*
                     * 读取并写入
                     * 说明：这里方法存在包含多资源信息 导致 出现偏移出错 或者
                     * 无效文件头 范例 绿资第17个文件包含续字节等
                     * **/
                    // 长度包含属性格式

                    else if (ddict.CharTmpy[i].ToString() == "U码")
                    {
                        if (strlength[i] != 0)
                        {
                            // U码 text stays little-endian, with no byte swap, no 0x0F or 0xE0, and
                            // no size byte. Such rows never move setoffsetplace or offys, because
                            // their width is kept.
                            byte[] tmpch2 = Encoding.Unicode.GetBytes(tmpch[i]);
                            List<byte> hexbyte = new List<byte>();
                            int int7 = tmpch2.Length;
                            for (int x = 0; x < int7; x++)
                            {
                                if (int7 < 2)
                                {

                                }
                                else
                                {
                                    try
                                    {
                                        if (x + 2 == int7)
                                        {
                                            hexbyte.Add(tmpch2[x]);
                                            hexbyte.Add(tmpch2[x + 1]);
                                            break;

                                        }
                                        else
                                        {
                                            if (x % 2 == 0 && tmpch2[x] == 92 && tmpch2[x + 1] == 0 && tmpch2[x + 2] == 110 && tmpch2[x + 3] == 0)
                                            {
                                                hexbyte.Add(10);
                                                hexbyte.Add(0);
                                                x += 3;
                                            }
                                            else
                                            {
                                                hexbyte.Add(tmpch2[x]);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        throw;
                                    }
                                }
                            }
                            hex = new byte[hexbyte.Count];
                            for (int HXno = 0; HXno < hexbyte.Count; HXno++)
                            {
                                hex[HXno] = hexbyte[HXno];
                            }

                            // U码 rows show the character count in cell 4, so tmpbig*2 bytes of old
                            // text are removed at the position.
                            dataoffset.RemoveRange(setoffsetplace[i], tmpbig[i] * 2);

                            // Longer text is cut to the old width. Example: an old width of 6
                            // bytes and an 8-byte translation write only the first 6 bytes.
                            if (tmpbig[i] * 2 < hex.Length)
                            {
                                for (int x = 0; x < tmpbig[i] * 2; x++)
                                {
                                    dataoffset.Insert(setoffsetplace[i] + x, hex[x]);

                                }
                            }
                            else if (tmpbig[i] * 2 > hex.Length)
                            {
                                // Shorter text is padded with 0xFF up to the old width. Example: a
                                // width of 6 bytes and 4 new bytes add two 0xFF bytes.
                                for (int x = 0; x < hex.Length; x++)
                                {
                                    dataoffset.Insert(setoffsetplace[i] + x, hex[x]);

                                }
                                for (int x = 0; x < tmpbig[i] * 2 - hex.Length; x++)
                                {
                                    dataoffset.Insert(setoffsetplace[i] + hex.Length + x, 0xff);

                                }
                            }
                            else if (tmpbig[i] * 2 == hex.Length)
                            {
                                for (int x = 0; x < hex.Length; x++)
                                {
                                    dataoffset.Insert(setoffsetplace[i] + x, hex[x]);

                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }


        /// <summary>
        /// 读取PYC信息
        /// </summary>
        /// <param name="pycfilepath"></param>
        private void ReadPYC(string pycfilepath)
        {
            // These resets differ from 清空资源行: BH and the PYCHH lists are cleared here, while
            // ddict.CharTmpy and RSC.istype are left as they are.
            listView1.Items.Clear();
            BH.Clear();
            DATA.Clear();
            CH.Clear();
            OFFEL.Clear();
            LENGTH.Clear();
            CHLENGTH.Clear();
            dataoffset.Clear();
            ddict.ch.Clear();
            ddict.en.Clear();
            ddict.chleng.Clear();

            PYCHH.enformtoform.Clear();
            PYCHH.enjh.Clear();
            PYCHH.PYC屏蔽系统单词.Clear();


            FileInfo pycfilein = new FileInfo(pycfilepath);
            // savename supplies the default file name in savePYC's save dialog.
            savename = pycfilein.Name;
            FileStream pycfile = new FileStream(pycfilepath, FileMode.Open);


            // pycdata, DATA2 and dataoffset all end up holding the file's bytes. dataoffset is the
            // list that WritePYC and WriteClass edit.
            byte[] pycdata = new byte[pycfilein.Length];
            DATA2 = new byte[pycfilein.Length];
            for (int i = 0; i < pycfilein.Length; i++)
            {
                pycfile.Read(pycdata, 0, pycdata.Length);
                DATA2[i] = pycdata[i];
                dataoffset.Add(pycdata[i]);
            }
            pycfile.Close();
            // Only a ".pyc" extension, in any case, takes this scan. ".class" is handled below,
            // and any other extension lists nothing.
            if (pycfilein.Extension.ToLower() == ".pyc")//如果是pyc
            {
                string datastr = "";
                for (int i = 0; i < pycfilein.Length; i++)
                {
                    if ((pycdata[i] == 0x75 || pycdata[i] == 0x73) && i + 4 < pycdata.Length)
                    {
                        byte[] tmpidintstr = new byte[] { pycdata[i + 1], pycdata[i + 2] };
                        Int16 tmpidint = BitConverter.ToInt16(tmpidintstr, 0);

                        // Only lengths of 1 to 255 are accepted: the byte after the marker must be
                        // non-zero, the next three zero, and the text must fit in the file.
                        // Example: 75 05 00 00 00 followed by five bytes gives a 5-byte string at
                        // i+5.
                        if (pycdata[i + 1] != 0 && pycdata[i + 2] == 0 && pycdata[i + 3] == 0 && pycdata[i + 4] == 0 && i + 5 + pycdata[i + 1] <= pycdata.Length)
                        {
                            byte[] tmpbdata = new byte[pycdata[i + 1]];
                            for (int j = 0; j < tmpbdata.Length; j++)
                            {
                                tmpbdata[j] = pycdata[i + j + 5];
                            }
                            // tmpidint reads bytes i+1 and i+2 as little-endian. With i+2 zero,
                            // this equals the length byte, so every string that got here passes.
                            if (tmpidint == tmpbdata.Length)
                            {

                                string tmpstr2 = Encoding.UTF8.GetString(tmpbdata);

                                /*
                                 * 读取了绿资文件信息进行转换
                                 */
                                datastr = tmpstr2;
                                // A string is kept only if IsChina returns true for it, it is
                                // longer than SetPYC.PYCNum characters, and Shield does not reject
                                // it. The scan then continues byte by byte, even inside the
                                // string.
                                bool ys = IsChina(tmpstr2);
                                if (ys == true && datastr.Length != 0 && datastr.Length> SetPYC.PYCNum && Shield(datastr) == false)
                                {
                                    ddict.en.Add(datastr);
                                    ddict.ch.Add("");
                                    ddict.chleng.Add("");
                                    DATA.Add((datastr.Replace("\n", "\\n")).Replace("\r", "\\n"));
                                    CH.Add("");
                                    // OFFEL stores i+5, the first text byte, which WritePYC treats
                                    // as the position right after the four length bytes.
                                    OFFEL.Add((i +5));
                                    LENGTH.Add((tmpbdata.Length));
                                    CHLENGTH.Add("");
                                    PYCHH.enjh.Add(datastr);
                                    datastr = "";
                                }
                            }
                        }
                    }
                }

                int FILEindex = 0;
                // An entry of PYCHH.enjh becomes a row only if it is not in PYCHH.PYC屏蔽系统单词. Its
                // offset and length come from OFFEL[i] and LENGTH[i], which were filled in step
                // with enjh.
                for (int i = 0; i < PYCHH.enjh.Count; i++)
                {
                    bool boolfilepy = false;
                    for (int j = 0; j < PYCHH.PYC屏蔽系统单词.Count; j++)
                    {
                        if (PYCHH.enjh[i].ToString() == PYCHH.PYC屏蔽系统单词[j].ToString())
                        {
                            boolfilepy = true;
                            break;
                        }
                    }
                    if (boolfilepy == false)
                    {
                        // Row numbers count only listed entries. Unlike U码 rows, the length cell
                        // shows bytes, and only LF is escaped in the text cell.
                        ListViewItem list = new ListViewItem(new string[] {
                                                (FILEindex + 1).ToString() //序号+1
                                                , (PYCHH.enjh[i].ToString()).Replace("\n","\\n") == null ? "" : (PYCHH.enjh[i].ToString()).Replace("\n","\\n") // 内容
                                                ,  "" //汉化内容
                                                ,(OFFEL[i]).ToString()  // 偏移
                                                ,(LENGTH[i]).ToString() //长度
                                                , ""

                                });
                        listView1.Items.Add(list);

                        // enformtoform collects the listed texts in the same order as the rows.
                        PYCHH.enformtoform.Add(PYCHH.enjh[i].ToString());

                        FILEindex++;
                    }
                }
                pycfile.Close();
            }


            if (pycfilein.Extension.ToLower() == ".class")//如果是class
            {
                string datastr = "";
                for (int i = 0; i < pycfilein.Length; i++)
                {
                    // Each zero byte is a candidate high byte of a two-byte big-endian length. The
                    // byte after it is the low byte, and the text follows.
                    if (pycdata[i] == 0x00)
                    {
                        // The scan ends once fewer than 256 bytes remain from i, so strings near
                        // the end of the file are not listed.
                        if (i + 256 > pycdata.Length)
                        {
                            break;
                        }

                        // A candidate needs a non-zero length byte and a byte equal to 1 right
                        // after the text. Example: 00 03 61 62 63 01 at i gives a 3-byte text at
                        // i+2.
                        if (pycdata[i + 1] != 0 && pycdata[pycdata[i + 1] + 2 + i] == 1)
                        {
                            byte[] tmpbdata = new byte[pycdata[i + 1]];
                            for (int j = 0; j < tmpbdata.Length; j++)
                            {
                                tmpbdata[j] = pycdata[i + j + 2];
                            }


                            string tmpstr2 = Encoding.UTF8.GetString(tmpbdata);

                            /*
                             * 读取了绿资文件信息进行转换
                             */

                            datastr = tmpstr2;



                            // Only the length test applies here. IsChina and Shield are not
                            // checked for .class strings.
                            if (datastr.Length != 0 && datastr.Length > SetPYC.PYCNum)
                            {
                                ddict.en.Add(datastr);
                                ddict.ch.Add("");
                                ddict.chleng.Add("");
                                DATA.Add((datastr.Replace("\n", "\\n")).Replace("\r", "\\n"));
                                CH.Add("");
                                // OFFEL stores i+1, the low length byte, not the first text byte.
                                // WriteClass rewrites from that byte.
                                OFFEL.Add((i + 0x01));
                                LENGTH.Add((tmpbdata.Length));
                                CHLENGTH.Add("");
                                PYCHH.enjh.Add(datastr);
                                datastr = "";
                            }
                            // After any candidate that passed the check, i moves past the text,
                            // and the loop's increment also skips the 1 byte. In the example
                            // above, the scan resumes at i+6.
                            i += tmpbdata.Length + 2;

                        }
                    }
                }

                // Rows are listed exactly as for .pyc files, filtered by PYCHH.PYC屏蔽系统单词.
                int FILEindex = 0;
                for (int i = 0; i < PYCHH.enjh.Count; i++)
                {
                    bool boolfilepy = false;
                    for (int j = 0; j < PYCHH.PYC屏蔽系统单词.Count; j++)
                    {
                        if (PYCHH.enjh[i].ToString() == PYCHH.PYC屏蔽系统单词[j].ToString())
                        {
                            boolfilepy = true;
                            break;
                        }
                    }
                    if (boolfilepy == false)
                    {
                        ListViewItem list = new ListViewItem(new string[] {
                                                (FILEindex + 1).ToString() //序号+1
                                                , (PYCHH.enjh[i].ToString()).Replace("\n","\\n") == null ? "" : (PYCHH.enjh[i].ToString()).Replace("\n","\\n") // 内容
                                                ,  "" //汉化内容
                                                ,(OFFEL[i]).ToString()  // 偏移
                                                ,(LENGTH[i]).ToString() //长度
                                                , ""

                                });
                        listView1.Items.Add(list);

                        PYCHH.enformtoform.Add(PYCHH.enjh[i].ToString());

                        FILEindex++;
                    }
                }





                pycfile.Close();
            }
        }



        private void WritePYC(int HexNum)
        {
            // As in HexWriteTranslations, every cell is parsed before any byte changes. The new
            // text comes from ddict.ch[i], not the list view, and an empty or zero cell 5 skips
            // the row.
            string[] tmpch = new string[HexNum];
            int[] tmpbig = new int[HexNum];
            int[] strlength = new int[HexNum];
            int[] setoffsetplace = new int[HexNum];
            for (int i = 0; i < HexNum; i++)
            {
                tmpch[i] = ddict.ch[i].ToString();
                tmpbig[i] = int.Parse(listView1.Items[i].SubItems[4].Text);
                if (listView1.Items[i].SubItems[5].Text != "")
                {
                    strlength[i] = int.Parse(listView1.Items[i].SubItems[5].Text);
                }
                else
                {
                    strlength[i] = 0;
                }

                setoffsetplace[i] = int.Parse(listView1.Items[i].SubItems[3].Text);
            }

            for (int i = 0; i < HexNum; i++)
            {
                if (strlength[i] != 0)
                {
                    byte[] tmpch2 = new byte[strlength[i]];
                    // The new text is encoded as UTF-8. The last byte is copied unchanged, so the
                    // check at x+1 never reads past the end.
                    tmpch2 = Encoding.UTF8.GetBytes(tmpch[i]);
                    List<byte> hexbyte = new List<byte>();
                    // A translation of a single UTF-8 byte leaves hexbyte empty, and the
                    // hex.Length check below then skips the row.
                    int int7 = tmpch2.Length;
                    for (int x = 0; x < int7; x++)
                    {
                        if (int7 < 2)
                        {

                        }
                        else
                        {
                            try
                            {
                                if (x + 1 == int7)
                                {
                                    hexbyte.Add(tmpch2[x]);
                                    break;

                                }
                                else
                                {
                                    // In UTF-8 the typed "\n" is the two bytes 5C 6E.
                                    if (tmpch2[x] == 92 && tmpch2[x + 1] == 110)
                                    {
                                        // ASCII bytes never occur inside a multi-byte UTF-8
                                        // sequence, so no alignment test is needed, unlike in the
                                        // UTF-16 loops. Example: 41 5C 6E becomes 41 0A.
                                        hexbyte.Add(10);
                                        x += 1;
                                    }
                                    else
                                    {
                                        hexbyte.Add(tmpch2[x]);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                    }
                    hex = new byte[hexbyte.Count];
                    for (int HXno = 0; HXno < hexbyte.Count; HXno++)
                    {
                        hex[HXno] = hexbyte[HXno];
                    }
                    // Results shorter than two bytes are not written and move no positions.
                    if (hex.Length >= 2)
                    {
                        if (hex.Length <= 255)
                        {
                            // The four length bytes before the position are removed with the old
                            // text and rebuilt. Text of up to 255 bytes gets its length in the
                            // first byte and three zero bytes; for example, 20 bytes become 14 00
                            // 00 00.
                            dataoffset.RemoveRange(setoffsetplace[i] - 4, tmpbig[i] + 4);
                            dataoffset.Insert(setoffsetplace[i] - 4, hex.Length);
                            dataoffset.Insert(setoffsetplace[i] - 3, 0x00);
                            dataoffset.Insert(setoffsetplace[i] - 2, 0x00);
                            dataoffset.Insert(setoffsetplace[i] - 1, 0x00);
                        }
                        else
                        {

                            // Longer text splits the hexadecimal form of its length. Example: 300
                            // is "12c", giving 1 as je1 and 0x2C = 44 as je2, so the bytes written
                            // are 2C 01 00 00.
                            string togetherstr = Convert.ToString(hex.Length, 16);
                            int je1 = int.Parse(togetherstr.Substring(0, 1));
                            int je2 = Convert.ToInt32(togetherstr.Substring(1, 2), 16);
                            dataoffset.RemoveRange(setoffsetplace[i] - 4, tmpbig[i] + 4);
                            dataoffset.Insert(setoffsetplace[i] - 4, je2);
                            dataoffset.Insert(setoffsetplace[i] - 3, je1);
                            dataoffset.Insert(setoffsetplace[i] - 2, 0x00);
                            dataoffset.Insert(setoffsetplace[i] - 1, 0x00);
                        }
                        //添加汉化文本十六进制到偏移
                        for (int x = 0; x < hex.Length; x++)
                        {
                            // The text starts right at the old position, so that position stays
                            // valid; only later rows shift.
                            dataoffset.Insert(setoffsetplace[i] + x, hex[x]);
                        }

                        // Later rows shift by the size change. Example: old 20 bytes and new 26
                        // move them up by 6. offys is not used for these files.
                        if (tmpbig[i] < hex.Length)
                        {
                            int c1 = hex.Length - tmpbig[i];
                            for (int x = i; x < setoffsetplace.Length; x++)
                            {
                                setoffsetplace[x] += c1;
                            }

                        }
                        else if (tmpbig[i] > hex.Length)
                        {
                            int c1 = tmpbig[i] - hex.Length;

                            for (int x = i; x < setoffsetplace.Length; x++)
                            {
                                setoffsetplace[x] -= c1;
                            }
                        }
                    }
                }
            }
        }

        private void WriteClass(int HexNum)
        {
            // The set-up matches WritePYC: the text comes from ddict.ch, cells 3 to 5 come from
            // the list view, and all rows are parsed first.
            string[] tmpch = new string[HexNum];
            int[] tmpbig = new int[HexNum];
            int[] strlength = new int[HexNum];
            int[] setoffsetplace = new int[HexNum];
            for (int i = 0; i < HexNum; i++)
            {
                tmpch[i] = ddict.ch[i].ToString();
                tmpbig[i] = int.Parse(listView1.Items[i].SubItems[4].Text);
                if (listView1.Items[i].SubItems[5].Text != "")
                {
                    strlength[i] = int.Parse(listView1.Items[i].SubItems[5].Text);
                }
                else
                {
                    strlength[i] = 0;
                }

                setoffsetplace[i] = int.Parse(listView1.Items[i].SubItems[3].Text);
            }

            for (int i = 0; i < HexNum; i++)
            {
                if (strlength[i] != 0)
                {
                    byte[] tmpch2 = new byte[strlength[i]];
                    // The new text for .class files is encoded as UTF-8, as ReadPYC decodes it.
                    // The length written before it is the byte count and must fit in one byte.
                    tmpch2 = Encoding.UTF8.GetBytes(tmpch[i]);
                    List<byte> hexbyte = new List<byte>();
                    int int7 = tmpch2.Length;
                    // A single-byte translation leaves hexbyte empty. There is no minimum here, so
                    // the string is then written with a length of 0.
                    for (int x = 0; x < int7; x++)
                    {
                        if (int7 < 2)
                        {

                        }
                        else
                        {
                            try
                            {
                                if (x + 1 == int7)
                                {
                                    hexbyte.Add(tmpch2[x]);
                                    break;

                                }
                                else
                                {
                                    // In UTF-8 the typed "\n" is the two bytes 5C 6E.
                                    if (tmpch2[x] == 92 && tmpch2[x + 1] == 110)
                                    {
                                        hexbyte.Add(10);
                                        x += 1;
                                    }
                                    else
                                    {
                                        hexbyte.Add(tmpch2[x]);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                throw;
                            }

                        }
                    }

                    hex = new byte[hexbyte.Count];
                    for (int HXno = 0; HXno < hexbyte.Count; HXno++)
                    {
                        hex[HXno] = hexbyte[HXno];
                    }
                    // The position is the low length byte recorded by ReadPYC. That byte and the
                    // old text are removed, then a new length byte and the text are inserted, and
                    // the high byte before it stays. Example: a 5-byte text gives 05 followed by
                    // its five bytes.
                    dataoffset.RemoveRange(setoffsetplace[i], tmpbig[i] + 1);
                    dataoffset.Insert(setoffsetplace[i], hex.Length);

                    //添加汉化文本十六进制到偏移
                    for (int x = 0; x < hex.Length; x++)
                    {
                        dataoffset.Insert(setoffsetplace[i] + 1 + x, hex[x]);
                    }

                    // Later rows shift by the size change, as in WritePYC. Example: old 8 bytes
                    // and new 5 move them down by 3.
                    if (tmpbig[i] < hex.Length)
                    {
                        int c1 = hex.Length - tmpbig[i];
                        for (int x = i; x < setoffsetplace.Length; x++)
                        {
                            setoffsetplace[x] += c1;
                        }

                    }
                    else if (tmpbig[i] > hex.Length)
                    {
                        int c1 = tmpbig[i] - hex.Length;

                        for (int x = i; x < setoffsetplace.Length; x++)
                        {
                            setoffsetplace[x] -= c1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 保存PYC或Class文件
        /// </summary>
        private void savePYC()
        {
            // The default window title depends on whether the external language table is enabled.
            // If the title still equals it, no file has been opened.
            string translatorstr = "";
            if (Set.is是否使用外挂语言 == "true")
            {
                translatorstr = formlang[205];

            }
            else
            {
                translatorstr = "汉化狂人 4.0 版 By norderex";
            }
            if (Text == translatorstr)
            {
                MessageBox.Show("没有可保存文件！请先选择文件！", "错误提示：",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                return;

            }


            try
            {
                

                // The form title holds "SelbeVia-" followed by the source path. Removing the
                // prefix gives the file whose size is checked.
                FileInfo filedaxiao = new FileInfo(Text.Replace("SelbeVia-", "")); //文件大小判定
                bool isfilesize = false;
                // Unregistered copies may save only when the source is under 5 × 1024 = 5120
                // bytes. Registered copies have no size limit.
                if (filedaxiao.Length < 5*1024 && isregist == false)//没有注册小于5KB
                {
                    isfilesize = true;
                }
                else if (isregist == true)//注册大于5KB
                {
                    isfilesize = true;
                }
                else
                {
                    isfilesize = false;
                }

                if (isfilesize == true)
                {
                    // issave is set after a successful save, so saving the same loaded file again
                    // is refused while it stays true. This also keeps WritePYC or WriteClass from
                    // editing dataoffset a second time.
                    if (ddict.issave == false)
                    {
                        SaveFileDialog savedg = new SaveFileDialog();
                        savedg.FileName = "汉化文件-" + savename;

                        // FileFilter is called with SetSX.is判断经常打开的文件类型 before ddict.fileFilter is
                        // read for the dialog.
                        FileFilter(SetSX.is判断经常打开的文件类型);
                        savedg.Filter = ddict.fileFilter;
                        savedg.Title = "请选择您要保存文件的路径：";
                        if (savedg.ShowDialog() == DialogResult.OK)
                        {
                            // The extension of the source path in the title, not of the chosen
                            // save name, decides which writer runs.
                            FileInfo pycfileread = new FileInfo(Text.Replace("SelbeVia-", ""));
                            if (pycfileread.Extension.ToLower() == ".pyc")
                            {
                                // WritePYC edits dataoffset in place for every row. Then each
                                // entry is written out as one byte.
                                WritePYC(listView1.Items.Count);


                                FileInfo pycfileout = new FileInfo(savedg.FileName);
                                FileStream pycfw = pycfileout.Create();
                                BinaryWriter bw = new BinaryWriter(pycfw);
                                for (int i = 0; i < dataoffset.Count; i++)
                                {
                                    // Each entry passes through ToString and int.Parse before the
                                    // byte cast, because the list mixes copied bytes with int
                                    // values inserted by the writers.
                                    int er = int.Parse(dataoffset[i].ToString());
                                    bw.Write((byte)er);
                                }

                                #region 写入汉化狂人注释
                                // When enabled, extra bytes are appended after the file data:
                                // bytes 10 and 35, the UTF-8 text, then 10 and 35 again. An empty
                                // setting uses a built-in text.
                                if ("true" == SetPYC.is是否写入个人信息)
                                {
                                    if ("" == SetPYC.is要写入的信息内容)
                                    {
                                        hex = Encoding.UTF8.GetBytes("本软件由汉化狂人汉化工具汉化,QQ：000000000");
                                    }
                                    else
                                    {
                                        hex = Encoding.UTF8.GetBytes(SetPYC.is要写入的信息内容);
                                    }
                                    byte se1 = 10;
                                    byte se2 = 35;
                                    bw.Write(se1);
                                    bw.Write(se2);
                                    for (int i = 0; i < hex.Length; i++)
                                    {
                                        bw.Write(hex[i]);
                                    }
                                    bw.Write(se1);
                                    bw.Write(se2);
                                }
                                #endregion
                                bw.Close();
                                // A thread running UpictFile is started after the writer is
                                // closed, and the message box follows without waiting for it.
                                Thread uppicthread2 = new Thread(UpictFile);
                                uppicthread2.Start();
                                MessageBox.Show("文件保存完成!\n" + savedg.FileName, "提示：",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                pycfw.Close();
                                // The flags are set only after the output is written. An exception
                                // before this point leaves issave false, so the save can be tried
                                // again.
                                ddict.issave = true;
                                ddict.isset = false;
                            }
                            else if (pycfileread.Extension.ToLower() == ".class")
                            {
                                // .class output uses the same byte loop, with no appended text.
                                WriteClass(listView1.Items.Count);

                                FileInfo pycfileout = new FileInfo(savedg.FileName);
                                FileStream pycfw = pycfileout.Create();
                                BinaryWriter bw = new BinaryWriter(pycfw);
                                for (int i = 0; i < dataoffset.Count; i++)
                                {
                                    int er = int.Parse(dataoffset[i].ToString());
                                    bw.Write((byte)er);
                                }
                                bw.Close();

                                MessageBox.Show("文件保存完成!\n" + savedg.FileName, "提示：",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Information);
                                pycfw.Close();
                                ddict.issave = true;
                                ddict.isset = false;
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("文件已经汉化完成！请重新选择资源文件！", "错误提示：",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("未注册版本！无法保存大于 5KB 的文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception pycex)
            {
                // Any exception from the checks, the writers or the file output ends up here and
                // is shown with its full text. dataoffset keeps any edits made before the failure.
                MessageBox.Show("错误：\n请把下面错误发送给汉化浪子\ntranslator@mail.example\n\n" + pycex,
                   "错误提示：",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

    }
}
