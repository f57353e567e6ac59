using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SelbeVia;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Management;


namespace SelbeVia
{
    public class EXEAutoHHform : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EXEAutoHHform));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn选择旧版英文EXE = new System.Windows.Forms.Button();
            this.txt旧版英文EXE路径 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn选择旧版中文EXE = new System.Windows.Forms.Button();
            this.txt旧版中文EXE路径 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn选择新版EXE = new System.Windows.Forms.Button();
            this.txt新版英文EXE路径 = new System.Windows.Forms.TextBox();
            this.btn自动汉化 = new System.Windows.Forms.Button();
            this.btn帮助 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn选择旧版英文EXE);
            this.groupBox1.Controls.Add(this.txt旧版英文EXE路径);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 53);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择旧版EXE英文版EXE文件";
            // 
            // btn选择旧版英文EXE
            // 
            this.btn选择旧版英文EXE.Location = new System.Drawing.Point(235, 18);
            this.btn选择旧版英文EXE.Name = "btn选择旧版英文EXE";
            this.btn选择旧版英文EXE.Size = new System.Drawing.Size(26, 23);
            this.btn选择旧版英文EXE.TabIndex = 2;
            this.btn选择旧版英文EXE.Text = "...";
            this.btn选择旧版英文EXE.UseVisualStyleBackColor = true;
            this.btn选择旧版英文EXE.Click += new System.EventHandler(this.btn选择旧版英文EXE_Click);
            // 
            // txt旧版英文EXE路径
            // 
            this.txt旧版英文EXE路径.Location = new System.Drawing.Point(6, 20);
            this.txt旧版英文EXE路径.Name = "txt旧版英文EXE路径";
            this.txt旧版英文EXE路径.ReadOnly = true;
            this.txt旧版英文EXE路径.Size = new System.Drawing.Size(223, 21);
            this.txt旧版英文EXE路径.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn选择旧版中文EXE);
            this.groupBox2.Controls.Add(this.txt旧版中文EXE路径);
            this.groupBox2.Location = new System.Drawing.Point(12, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(267, 53);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请选择旧版EXE汉化版EXE文件";
            // 
            // btn选择旧版中文EXE
            // 
            this.btn选择旧版中文EXE.Location = new System.Drawing.Point(235, 18);
            this.btn选择旧版中文EXE.Name = "btn选择旧版中文EXE";
            this.btn选择旧版中文EXE.Size = new System.Drawing.Size(26, 23);
            this.btn选择旧版中文EXE.TabIndex = 4;
            this.btn选择旧版中文EXE.Text = "...";
            this.btn选择旧版中文EXE.UseVisualStyleBackColor = true;
            this.btn选择旧版中文EXE.Click += new System.EventHandler(this.btn选择旧版中文EXE_Click);
            // 
            // txt旧版中文EXE路径
            // 
            this.txt旧版中文EXE路径.Location = new System.Drawing.Point(6, 20);
            this.txt旧版中文EXE路径.Name = "txt旧版中文EXE路径";
            this.txt旧版中文EXE路径.ReadOnly = true;
            this.txt旧版中文EXE路径.Size = new System.Drawing.Size(223, 21);
            this.txt旧版中文EXE路径.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn选择新版EXE);
            this.groupBox3.Controls.Add(this.txt新版英文EXE路径);
            this.groupBox3.Location = new System.Drawing.Point(12, 131);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(267, 53);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "请选择新版EXE英文版EXE文件";
            // 
            // btn选择新版EXE
            // 
            this.btn选择新版EXE.Location = new System.Drawing.Point(235, 18);
            this.btn选择新版EXE.Name = "btn选择新版EXE";
            this.btn选择新版EXE.Size = new System.Drawing.Size(26, 23);
            this.btn选择新版EXE.TabIndex = 6;
            this.btn选择新版EXE.Text = "...";
            this.btn选择新版EXE.UseVisualStyleBackColor = true;
            this.btn选择新版EXE.Click += new System.EventHandler(this.btn选择新版EXE_Click);
            // 
            // txt新版英文EXE路径
            // 
            this.txt新版英文EXE路径.Location = new System.Drawing.Point(6, 20);
            this.txt新版英文EXE路径.Name = "txt新版英文EXE路径";
            this.txt新版英文EXE路径.ReadOnly = true;
            this.txt新版英文EXE路径.Size = new System.Drawing.Size(223, 21);
            this.txt新版英文EXE路径.TabIndex = 5;
            // 
            // btn自动汉化
            // 
            this.btn自动汉化.Location = new System.Drawing.Point(192, 190);
            this.btn自动汉化.Name = "btn自动汉化";
            this.btn自动汉化.Size = new System.Drawing.Size(88, 23);
            this.btn自动汉化.TabIndex = 7;
            this.btn自动汉化.Text = "自动汉化(&A)";
            this.btn自动汉化.UseVisualStyleBackColor = true;
            this.btn自动汉化.Click += new System.EventHandler(this.btn自动汉化_Click);
            // 
            // btn帮助
            // 
            this.btn帮助.Location = new System.Drawing.Point(117, 190);
            this.btn帮助.Name = "btn帮助";
            this.btn帮助.Size = new System.Drawing.Size(69, 23);
            this.btn帮助.TabIndex = 8;
            this.btn帮助.Text = "帮助(&H)";
            this.btn帮助.UseVisualStyleBackColor = true;
            this.btn帮助.Click += new System.EventHandler(this.btn帮助_Click);
            // 
            // EXEAutoHHform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 221);
            this.Controls.Add(this.btn帮助);
            this.Controls.Add(this.btn自动汉化);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EXEAutoHHform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动汉化EXE";
            this.Load += new System.EventHandler(this.EXEAutoHHform_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// offest holds, for each entry of ddict.en, the offset of that string's first UTF-16 byte
        /// in the old English file; both lists stay index-aligned.
        /// </summary>
        List<int> offest = new List<int>();
        /// <summary>
        /// Same pairing for newen in the new English file.
        /// </summary>
        List<int> offest新版 = new List<int>();
        List<string> newen = new List<string>();
        /// <summary>
        /// One boxed byte per byte of the new file; it is patched in place and written out as the
        /// result.
        /// </summary>
        System.Collections.ArrayList dataoffset = new System.Collections.ArrayList();
        #endregion

        public EXEAutoHHform()
        {
            InitializeComponent();
        }

        //----读取英文单词到数组
        private void exeread读取英文单词到数组(string exefilepath)
        {
            // Both lists are cleared together so they stay aligned when a file is chosen again.
            ddict.en.Clear();
            offest.Clear();
            FileInfo ffi = new FileInfo(exefilepath); FileStream rfs = new FileStream(exefilepath, FileMode.Open);
            byte[] bhexe = new byte[ffi.Length];//读取EXE文件
            for (int n = 0; n < ffi.Length; n++)
            {
                rfs.Read(bhexe, 0, bhexe.Length);
            }
            string result = "";
            // Only files whose first four bytes match this header are scanned; any other file
            // leaves the lists empty and shows an error.
            if (bhexe[0] == 0x7A && bhexe[1] == 0x00 && bhexe[2] == 0x00 && bhexe[3] == 0x10)//如果文件头匹配，那么开始读取字符串
            {
                for (int n = 0; n < ffi.Length; n++)//从EXE文件中读取字符串到内存
                {
                    // Stops 100 bytes before the end so the n+2 and n+3 look-ahead reads stay
                    // inside the array.
                    if (n > ffi.Length - 100) { break; }
                    // Offsets 0 to 4, which include the header, are never taken as a string start.
                    if (n > 4)
                    {
                        byte[] zjs = new byte[2] { bhexe[n + 2], bhexe[n + 3] };
                        int zfcdu = BitConverter.ToInt16(zjs, 0);
                        // A string starts after two zero bytes whose following 16-bit value is
                        // nonzero.
                        if (bhexe[n] == 0x00 && bhexe[n + 1] == 0x00 && zfcdu != 0x00)
                        {
                            int zfcp = 0;
                            // Counts pairs of a nonzero byte followed by zero, so only characters
                            // below U+0100 are taken; zfcp ends as the byte length. Example: 41 00
                            // 42 00 00 00 gives zfcp 4 and "AB".
                            while (bhexe[n + 2 + zfcp] != 0x00 && bhexe[n + 2 + zfcp + 1] == 0x00)
                            {
                                zfcp = zfcp + 2;
                            }
                            byte[] bputf16 = new byte[zfcp];
                            for (int h2 = 0; h2 < bputf16.Length; h2++) { bputf16[h2] = bhexe[n + h2 + 2]; }
                            string exeitem = System.Text.Encoding.Unicode.GetString(bputf16);
                            result = exeitem;
                            // Single-character strings are skipped; the stored offset is n + 2,
                            // the first character's byte.
                            if (result.Length > 1) { ddict.en.Add(result); result = ""; offest.Add(n + 2); }
                        }
                    }
                }
                rfs.Close();
            }
            else
            {
                rfs.Close();
                MessageBox.Show("您选择的不是有效的 3rd Exe 文件！\n请把此文件发给作者：\nsupport@mail.example\n", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Read at the offsets found in the old English file, so the two old files must be the same
        /// length.
        /// </summary>
        byte[] chexedata;
        private void exeread读取中文单词到数组(string exefilepath)
        {
            FileInfo ffi = new FileInfo(exefilepath); FileStream rfs = new FileStream(exefilepath, FileMode.Open);
            // Not scanned for strings; translated text is copied byte for byte from the English
            // offsets.
            chexedata = new byte[ffi.Length];//读取EXE文件
            rfs.Read(chexedata, 0, chexedata.Length);
            rfs.Close();
        }

        private void exeread读取新版EXE单词到数组(string exefilepath)
        {
            // All three are cleared so a second selection does not append to the previous file.
            newen.Clear();
            offest新版.Clear();
            dataoffset.Clear();
            FileInfo ffi = new FileInfo(exefilepath); FileStream rfs = new FileStream(exefilepath, FileMode.Open);
            byte[] bhexe = new byte[ffi.Length];//读取EXE文件
            for (int n = 0; n < ffi.Length; n++)
            {
                rfs.Read(bhexe, 0, bhexe.Length);
                // Adds byte n after each read, so dataoffset ends as a copy of the whole file, one
                // element per byte.
                dataoffset.Add(bhexe[n]);
            }
            string result = "";
            if (bhexe[0] == 0x7A && bhexe[1] == 0x00 && bhexe[2] == 0x00 && bhexe[3] == 0x10)//如果文件头匹配，那么开始读取字符串
            {
                for (int n = 0; n < ffi.Length; n++)//从EXE文件中读取字符串到内存
                {
                    if (n > ffi.Length - 100) { break; }
                    if (n > 4)
                    {
                        byte[] zjs = new byte[2] { bhexe[n + 2], bhexe[n + 3] };
                        int zfcdu = BitConverter.ToInt16(zjs, 0);
                        if (bhexe[n] == 0x00 && bhexe[n + 1] == 0x00 && zfcdu != 0x00)
                        {
                            int zfcp = 0;
                            while (bhexe[n + 2 + zfcp] != 0x00 && bhexe[n + 2 + zfcp + 1] == 0x00)
                            {
                                zfcp = zfcp + 2;
                            }
                            byte[] bputf16 = new byte[zfcp];
                            for (int h2 = 0; h2 < bputf16.Length; h2++) { bputf16[h2] = bhexe[n + h2 + 2]; }
                            string exeitem = System.Text.Encoding.Unicode.GetString(bputf16);
                            result = exeitem;
                            if (result.Length > 1) { newen.Add(result); result = ""; offest新版.Add(n + 2); }
                        }
                    }
                }
                rfs.Close();
            }
            else
            {
                rfs.Close();
                MessageBox.Show("您选择的不是有效的 3rd Exe 文件！\n请把此文件发给作者：\nsupport@mail.example\n", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        //自动汉化函数
        private void exeauto自动汉化函数()
        {
            try
            {
                // For each old English string also found in the new file, its bytes are replaced
                // by the bytes at the same offset in the old translated file.
                for (int daci = 0; daci < ddict.en.Count; daci++)
                {
                    // IndexOf returns the first match, so a string repeated in the new file is
                    // replaced only at its first offset.
                    int newIndex = newen.IndexOf(ddict.en[daci].ToString());
                    if (newIndex != -1)
                    {
                        // Length*2 bytes, the UTF-16 size of the English text, are swapped for the
                        // same count, so the file size never changes. Example: "Exit" at new
                        // offset 200 replaces bytes 200..207.
                        dataoffset.RemoveRange(offest新版[newIndex], ddict.en[daci].ToString().Length * 2);
                        for (int bcii = 0; bcii < ddict.en[daci].ToString().Length * 2; bcii++)
                        {
                            dataoffset.Insert(offest新版[newIndex] + bcii, chexedata[offest[daci] + bcii]);
                        }
                    }
                }
            }
            catch (Exception bcall)
            {
                // Any exception ends the loop; strings already replaced stay, and the save that
                // follows still writes dataoffset.
                MessageBox.Show("错误：" + bcall, "错误：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        


        //自动脱壳
        public void exeup自动脱壳函数(string exefilepath)
        {
            // Works on a copy so the selected file is overwritten only when the tool's output is
            // larger.
            System.IO.File.Copy(exefilepath, "c:\\tep.exe", true);//首先复制源EXE文件到c:\\下
            FileInfo fi1 = new FileInfo(exefilepath);
            long oldLength = fi1.Length;
            // The tool is expected at c:\elftran.exe and is run through cmd.exe with -nocompress.
            string cmdstr = "@echo off\nc:\\elftran.exe -nocompress c:\\tep.exe";
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            string strInput = cmdstr;
            p.StandardInput.WriteLine(strInput);
            p.StandardInput.WriteLine("exit");
            // Output is drained before WaitForExit so a full pipe cannot block the child process.
            while (!p.StandardOutput.EndOfStream)
            {
                strInput = p.StandardOutput.ReadLine(); Console.WriteLine(strInput);
            }
            p.WaitForExit();
            p.Close();
            FileInfo fi = new FileInfo("c:\\tep.exe");
            long tepl = fi.Length;
            // Equal size means the first run gave no growth, so it is run once more before
            // deciding.
            if (tepl == oldLength)//如果大小正常，那么尝试再脱一次,防止打包软件欺骗用户
            {
                string cmdstr1 = "@echo off\nc:\\elftran.exe -nocompress c:\\tep.exe";
                Process p1 = new Process();
                p1.StartInfo.FileName = "cmd.exe";
                p1.StartInfo.UseShellExecute = false;
                p1.StartInfo.RedirectStandardInput = true;
                p1.StartInfo.RedirectStandardOutput = true;
                p1.StartInfo.RedirectStandardError = true;
                p1.StartInfo.CreateNoWindow = true;
                p1.Start();
                string strInput1 = cmdstr1;
                p1.StandardInput.WriteLine(strInput1);
                p1.StandardInput.WriteLine("exit");
                while (!p1.StandardOutput.EndOfStream)
                {
                    strInput1 = p1.StandardOutput.ReadLine(); Console.WriteLine(strInput1);
                }
                p1.WaitForExit();
                p1.Close();
                tepl = new FileInfo("c:\\tep.exe").Length;
            }
            // Only a larger result counts as decompressed; it replaces the selected file and sets
            // the shared flag, which this method never clears.
            if (tepl > oldLength)//如果大于源文件，说明这个文件脱壳过了，那么直接读取,并且复制文件
            {
                System.IO.File.Copy("c:\\tep.exe", exefilepath, true);
                exehh.is用户是否脱壳了文件 = true;
            }
        }
        //----保存汉化后的EXE文件
        private void exesave保存汉化后的EXE文件()
        {
            // Nothing is saved while ddict.issave is true.
            if (ddict.issave == false)
            {
                FileInfo ffi1 = new FileInfo(txt新版英文EXE路径.Text);
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = "汉化文件-" + ffi1.Name;
                sfd.Filter = "S60 3rd Exe file(*.exe)|*.exe";
                sfd.Title = "请选择您要保存文件的路径：";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Patching runs only after a path is chosen, so cancelling leaves dataoffset
                    // unchanged.
                    exeauto自动汉化函数();
                    FileInfo ffi = new FileInfo(sfd.FileName);//保存文件的路径。
                    FileStream wfss = ffi.Create();//创建汉化后的EXE
                    BinaryWriter bwt = new BinaryWriter(wfss);
                    for (int daci = 0; daci < dataoffset.Count; daci++)
                    {
                        // Elements are boxed bytes; parsing their text gives back a value in
                        // 0..255.
                        int int1 = int.Parse(dataoffset[daci].ToString());
                        bwt.Write((byte)int1);
                    }
                    bwt.Close();
                    MessageBox.Show("文件保存完成!\n" + sfd.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    wfss.Close();
                }
            }
        }


        //按钮事件
        private void btn选择旧版英文EXE_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "S60 3rd exe file(*.exe)|*.exe";
            sfd.Title = "请选择旧版英文EXE文件";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                txt旧版英文EXE路径.Text = sfd.FileName;
                // Decompression runs before reading, so string offsets come from the decompressed
                // file.
                exeup自动脱壳函数(sfd.FileName);
                exeread读取英文单词到数组(sfd.FileName);
            }
        }

        private void btn选择旧版中文EXE_Click(object sender, EventArgs e)
        {
            if (txt旧版英文EXE路径.Text != "")
            {
                OpenFileDialog sfd = new OpenFileDialog();
                sfd.Filter = "S60 3rd exe file(*.exe)|*.exe";
                sfd.Title = "请选择旧版汉化EXE文件";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    txt旧版中文EXE路径.Text = sfd.FileName;
                    exeup自动脱壳函数(sfd.FileName);
                    exeread读取中文单词到数组(sfd.FileName);
                }
            }
            else
            {
                MessageBox.Show("请选择旧版英文EXE！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btn选择新版EXE_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "S60 3rd exe file(*.exe)|*.exe";
            sfd.Title = "请选择旧版英文EXE文件";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                txt新版英文EXE路径.Text = sfd.FileName;
                exeup自动脱壳函数(sfd.FileName);
                exeread读取新版EXE单词到数组(sfd.FileName);
            }
        }

        private void btn自动汉化_Click(object sender, EventArgs e)
        {
            if ((txt旧版英文EXE路径.Text != "") && (txt旧版中文EXE路径.Text != "") && (txt新版英文EXE路径.Text != ""))
            {
                FileInfo ffi = new FileInfo(txt旧版英文EXE路径.Text);
                FileInfo ffi1 = new FileInfo(txt旧版中文EXE路径.Text);
                // Equal sizes are required because translated bytes are read at offsets found in
                // the English file.
                if (ffi.Length == ffi1.Length)
                {
                    exesave保存汉化后的EXE文件();
                }
                else
                {
                    MessageBox.Show("无法自动汉化\n可能是以下原因无法自动汉化\n1：您选择的不是同一个版本的EXE文件\n2：自动脱壳失败，请手动脱壳后再自动汉化\n", "提示：",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("请选择EXE文件！", "提示信息：",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        private void btn帮助_Click(object sender, EventArgs e)
        {
            exeautohelp frm = new exeautohelp();
            frm.ShowDialog();
        }

        private void EXEAutoHHform_Load(object sender, EventArgs e)
        {
            try
            {
                // The setting is compared as the text "true"; formlang entries 45 to 53 replace
                // the captions, and any failure keeps the designer text.
                if (Set.is是否使用外挂语言 == "true")
                {
                    this.groupBox1.Text = MainForm.formlang[45];
                    this.btn选择旧版英文EXE.Text = MainForm.formlang[46];
                    this.groupBox2.Text = MainForm.formlang[47];
                    this.btn选择旧版中文EXE.Text = MainForm.formlang[48];
                    this.groupBox3.Text = MainForm.formlang[49];
                    this.btn选择新版EXE.Text = MainForm.formlang[50];
                    this.btn自动汉化.Text = MainForm.formlang[51];
                    this.btn帮助.Text = MainForm.formlang[52];
                    this.Text = MainForm.formlang[53];
                }
            }
            catch (Exception)
            {
            }
        }
        #region Form外观和控件

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn选择旧版英文EXE;
        private System.Windows.Forms.TextBox txt旧版英文EXE路径;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn选择旧版中文EXE;
        private System.Windows.Forms.TextBox txt旧版中文EXE路径;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn选择新版EXE;
        private System.Windows.Forms.TextBox txt新版英文EXE路径;
        private System.Windows.Forms.Button btn自动汉化;
        private System.Windows.Forms.Button btn帮助;

        #endregion
    }
}
