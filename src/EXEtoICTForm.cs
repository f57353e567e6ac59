/*
 * Builds a translation dictionary by pairing the strings of an English binary with the bytes found
 * at the same offsets in a translated copy of it. Picking the English file first runs the external
 * unpack step on it, then scans it for UTF-16 strings, filling ddict.en and recording where each
 * one starts in offest. Picking the translated file needs an English path first; it unpacks that
 * file too and, at each recorded offset, reads as many bytes as the matching English string spans
 * into ddict.ch. Export needs both paths and equal file sizes, then writes each pair that differs
 * as English and translation separated by a vertical bar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;    //共享文件类
using System.Data;
namespace SelbeVia
{
    public partial class EXEtoICTForm : Form
    {
        /// <summary>
        /// Start offset of each string added to ddict.en, in the same order; the translated-file
        /// reader takes entry a here as the position of English entry a.
        /// </summary>
        internal List<int> offest = new List<int>();

        public EXEtoICTForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        /// <summary>
        /// Both lists are cleared first, so a second call replaces the previous scan. A string is a
        /// run of two-byte characters, each with a non-zero low byte and a zero high byte, that
        /// comes right after two zero bytes.
        /// </summary>
        internal void exeread读取英文单词到数组(string exefilepath)
        {
            ddict.en.Clear(); 
            offest.Clear();
            FileInfo fui = new FileInfo(exefilepath);
            progressBar1.Value = 0;
            // The bar counts bytes here, and its value is the scan position.
            progressBar1.Maximum = (int)fui.Length;

            FileStream fs = new FileStream(exefilepath, FileMode.Open);
            byte[] filebyte = new byte[(int)fui.Length];
            for (int i = 0; i < fui.Length; i++)
            {
                fs.Read(filebyte, 0, filebyte.Length);
            }
            string listred = "";
            #region exe读取英文单词
           
            // Scanning only happens when the first four bytes match one of two fixed patterns;
            // otherwise the lists stay empty and an error box is shown.
            if ((filebyte[0] == 0x7a && filebyte[1] == 0 && filebyte[2] == 0 && filebyte[3] == 0x10) || (filebyte[0] == 0x79 && filebyte[1] == 0 && filebyte[2] == 0 && filebyte[3] == 0x10))
            {
                #region 读取文件每一个字节并寻找可以读取的地方
                for (int a = 0; a < fui.Length; a++)
                {
                    /**********准备读取两个字符直接的长度编号存储在len数组中**********/
                    //以防越界， 因为我们分段读取检测， 所以强制让它在检查之前停止
                    progressBar1.Value = a;
                    // For a 1000-byte file the loop stops once a passes 900, so together with the
                    // check below, candidate starts run from 5 to 900.
                    if (a > fui.Length - 100)
                        break;

                    // Offsets 0 to 4 are skipped, so the header bytes tested above are never read
                    // as a string.
                    if (a > 4)
                    {
                        byte[] ZiJieLen = { filebyte[a + 2], filebyte[a + 3] };
                        // The two bytes after the zero pair are read as a little-endian 16-bit
                        // number, which is only tested for non-zero. For bytes 00 00 41 00 42 00
                        // 00 00 at a, the value is non-zero, the loop below takes two characters
                        // and stops at 00 00, so movelen is 4.
                        int ZiJieRealLen = BitConverter.ToInt16(ZiJieLen, 0);

                        //如果这个字符是 "00 00" 开头且" ziJieLen "有效则前进
                        if (filebyte[a] == 0 && filebyte[a + 1] == 0 && ZiJieRealLen != 0)
                        {
                            int movelen = 0; //如果长度已知则这是我们需要前进的长度			  
                            // movelen counts bytes, two per character; the run ends at the first
                            // pair whose low byte is zero or whose high byte is not.
                            while (filebyte[a + 2 + movelen] != 0 && filebyte[a + 3 + movelen] == 0)
                            {
                                movelen += 2;
                            }

                            //建立字符串的长度先前的长度将真实的字符串复制到字节数组
                            byte[] tmp1 = new byte[movelen];
                            for (int i = 0; i < tmp1.Length; i++)
                            {
                                tmp1[i] = filebyte[a + i + 2];
                            }
                            //以UniCode格式共享信息转换成字符串
                            //获得字符串类型的数据
                            string sdict = System.Text.Encoding.Unicode.GetString(tmp1);

                            //添加到字典数组并记录偏移
                            listred = sdict;
                            // Empty and one-character runs are dropped, and an offset is added
                            // only when a string is kept, so en and offest stay the same length.
                            if (listred.Length>1)
                            {
                                // Line breaks are stored as a backslash followed by n, so each
                                // entry stays on one line of the export. A CR maps to the same
                                // pair, so CR LF becomes two pairs and still turns back into two
                                // characters when the translated reader restores them.
                                ddict.en.Add(listred.Replace("\n", "\\n").Replace("\r", "\\n"));
                                listred = "";
                                // a+2 is where the first character starts, just past the zero
                                // pair.
                                offest.Add(a + 2);
                            }
                        }
                    }
                }

                #endregion
                fs.Close();
            }
            else
            {
                fs.Close();
                System.Windows.Forms.MessageBox.Show("您选择的不是有效的 3rd Exe/Dll 文件！\n请把此文件发给作者：\nauthor@mail.example\n", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
                #endregion
        }
        /// <summary>
        /// This reads no string structure from the translated file: for each English entry it
        /// copies bytes from the same offset, so the result only matches when the translated text
        /// sits at the same position with the same number of characters.
        /// </summary>
        private void exeread读取中文单词到数组(string exefilepath)
        {
            ddict.ch.Clear();
            FileInfo fui = new FileInfo(exefilepath);
            progressBar1.Value = 0;
            // Here the bar counts English entries, not bytes.
            progressBar1.Maximum = ddict.en.Count;

            FileStream fs = new FileStream(exefilepath, FileMode.Open);
            byte[] filebyte = new byte[(int)fui.Length];
            for (int i = 0; i < fui.Length; i++)
            {
                fs.Read(filebyte, 0, filebyte.Length);
            }
            string listred = "";
            for (int a = 0; a < ddict.en.Count; a++)
            {
                progressBar1.Value = a;
                // The English text has its line breaks as the two characters \n; each was one
                // character in the file.
                byte[] tmp1 = new byte[ddict.en[a].ToString().Replace("\\n", "\n").Length * 2];
                // An entry stored as A\nB has four characters but was three in the file, so six
                // bytes are copied from offest[a].
                for (int i = 0; i < tmp1.Length; i++)
                {
                    tmp1[i] = filebyte[offest[a] + i];
                }
                string sdict = System.Text.Encoding.Unicode.GetString(tmp1);

                listred = sdict;
                // A result shorter than two characters is not added, so ch never has more entries
                // than en.
                if (listred.Length>1)
                {
                    // The same escaping as the English side, so equal texts compare equal at
                    // export.
                    ddict.ch.Add(listred.Replace("\n", "\\n").Replace("\r", "\\n"));
                    listred = "";
                }
            }
            fs.Close();
        }
        /// <summary>
        /// Copies the file to a fixed temporary path, runs an external tool on the copy through a
        /// hidden cmd.exe fed via standard input, and copies the result back over the source only
        /// if the copy grew.
        /// </summary>
        public static void exeup自动脱壳函数(string exefilepath)
        {
            File.Copy(exefilepath, "c:\\tep.exe", true);
            FileInfo fui = new FileInfo(exefilepath);
            long exelen = fui.Length;
            // The newline splits this into two commands for cmd; an exit command follows so the
            // shell ends.
            string upcode = "@echo off\nc:\\elftran.exe -nocompress c:\\tep.exe";
            Process pupcode = new Process();//新建进程对象
            pupcode.StartInfo.FileName = "cmd.exe";
            pupcode.StartInfo.UseShellExecute = false; //关闭Shell使用
            pupcode.StartInfo.RedirectStandardInput = true;   //重定向标准输入
            pupcode.StartInfo.RedirectStandardOutput = true;   //重定向标准输出
            pupcode.StartInfo.RedirectStandardError = true;   //重定向错误输出
            pupcode.StartInfo.CreateNoWindow = true; //设置不显示窗口
            pupcode.Start();
            string line = upcode;
            pupcode.StandardInput.WriteLine(line);
            pupcode.StandardInput.WriteLine("exit");
            // Output is read to the end before waiting, so the child cannot stall on a full output
            // pipe.
            while (!pupcode.StandardOutput.EndOfStream)
            {
                line = pupcode.StandardOutput.ReadLine();
                Console.WriteLine(line);
            }
            pupcode.WaitForExit();
            pupcode.Close();
            FileInfo fui32 = new FileInfo("c:\\tep.exe");
            long exelen32 = fui32.Length;
            // An unchanged size counts as a failed first run, so the same command runs once more
            // and the size is measured again.
            if (exelen32 == exelen)
            {
                string upcode2 = "@echo off\nc:\\elftran.exe -nocompress c:\\tep.exe";
                Process pupcode2 = new Process();//新建进程对象
                pupcode2.StartInfo.FileName = "cmd.exe";
                pupcode2.StartInfo.UseShellExecute = false; //关闭Shell使用
                pupcode2.StartInfo.RedirectStandardInput = true;   //重定向标准输入
                pupcode2.StartInfo.RedirectStandardOutput = true;   //重定向标准输出
                pupcode2.StartInfo.RedirectStandardError = true;   //重定向错误输出
                pupcode2.StartInfo.CreateNoWindow = true; //设置不显示窗口
                pupcode2.Start();
                string line2 = upcode2;
                pupcode2.StandardInput.WriteLine(line2);
                pupcode2.StandardInput.WriteLine("exit");
                while (!pupcode2.StandardOutput.EndOfStream)
                {
                    line2 = pupcode2.StandardOutput.ReadLine();
                    Console.WriteLine(line2);
                }
                pupcode2.WaitForExit();
                pupcode2.Close();
                exelen32 = new FileInfo("c:\\tep.exe").Length;
            }
            // A same-size or smaller result leaves the source untouched and the flag unset.
            if (exelen32 > exelen)
            {
                File.Copy("c:\\tep.exe", exefilepath, true);
                exehh.is用户是否脱壳了文件 = true;
            }
        }
        /// <summary>
        /// Writes one line for each index where the English and translated texts differ, skipping
        /// identical pairs, then a fixed closing line. Indexing ch with each en index requires ch
        /// to have at least as many entries as en.
        /// </summary>
        private void save导出字典(string ddictpath)
        {
            FileInfo ddpath = new FileInfo(ddictpath);
            FileStream fs = ddpath.Create();
            // With Encoding.UTF8 the writer puts a byte-order mark at the start of the file.
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);

            //加载字典数组
            for (int i = 0; i < ddict.en.Count; i++)
            {
                //应为返回类型是object类型所以转换成字符串
                if (ddict.en[i].ToString() != ddict.ch[i].ToString())
                {
                    ddict.en[i].ToString().Replace("\r\n", "-");
                    ddict.ch[i].ToString().Replace("\r\n", "-");
                    sw.WriteLine(ddict.en[i] + "|" + ddict.ch[i]);
                }
            }
            sw.WriteLine("|作者空间：http://space.example/author");
            sw.Close();
        }
    #region 界面响应

		/// <summary>
		/// The file is unpacked in place before scanning, so the recorded offsets refer to the
		/// unpacked bytes.
		/// </summary>
		void Btn选择旧版英文EXEClick(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openEmbinaryDialog1 = new System.Windows.Forms.OpenFileDialog();            //创建一个文件读取类
            openEmbinaryDialog1.Filter = "S60 3rd exe file(*.exe)|*.exe|S60 3rd dll file(*.dll)|*.dll";                    //如果打开英文类型;
            openEmbinaryDialog1.Title = "请选择旧版英文EXE文件";
            //判断用户是否点击了打开按钮   
            if (openEmbinaryDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txt旧版英文EXE路径.Text = openEmbinaryDialog1.FileName;

                //调用函数脱壳
                exeup自动脱壳函数(openEmbinaryDialog1.FileName);
                //读取英文单词到数组
                exeread读取英文单词到数组(openEmbinaryDialog1.FileName);

            }
		}
		/// <summary>
		/// The English scan must come first, because the translated reader uses its offsets and
		/// entry lengths.
		/// </summary>
		void Btn选择旧版中文EXEClick(object sender, EventArgs e)
		{
			if (txt旧版英文EXE路径.Text!="")
            {
                System.Windows.Forms.OpenFileDialog openEmbinaryDialog1 = new System.Windows.Forms.OpenFileDialog();            //创建一个文件读取类
                openEmbinaryDialog1.Filter = "S60 3rd exe file(*.exe)|*.exe|S60 3rd dll file(*.dll)|*.dll";
                openEmbinaryDialog1.Title = "请选择旧版汉化EXE文件";
                //判断用户是否点击了打开按钮   
                if (openEmbinaryDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txt旧版中文EXE路径.Text = openEmbinaryDialog1.FileName;

                    //调用函数脱壳
                    exeup自动脱壳函数(openEmbinaryDialog1.FileName);
                    //读取中文单词到数组
                    exeread读取中文单词到数组(openEmbinaryDialog1.FileName);

                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择旧版英文EXE！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}
		/// <summary>
		/// Both files have already been unpacked in place by the selection handlers, so equal sizes
		/// are compared on the unpacked files, which is what the shared offsets rely on.
		/// </summary>
		void Btn提取EXE字典Click(object sender, EventArgs e)
		{
			if (txt旧版中文EXE路径.Text!="" && txt旧版英文EXE路径.Text != "")
            {
                FileInfo fuen = new System.IO.FileInfo(txt旧版英文EXE路径.Text);
                FileInfo fuch = new System.IO.FileInfo(txt旧版中文EXE路径.Text);
                if (fuen.Length == fuch.Length)
                {
                    System.Windows.Forms.SaveFileDialog saveEmbinaryDialog1 = new System.Windows.Forms.SaveFileDialog();		//创建一个文件保存类
                    // The default name keeps the extension, so app.exe suggests app.exe.ict.
                    saveEmbinaryDialog1.FileName = fuch.Name + ".ict";
                    saveEmbinaryDialog1.Filter = "字典文件(*.ict)|*.ict";
                    saveEmbinaryDialog1.Title = "请选择您要保存字典的路径：";
                    if (saveEmbinaryDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        save导出字典(saveEmbinaryDialog1.FileName);
                        MessageBox.Show("文件保存完成!\n"+saveEmbinaryDialog1.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("无法导出字典！\n可能是以下原因无法导出字典\n1：您选择的不是同一个版本的EXE文件\n2：自动脱壳失败，请手动脱壳后再导出字典\n", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择 EXE 文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

		}
		void Btn帮助Click(object sender, EventArgs e)
		{
			EXEtoICThelpform EXEtoICThelpform1 = new EXEtoICThelpform();
            EXEtoICThelpform1.ShowDialog();
		}
		/// <summary>
		/// Captions are swapped only when the setting holds the string "true". Any exception, such
		/// as a language list with too few entries, is swallowed; captions set before it keep their
		/// new text and the rest keep the designer text.
		/// </summary>
		void EXEtoICTFormLoad(object sender, EventArgs e)
		{
            try
            {
                if (Set.is是否使用外挂语言=="true")
                {
                    groupBox1.Text = MainForm.formlang[54];//请选择旧版英文 EXE/DLL 文件
                    btn选择旧版英文EXE.Text = MainForm.formlang[55];//选择旧版英文EXE(&F)
                    groupBox2.Text = MainForm.formlang[56];//请选择旧版汉化 EXE/DLL 文件
                    btn选择旧版中文EXE.Text = MainForm.formlang[57];//选择旧版中文EXE(&A)
                    btn提取EXE字典.Text = MainForm.formlang[58];//导出字典(&C)
                    btn帮助.Text = MainForm.formlang[59];//帮助(&H)
                    this.Text = MainForm.formlang[60];//提取 EXE/DLL 字典工具
                }
            }
            catch (Exception) { }

		}
	#endregion		
    }
}
