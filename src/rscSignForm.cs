/*
 * Writes a text signature into an RSC file as an extra record and reads it back. ReadRSC loads the
 * file into DATA2 and dataoffset, and offsetadd parses the trailing table of 16-bit offsets, whose
 * last entry, also the file's last two bytes, is where the table starts. A signature record is a
 * length byte, four 255 bytes and the UTF-7 text in reverse. saversc has HexInsertSignature insert
 * it at the old table start, then writes the data, the old table and the new table start. ReadRSC
 * and viwe treat the record at the second-to-last entry as a signature if its markers match.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace SelbeVia
{
    public partial class rscSignForm : Form
    {

        ArrayList BH = new ArrayList(); 
        ArrayList DATA = new ArrayList();
        ArrayList CH = new ArrayList();
        ArrayList CHLENGTH = new ArrayList();
        ArrayList LENGTH = new ArrayList();
        ArrayList OFFEL = new ArrayList();

        ArrayList offestArsctemp = new ArrayList();
        ArrayList dictlistnum = new ArrayList();
        /// <summary>
        /// One boxed byte per file byte, filled by ReadRSC; HexInsertSignature inserts the record
        /// into it and saversc writes it out.
        /// </summary>
        ArrayList dataoffset = new ArrayList(); //用来储存.rsc数据 所有文件里面数据
        private byte[] rscdata; //用来保持RSC文件

        private string lasttime = ""; //用来保存RSC修改时间
        private string savename = ""; //用来保存RSC的名字

        /// <summary>
        /// Table start found by offsetadd; the signature record is inserted at this position.
        /// </summary>
        int is用来保存从什么地方开始写数据 = 0;
        /// <summary>
        /// Element 0 starts as the last table entry, which equals the table start, and
        /// HexInsertSignature raises it by the record size to give the new table start.
        /// </summary>
        int[] is用来保存最后一个索引要添加多少 = new int[] { 0,0};

        byte[] offset; //偏移值
        /// <summary>
        /// One slot per table byte; offsetadd fills only the even slots, each with a decoded entry,
        /// so readers step by two.
        /// </summary>
        int[] offys;
        byte[] hex; //用来储存写入信息
        /// <summary>
        /// The file as loaded; saving does not change it, so later lookups still see the loaded
        /// bytes.
        /// </summary>
        byte[] DATA2; //保存全部数据

        public rscSignForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存 个人签名过的 rsc文件
        /// </summary>
        private void saversc()
        {
            if (txtRSC文件路径.Text.Trim() == "")
            {
                MessageBox.Show("没有选择 RSC 文件", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The record's length byte holds at most 255: four markers and the text.
                if (Encoding.UTF7.GetBytes(txt签名内容.Text.Trim()).Length + 4 > 255)
                {
                    MessageBox.Show("签名内容太长！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    SaveFileDialog sf = new SaveFileDialog();
                    sf.FileName = "已签名文件-"+savename;
                    sf.Filter = "Rsc File(*.Rsc)|*.Rsc|R** File(*.R**)|*.R**|全部文件(*.*)|*.*";
                    sf.Title = "请选择您要保存文件的路径：";
                    if (sf.ShowDialog() == DialogResult.OK)
                    {
                        // HexInsertSignature must run before the writes, because it inserts the record into
                        // dataoffset and moves the end offset.
                        HexInsertSignature(txt签名内容.Text.Trim());
                        // The record is now in dataoffset, so the file cannot be signed again
                        // until it is opened again.
                        btn签名文件.Enabled = false;

                        FileInfo fi = new FileInfo(sf.FileName);
                        FileStream fs = fi.Create();
                        BinaryWriter br = new BinaryWriter(fs);

                        // dataoffset now holds data, new record and old table, so leaving off
                        // offset.Length items writes all but the table; a 100-byte file with its
                        // table at 90 and a 2-byte signature has 107 items, of which 97 are
                        // written.
                        for (int i = 0; i < (dataoffset.Count - offset.Length); i++)
                        {
                            int n = int.Parse(dataoffset[i].ToString());
                            br.Write((byte)n);
                        }


                        // Writes the old entries back as two bytes each; the last one, the old
                        // table start 90, is now the offset of the new record.
                        for (int i = 0; i < offys.Length; i += 2)
                        {
                            byte[] d = BitConverter.GetBytes((ushort)offys[i]);
                            byte[] f = new byte[] { d[0], d[1] };
                            br.Write(f);
                        }


                        // Appends the new table start, 90 + 1 + 4 + 2 = 97, as the last entry, so
                        // the file is 109 bytes and ends with a pointer to its table; only the low
                        // two bytes are written.
                        byte[] OFF = BitConverter.GetBytes(is用来保存最后一个索引要添加多少[0]);
                        byte[] OF = new byte[] { OFF[0], OFF[1] };
                        br.Write(OF);

                        br.Close();
                        fs.Close();

                        MessageBox.Show("文件保存完成!\n" + sf.FileName, "提示：",
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：\n" + ex, "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 读取 RSC
        /// </summary>
        private void ReadRSC(string filepath)
        {
            // Clearing matters because dataoffset is appended to; without it the bytes of a
            // previously opened file would stay in front.
            BH.Clear();
            DATA.Clear();
            CH.Clear();
            OFFEL.Clear();
            LENGTH.Clear();
            CHLENGTH.Clear();
            dataoffset.Clear();

            FileInfo fi = new FileInfo(filepath);
            lasttime = fi.LastWriteTime.ToString();
            savename = fi.Name;

            FileStream DATAfs = new FileStream(filepath, FileMode.Open, FileAccess.Read); //打开RSC文件

            rscdata = new byte[fi.Length]; 
            DATA2 = new byte[fi.Length];
            for (int i = 0; i < fi.Length; i++)
            {
                DATAfs.Read(rscdata, 0, rscdata.Length); 

                DATA2[i] = rscdata[i];
                dataoffset.Add(rscdata[i]); 
            }
            DATAfs.Close();

            offsetadd();

            //获取最后一个偏移值的地方
            int fyz = BitConverter.ToUInt16(DATA2, DATA2.Length - 4); 

            // The byte at that offset is the record length, so FFs gets the record bytes that
            // follow it.
            byte[] FFs = new byte[DATA2[fyz]]; //初始化存储N字节长度变量
            for (int i = 0; i < FFs.Length; i++)
            {
                FFs[i] = DATA2[fyz + i + 1];
            }

            try
            {
                if (FFs[0] == 255 && FFs[1] == 255 && FFs[2] == 255 && FFs[3] == 255)
                {
                    byte[] f = new byte[FFs.Length - 4];
                    for (int i = 0; i < FFs.Length - 4; i++)
                    {
                        f[i] = FFs[i + 4];
                    }

                    byte[] f2 = new byte[FFs.Length - 4];
                    int le2 = 0;
                    // Reverses the text bytes back, since HexInsertSignature stored them last
                    // first; stored B, A becomes A, B.
                    for (int i = f.Length; i >= 1; i--)
                    {
                        f2[le2] = f[f.Length - le2 - 1];
                        le2++;
                    }

                    // This must match the UTF-7 encoding used by HexInsertSignature.
                    string chinese = Encoding.UTF7.GetString(f2);

                    txt签名内容.Text = chinese;
                    // A signed file cannot get a second signature, so signing stays off until
                    // another file is opened.
                    btn签名文件.Enabled = false;
                    groupBox2.Text = "已签名文件，无法签名！以下为签名内容：";
                }
                else
                {
                    MessageBox.Show("此 RSC 文件没有写入个人信息", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("没有修改过的RSC文件", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            DATAfs.Close();
        }

        /// <summary>
        /// 解析偏移量
        /// </summary>
        private void offsetadd()
        {
            // Reads the table start from the last two bytes; a 100-byte file ending in 90 has a
            // 10-byte table of five entries.
            int Pos = BitConverter.ToUInt16(DATA2, DATA2.Length - 2);
            is用来保存从什么地方开始写数据 = Pos;
            offset = new byte[(DATA2.Length - (Pos))];
            for (int i = 0; i < offset.Length; i++)
            {
                offset[i] = DATA2[Pos + i];
            }


            offys = new int[offset.Length];
            for (int i = 0; i < offset.Length; i += 2)
            {
                offys[i] = BitConverter.ToUInt16(offset, i);
            }

            // With an even table length, slot Length - 2 holds the last entry, the table start
            // itself, and slot Length - 1 is an unfilled odd slot.
            is用来保存最后一个索引要添加多少 = new int[] { offys[offys.Length - 2], offys[offys.Length - 1] };
        }

        /// <summary>
        /// 编码为16进制
        /// </summary>
        private void HexInsertSignature(string infostr)
        {
            int le = Encoding.UTF7.GetBytes(infostr).Length;
            hex = Encoding.UTF7.GetBytes(infostr);

            // Inserting at the old table start shifts the table back; the length byte counts the
            // four markers, so 2 text bytes give 6.
            dataoffset.Insert(is用来保存从什么地方开始写数据, (byte)(le + 4));
            dataoffset.Insert(is用来保存从什么地方开始写数据+1, (byte)255);
            dataoffset.Insert(is用来保存从什么地方开始写数据+2, (byte)255);
            dataoffset.Insert(is用来保存从什么地方开始写数据+3, (byte)255);
            dataoffset.Insert(is用来保存从什么地方开始写数据+4, (byte)255);
            int fan = 0;
            // Each step inserts one position further on, so the text lands last byte first after
            // the markers.
            for (int i = (hex.Length - 1); i >= 0; i--)
            {
                dataoffset.Insert(is用来保存从什么地方开始写数据+1+4+fan, hex[i]); //插入数据
                fan++;
            }

            // Moves the table start past the record: one length byte, four markers and the text, 7
            // bytes in the example.
            is用来保存最后一个索引要添加多少[0] = is用来保存最后一个索引要添加多少[0] + 1 + 4 + hex.Length;
        }

        /// <summary>
        /// 简单的读取RSC文件是否有签名过
        /// </summary>
        private void viwe()
        {
            // Same lookup as ReadRSC, on DATA2 as loaded at the last open, so a signature saved
            // since then is not shown until the file is opened again.
            int fyz = BitConverter.ToUInt16(DATA2, DATA2.Length - 4);
            byte[] FFs = new byte[DATA2[fyz]]; //初始化存储N字节长度变量
            for (int i = 0; i < FFs.Length; i++)
            {
                FFs[i] = DATA2[fyz + i + 1];
            }

            try
            {
                if (FFs[0] == 255 && FFs[1] == 255 && FFs[2] == 255 && FFs[3] == 255)
                {
                    byte[] f = new byte[FFs.Length - 4];
                    for (int i = 0; i < FFs.Length - 4; i++)
                    {
                        f[i] = FFs[i + 4];
                    }

                    byte[] f2 = new byte[FFs.Length - 4]; //用于存储反向16进制的变量
                    int le2 = 0;
                    for (int i = f.Length; i >= 1; i--)
                    {
                        f2[le2] = f[f.Length - le2 - 1];
                        le2++;
                    }

                    string chinese = Encoding.UTF7.GetString(f2);

                    txt签名内容.Text = chinese;
                }
                else
                {
                    MessageBox.Show("此 RSC 文件没有写入个人信息", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("没有修改过的RSC文件", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 打开rsc文件
        /// </summary>
        private void btn打开RSC文件_Click(object sender, EventArgs e)
        {
            // These run before the dialog, so signing is re-enabled even when it is cancelled;
            // ReadRSC turns it off again for a signed file.
            groupBox2.Text = "请输入要签名的内容：";
            btn签名文件.Enabled = true;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "rsc 文件(*.rsc)|*.rsc|r** 文件(*.r**)|*.r**|全部文件(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtRSC文件路径.Text = openFileDialog1.FileName;
                try
                {
                    ReadRSC(openFileDialog1.FileName);
                }
                catch (Exception)
                {
                    // Too short, or its table points outside the file.
                    MessageBox.Show("没有修改过的RSC文件", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 添加资源签名
        /// </summary>
        private void btn签名文件_Click(object sender, EventArgs e)
        {
            saversc();
        }

        /// <summary>
        /// 查看签名
        /// </summary>
        private void btn查看签名_Click(object sender, EventArgs e)
        {
            if (txtRSC文件路径.Text.Trim() == "")
            {
                MessageBox.Show("没有选择 RSC 文件", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only the path box is checked; viwe reads the bytes of the last opened file, not
                // the file at this path.
                viwe();
            }
        }

        /// <summary>
        /// 删除签名
        /// </summary>
        private void btn删除签名_Click(object sender, EventArgs e)
        {
            if (txtRSC文件路径.Text.Trim() == "")
            {
                MessageBox.Show("您没有选择 RSC 文件！", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult r = MessageBox.Show("您是否要删除此 RSC 文件的签名？", "提示信息:", MessageBoxButtons.YesNo,
                                                             MessageBoxIcon.Information);
                if (r == DialogResult.Yes)
                {
                    MessageBox.Show("测试版本不支持此功能！最新版本请到示例作者空间查看！", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void btn关于_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.author.example/blog/item/73b102fbe908809e59ee90fa.html");
            MessageBox.Show("rSC Sign V1.0 测试版\n这是一个给自己的RSC文件添加上个人信息用的小工具\n写入的信息最好是用中文，添加完成后请进行一下软件测试！\n" +
                "示例作者编写于\n2009.06.20\nQQ：10000000", "关于", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 单击后清空内容
        /// </summary>
        private void txt签名内容_Click(object sender, EventArgs e)
        {
            // Every click empties the box, including right after a signature has been shown in it.
            txt签名内容.Text = "";
        }

        private void rscSignForm_Load(object sender, EventArgs e)
        {
            // The setting is compared with the string "true"; when it matches, captions come from
            // slots 210 to 218 of MainForm.formlang.
            if (Set.is是否使用外挂语言 == "true")
            {
                groupBox1.Text = MainForm.formlang[210];
                btn打开RSC文件.Text = MainForm.formlang[211];
                groupBox2.Text = MainForm.formlang[212];
                btn关于.Text = MainForm.formlang[213];
                btn删除签名.Text = MainForm.formlang[214];
                btn查看签名.Text = MainForm.formlang[215];
                btn签名文件.Text = MainForm.formlang[216];
                txt签名内容.Text = MainForm.formlang[217];

                this.Text = MainForm.formlang[218];
            }
        }
    }
}
