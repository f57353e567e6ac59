/*
 * Loads, classifies, lists and saves the translatable strings of resource, Python, text and
 * executable files, and restores or records the main window's state at start and exit. Each reader
 * finds strings in the file and passes each one to 添加资源行, which grows the parallel lists
 * (ddict.en/ch/chleng, DATA, CH, OFFEL, LENGTH, CHLENGTH, exehh.addtepy) and listView1 together,
 * so one row index addresses all of them. listView1 columns hold number, source, translation,
 * offset, length and translation length. Each save reads the translation column back and writes it
 * at the stored offsets. Text formats are rebuilt from the full text, while binary formats patch a
 * copy of the original bytes kept in DATA2.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace SelbeVia
{
    public partial class MainForm : Form
    {
        //全局屏蔽列表文件
        public static string ShieldPath = Application.StartupPath + "\\Shield.txt";
        //PY与文本文件读取时的全文与编码，保存时按偏移替换
        private string 源文本 = "";
        /// <summary>
        /// Set from the byte order mark found at read time; on save it is reused only when the
        /// original bytes started with a UTF-8 or UTF-16 LE mark.
        /// </summary>
        private Encoding 源文本编码 = Encoding.UTF8;

        #region 启动与退出
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Settings are read first because every later step here depends on values in Set.
            SetLz.读取设置();
            this.Text = "汉化狂人 4.0 版 By 示例作者";
            if (Set.is是否使用外挂语言 == "true")
            {
                // Without a readable language file every window keeps its own texts.
                try
                {
                    formlang.Clear();
                    formlang.AddRange(File.ReadAllLines(SetLz.程序目录文件(Set.is语言名称), Encoding.UTF8));
                    // formlang[205] is also the title that 选择保存路径 compares against to decide that
                    // no file is open.
                    this.Text = formlang[205];
                }
                catch (Exception)
                {
                    // Any failure, such as a missing file or fewer than 206 lines, turns the
                    // option off, so the built-in title and texts apply from here on.
                    Set.is是否使用外挂语言 = "false";
                }
            }
            // Stored as "width,height,left,top", the same format FormClosing writes; for example
            // "800,600,100,50" gives size 800x600 at point (100,50).
            string[] place = Set.is窗体大小位置.Split(',');
            this.Size = new Size(int.Parse(place[0]), int.Parse(place[1]));
            this.Location = new Point(int.Parse(place[2]), int.Parse(place[3]));
            listView1.ContextMenuStrip = Set.is主窗体是否显示右键菜单 == "true" ? Menu主窗体右键菜单 : null;
            listView1.ShowItemToolTips = Set.is当鼠标放到列表时是否显示气泡 == "true";
            skinEngine1.SkinFile = SetLz.程序目录文件(Set.is皮肤名称);
            skinEngine1.Active = Set.is是否启用皮肤 == "true";
            // Cleared before loading so that a second load does not duplicate entries.
            Set.Shield.Clear();
            if (File.Exists(ShieldPath))
            {
                Set.Shield.AddRange(File.ReadAllLines(ShieldPath, Encoding.UTF8));
            }
            RegistForm.检查注册();
            if (Set.is自动检测更新 == "true")
            {
                // The handler is subscribed before the thread starts so that a fast result is not
                // missed; the background flag keeps the thread from holding the process open at
                // exit.
                UpdateChecked += 更新检查完成;
                thCheckUpdate = new Thread(检查更新);
                thCheckUpdate.IsBackground = true;
                thCheckUpdate.Start();
            }
            // Exit.bin says "false" while a file is open; at start that means the last run
            // did not end normally.
            string exitPath = Application.StartupPath + "\\Exit.bin";
            if (File.Exists(exitPath))
            {
                // Exit.bin holds three lines: a flag, a time, and the path of the file being
                // translated.
                string[] lines = File.ReadAllLines(exitPath, Encoding.Unicode);
                // Recovery needs all three lines, the flag "false", a path that still exists and
                // the user's consent.
                if (lines.Length > 2 && lines[0] == "false" && File.Exists(lines[2]) &&
                    MessageBox.Show("上次没有正常退出软件！\n您是否要恢复上次汉化的文件？\n" + lines[2], "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    打开资源文件(lines[2]);
                    // The file is reopened first so that the dictionary restored next has rows to
                    // go into.
                    dr异常退出字典();
                }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SetSX.is退出时是否提示 == "true" &&
                MessageBox.Show("您确定要退出软件吗？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            // Geometry is stored only in the normal state, so a minimized or maximized size never
            // becomes the saved size.
            if (WindowState == FormWindowState.Normal)
            {
                Set.is窗体大小位置 = Width + "," + Height + "," + Left + "," + Top;
                SetLz.写入设置("is窗体大小位置", Set.is窗体大小位置);
            }
            // Writing "true" with the current hhpath marks a clean exit, so the next start will
            // not offer recovery; Unicode matches the encoding used for reading.
            StreamWriter exitWriter = new StreamWriter(Application.StartupPath + "\\Exit.bin", false, Encoding.Unicode);
            exitWriter.WriteLine("true");
            exitWriter.WriteLine(DateTime.Now.ToString());
            exitWriter.WriteLine(hhpath);
            exitWriter.Close();
        }
        #endregion

        #region 文件类型
        /// <summary>
        /// 组合打开保存对话框的文件类型，经常打开的类型排在最前
        /// </summary>
        private void FileFilter(string type)
        {
            // Each entry is "key|dialog filter", and the split is limited to two parts so the
            // filter keeps its own bars.
            string[] filters = { "rsc|Rsc File(*.rsc;*.r**)|*.r??", "py|Py File(*.py)|*.py",
                                 "pyc|Pyc/Class File(*.pyc;*.class)|*.pyc;*.class", "exe|S60 3rd Exe/Dll File(*.exe;*.dll)|*.exe;*.dll",
                                 "txt|Txt File(*.txt;*.ini;*.lng)|*.txt;*.ini;*.lng" };
            string first = "", rest = "";
            foreach (string filter in filters)
            {
                string[] part = filter.Split(new char[] { '|' }, 2);
                // The matching entry goes first and the others keep their order; for "py" the
                // result starts "Py File(*.py)|*.py|Rsc File…". An unknown type leaves the list in
                // its original order.
                if (part[0] == type)
                {
                    first = part[1] + "|";
                }
                else
                {
                    rest += part[1] + "|";
                }
            }
            ddict.fileFilter = first + rest + "全部文件(*.*)|*.*";
        }

        /// <summary>
        /// 判断文件类型，结果写入 ddict.filetype
        /// </summary>
        private void FileTYPE(string path)
        {
            FileInfo fi = new FileInfo(path);
            string ext = fi.Extension.ToLower();
            // The read-only check comes first and wins over any extension.
            if (fi.IsReadOnly)
            {
                ddict.filetype = "isreadonlytrue";
                MessageBox.Show("文件为只读文件！请去掉只读属性后再汉化！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (ext == ".rsc" || Regex.IsMatch(ext, @"^\.r\d\d$"))
            {
                // 压缩资源的文件头（RSC.LoadRSCResource 读取的 type）
                byte[] head = new byte[4];
                using (FileStream fs = fi.OpenRead())
                {
                    fs.Read(head, 0, 4);
                }
                // The first four bytes are read in machine byte order and compared with one fixed
                // value: a match gives "rscascii", and anything else gives "erroruincode".
                ddict.filetype = BitConverter.ToUInt32(head, 0) == 0x101F4A6B ? "rscascii" : "erroruincode";
            }
            else if (ext == ".py")
            {
                ddict.filetype = "py";
            }
            else if (ext == ".pyc" || ext == ".class")
            {
                ddict.filetype = "pyc";
            }
            else if (ext == ".exe" || ext == ".dll" || ext == ".arsc" || ext == ".xml")
            {
                ddict.filetype = "errorexe";
            }
            else if (ext == ".txt" || ext == ".ini" || ext == ".lng")
            {
                ddict.filetype = "errorapp";
            }
            else
            {
                ddict.filetype = "Note";
            }
        }

        private void BakFile(string path)
        {
            if (SetSX.is是否自动备份文件 == "true")
            {
                // Overwrites any earlier .bak of the same file.
                File.Copy(path, path + ".bak", true);
            }
        }
        #endregion

        #region 读取
        private void urscread把U码读取到数组(string filepath)
        {
            清空资源行();
            // The scan starts at byte 0 of the file after the row lists have been emptied.
            U码扫描(filepath, 0);
        }

        /// <summary>
        /// 添加一行，行的各个数组同时增加
        /// </summary>
        private void 添加资源行(string text, int offsetValue, int length)
        {
            // Empty or shielded text gets no row, so the row count can be lower than the number of
            // strings found; offsets travel with each row, not with the scan index.
            if (text.Length == 0 || Shield(text))
            {
                return;
            }
            ddict.en.Add(text);
            ddict.ch.Add("");
            ddict.chleng.Add("");
            // Both \n and \r are shown as the two characters \n, so "a\r\nb" is displayed as
            // "a\n\nb".
            DATA.Add(text.Replace("\n", "\\n").Replace("\r", "\\n"));
            CH.Add("");
            OFFEL.Add(offsetValue);
            LENGTH.Add(length);
            CHLENGTH.Add("");
            // "2000" is the default pad pair that exesave writes as bytes 20 00 into unused
            // character slots.
            exehh.addtepy.Add("2000");
            // The number column counts from 1.
            listView1.Items.Add(new ListViewItem(new string[] { (listView1.Items.Count + 1).ToString(),
                text.Replace("\n", "\\n").Replace("\r", "\\n"), "", offsetValue.ToString(), length.ToString(), "" }));
        }

        /// <summary>
        /// 读取全文（按 BOM 判断编码）
        /// </summary>
        private void 读取源文本(string filepath)
        {
            清空资源行();
            FileInfo fi = new FileInfo(filepath);
            savename = fi.Name;
            DATA2 = File.ReadAllBytes(filepath);
            // With detection on, a byte order mark picks the encoding and is left out of the text;
            // without one the text is read as UTF-8. Offsets therefore count characters after any
            // mark.
            using (StreamReader reader = new StreamReader(new MemoryStream(DATA2), new UTF8Encoding(false), true))
            {
                源文本 = reader.ReadToEnd();
                // CurrentEncoding reflects the detected mark only once reading has started, which
                // is why it is taken after ReadToEnd.
                源文本编码 = reader.CurrentEncoding;
            }
        }

        private void pyread把PY文件读取到数组(string filepath)
        {
            读取源文本(filepath);
            // 注释跳过；字符串内容中的 \uXXXX 由 Decode 显示为文字
            foreach (Match m in Regex.Matches(源文本, @"#[^\n]*|(['""])((?:\\.|(?!\1)[^\\\n])*)\1"))
            {
                if (m.Groups[2].Success)
                {
                    string text = Regex.Replace(m.Groups[2].Value, @"(\\u[0-9a-fA-F]{4})+", u => Decode(u.Value.Replace("\\u", "")));
                    添加资源行(text, m.Groups[2].Index, m.Groups[2].Length);
                }
            }
        }

        private void txtread把文本文件读取到数组(string filepath)
        {
            读取源文本(filepath);
            int start = 0;
            foreach (string line in 源文本.Split('\n'))
            {
                // Trimming \r lets CRLF files produce clean rows.
                添加资源行(line.TrimEnd('\r'), start, line.TrimEnd('\r').Length);
                // The offset advances by the untrimmed length plus the split \n. For "ab\r\ncd"
                // the rows are "ab" at 0 and "cd" at 4, each of length 2. Skipped empty lines
                // still advance it.
                start += line.Length + 1;
            }
        }

        private void exeread读取文件到数组(string filepath)
        {
            清空资源行();
            savename = new FileInfo(filepath).Name;
            DATA2 = File.ReadAllBytes(filepath);
            EXEtoICTForm scan = new EXEtoICTForm();
            scan.exeread读取英文单词到数组(filepath);
            // The scanner fills ddict.en, so the words are copied out and the list is cleared
            // before 添加资源行 adds them again alongside the other lists.
            string[] words = (string[])ddict.en.ToArray(typeof(string));
            ddict.en.Clear();
            for (int i = 0; i < words.Length; i++)
            {
                string text = words[i].Replace("\\n", "\n");
                // The length is in characters; exesave writes two bytes for each one starting at
                // this offset.
                添加资源行(text, scan.offest[i], text.Length);
            }
        }

        /// <summary>
        /// 脱壳后判断是否为 S60 3rd 的 E32 文件（UTF-16 字符串）
        /// </summary>
        private void exeup自动脱壳加壳函数(string filepath)
        {
            EXEtoICTForm.exeup自动脱壳函数(filepath);
            byte[] head = new byte[4];
            using (FileStream fs = File.OpenRead(filepath))
            {
                fs.Read(head, 0, 4);
            }
            // After unpacking, the first four bytes are checked against a fixed pattern; a match
            // sets the flag to "u" and anything else leaves it empty and shows an error.
            exehh.is判断EXE文件是什么编码 = (head[0] == 0x7a || head[0] == 0x79) && head[1] == 0 && head[2] == 0 && head[3] == 0x10 ? "u" : "";
            if (exehh.is判断EXE文件是什么编码 != "u")
            {
                MessageBox.Show("您选择的不是有效的 3rd Exe/Dll 文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存前的检查（同 saversc：需要打开文件，未注册只能保存小于 2KB 的文件），返回保存路径
        /// </summary>
        private string 选择保存路径(string filter)
        {
            string emptyTitle = Set.is是否使用外挂语言 == "true" ? formlang[205] : "汉化狂人 4.0 版 By 示例作者";
            // An unchanged startup title means no file has been opened.
            if (this.Text == emptyTitle)
            {
                MessageBox.Show("没有可保存文件！请先选择文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            // Saving goes ahead when the copy is registered or the opened file (hhpath) is under
            // 2048 bytes.
            if (!(isregist || new FileInfo(hhpath).Length < 2048L))
            {
                MessageBox.Show("未注册版本！无法保存大于 2KB 的文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = "汉化文件-" + savename;
            saveDialog.Filter = filter;
            saveDialog.Title = "请选择您要保存文件的路径：";
            // Returns null when the user cancels, and callers then stop.
            return saveDialog.ShowDialog() == DialogResult.OK ? saveDialog.FileName : null;
        }

        private void 保存完成(string path, byte[] data)
        {
            File.WriteAllBytes(path, data);
            // The dictionary work runs through UpictFile, which marshals itself back onto the
            // interface thread.
            Thread worker = new Thread(UpictFile);
            worker.Start();
            MessageBox.Show("文件保存完成!\n" + path, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ddict.issave = true;
            ddict.isset = false;
        }

        /// <summary>
        /// 按偏移把译文替换回全文，从最后一行开始，前面的偏移不变
        /// </summary>
        private void 保存源文本(string filter, bool encode)
        {
            string path = 选择保存路径(filter);
            if (path == null)
            {
                return;
            }
            string text = 源文本;
            // Rows are replaced from last to first, so a replacement of a different length only
            // shifts text after it and the offsets of rows still to be done stay valid. With rows
            // at 10 (length 3) and 20 (length 5), editing 20 first leaves offset 10 correct.
            for (int i = listView1.Items.Count - 1; i >= 0; i--)
            {
                string chinese = listView1.Items[i].SubItems[2].Text;
                if (chinese != "")
                {
                    if (encode)
                    {
                        // With encode set, as for .py, every character outside ASCII is replaced
                        // by what Encode returns.
                        chinese = Regex.Replace(chinese, @"[^\x00-\x7f]", c => Encode(c.Value));
                    }
                    int start = int.Parse(listView1.Items[i].SubItems[3].Text);
                    text = text.Remove(start, int.Parse(listView1.Items[i].SubItems[4].Text)).Insert(start, chinese);
                }
            }
            MemoryStream stream = new MemoryStream();
            // The detected encoding is kept only when the original began with 0xEF or 0xFF;
            // otherwise the output is UTF-8 without a byte order mark.
            StreamWriter writer = new StreamWriter(stream, DATA2.Length > 1 && (DATA2[0] == 0xEF || DATA2[0] == 0xFF) ? 源文本编码 : new UTF8Encoding(false));
            writer.Write(text);
            writer.Close();
            保存完成(path, stream.ToArray());
        }

        private void savePY()
        {
            保存源文本("Py File(*.py)|*.py|全部文件(*.*)|*.*", true);
        }

        private void save文本文件()
        {
            保存源文本("Txt File(*.txt;*.ini;*.lng)|*.txt;*.ini;*.lng|全部文件(*.*)|*.*", false);
        }

        private void HexWriteFromOriginal(int HexNum)
        {
            // The working byte list is rebuilt from the original bytes before offsetadd and the
            // translation writer run.
            dataoffset.Clear();
            foreach (byte b in DATA2)
            {
                dataoffset.Add(b);
            }
            offsetadd();
            HexWriteTranslations(HexNum);
        }

        private void urscsave保存汉化后的U码RSC文件()
        {
            string path = 选择保存路径("Rsc File(*.Rsc)|*.Rsc|R** File(*.R**)|*.R**|全部文件(*.*)|*.*");
            if (path == null)
            {
                return;
            }
            // Rebuilding from DATA2 each time means repeated saves start from the unmodified file.
            dataoffset.Clear();
            foreach (byte b in DATA2)
            {
                dataoffset.Add(b);
            }
            HexWriteTranslations(listView1.Items.Count);
            byte[] data = new byte[dataoffset.Count];
            for (int i = 0; i < data.Length; i++)
            {
                // dataoffset holds its elements as objects, so each is turned back into a byte
                // through its text form.
                data[i] = (byte)int.Parse(dataoffset[i].ToString());
            }
            保存完成(path, data);
        }

        private void exesave保存汉化后的EXE文件()
        {
            string path = 选择保存路径("S60 3rd Exe/Dll File(*.exe;*.dll)|*.exe;*.dll|全部文件(*.*)|*.*");
            if (path == null)
            {
                return;
            }
            // A clone is patched so that DATA2 keeps the original bytes for later saves.
            byte[] data = (byte[])DATA2.Clone();
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // The list shows line breaks as \n, so they are turned back into real newlines
                // before writing.
                string chinese = listView1.Items[i].SubItems[2].Text.Replace("\\n", "\n");
                if (chinese == "")
                {
                    continue;
                }
                int start = int.Parse(listView1.Items[i].SubItems[3].Text);
                // 没有用到的字符位置填入 addtepy 的内容，如 "2000" 为 20 00
                string fill = exehh.addtepy[i].ToString();
                // Exactly the stored number of UTF-16 LE units is written, so the file size never
                // changes. A shorter translation is padded with the row's pad pair and a longer
                // one is cut off. With length 5 and translation "中文", two characters are written
                // and three slots get bytes 20 00.
                for (int k = 0; k < int.Parse(listView1.Items[i].SubItems[4].Text); k++)
                {
                    byte[] unit = k < chinese.Length ? Encoding.Unicode.GetBytes(chinese.Substring(k, 1))
                                                      : new byte[] { Convert.ToByte(fill.Substring(0, 2), 16), Convert.ToByte(fill.Substring(2, 2), 16) };
                    data[start + k * 2] = unit[0];
                    data[start + k * 2 + 1] = unit[1];
                }
            }
            保存完成(path, data);
        }

        /// <summary>
        /// 保存后自动导出字典并提示新的翻译（在界面线程上执行，提示窗口不会在两个线程上同时打开）
        /// </summary>
        private void UpictFile()
        {
            // Both dictionary steps run on the interface thread through Invoke, even though the
            // caller started a worker thread.
            Invoke((MethodInvoker)delegate
            {
                if (SetDict.iszddcdict == "true")
                {
                    zddcddict();
                }
                isifnewdict();
            });
        }
        #endregion

        #region 列表
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            // Index is the selected row shared with find and the other editing code.
            Index = listView1.SelectedIndices[0];
            tool多个翻译显示.Items.Clear();
            // isNFY columns 1 to 9 hold alternative translations for a row; the bounds checks
            // cover a missing array or a list longer than it.
            for (int k = 1; isNFY != null && Index < isNFY.GetLength(0) && k < 10; k++)
            {
                if (isNFY[Index, k] != null)
                {
                    tool多个翻译显示.Items.Add(isNFY[Index, k]);
                }
            }
        }

        /// <summary>
        /// 其它原文相同的行使用同样的译文和长度
        /// </summary>
        public void find(string english, string chinese, int length)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // Every other row with exactly the same source text receives the translation. Its
                // length column takes the passed value, and ddict.chleng copies the selected row's
                // entry.
                if (i != Index && listView1.Items[i].SubItems[1].Text == english)
                {
                    listView1.Items[i].SubItems[2].Text = chinese;
                    listView1.Items[i].SubItems[5].Text = length.ToString();
                    ddict.ch[i] = chinese;
                    ddict.chleng[i] = ddict.chleng[Index];
                }
            }
        }

        /// <summary>
        /// 按文件类型计算译文长度（同 listView1_DoubleClick）
        /// </summary>
        public static object 译文长度(string chinese)
        {
            // For these types the result is a string of two bytes per character plus 2, so "中文"
            // gives "6".
            if (ddict.filetype == "rscascii" || ddict.filetype == "errorapp")
            {
                return (chinese.Length * 2 + 2).ToString();
            }
            if (ddict.filetype == "py" || ddict.filetype == "pyc")
            {
                // Python types count three bytes per character, giving the number 6 for "中文";
                // other types return the character count.
                return chinese.Length * 3;
            }
            return chinese.Length;
        }

        //把开始汉化窗口改过的行写入列表
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!ddict.isreadch)
            {
                return;
            }
            // The flag is cleared before copying, so each signal triggers one pass.
            ddict.isreadch = false;
            for (int i = 0; i < listView1.Items.Count && i < ddict.ch.Count; i++)
            {
                string chinese = ddict.ch[i].ToString();
                // Only non-empty values that differ are copied, so an empty entry in ddict.ch
                // never clears a translation in the list.
                if (chinese != "" && chinese != listView1.Items[i].SubItems[2].Text)
                {
                    listView1.Items[i].SubItems[2].Text = chinese;
                    listView1.Items[i].SubItems[5].Text = ddict.chleng[i].ToString();
                    if (ddict.filetype == "errorexe")
                    {
                        // A changed executable row goes back to the default pad pair.
                        exehh.addtepy[i] = "2000";
                    }
                }
            }
        }

        private void timer自动导出字典_Tick(object sender, EventArgs e)
        {
            dczd自动导出字典();
        }

        private void toolTXT输入要搜索的内容_TextChanged(object sender, EventArgs e)
        {
            string key = toolTXT输入要搜索的内容.Text.ToLower();
            int count = 0;
            foreach (ListViewItem item in listView1.Items)
            {
                // The search is case-insensitive over source and translation; an empty key
                // deselects every row, and the label then shows the total.
                item.Selected = key != "" && (item.SubItems[1].Text.ToLower().Contains(key) || item.SubItems[2].Text.ToLower().Contains(key));
                if (item.Selected)
                {
                    count++;
                    item.EnsureVisible();
                }
            }
            tool搜索结果.Text = key == "" ? "全部资源：" + listView1.Items.Count : "搜索结果：" + count;
        }

        private void 显示有多个翻译的行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; isNFY != null && i < listView1.Items.Count && i < isNFY.GetLength(0); i++)
            {
                // A non-null second column means a row has at least two translations; such rows
                // are selected and shaded.
                listView1.Items[i].Selected = isNFY[i, 2] != null;
                if (isNFY[i, 2] != null)
                {
                    listView1.Items[i].BackColor = Color.RoyalBlue;
                    listView1.Items[i].EnsureVisible();
                }
            }
        }

        private void 清除所有多个翻译的行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Selected = false;
                // Restores the list's own background to undo the shading.
                item.BackColor = listView1.BackColor;
            }
        }

        public bool Shield(string text)
        {
            return Set.Shield.Contains(text);
        }

        private void 添加选中词条ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要屏蔽的词条！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                // Duplicates are not added, but rows already listed stay until the file is read
                // again.
                if (!Shield(item.SubItems[1].Text))
                {
                    Set.Shield.Add(item.SubItems[1].Text);
                }
            }
            File.WriteAllLines(ShieldPath, Set.Shield.ToArray(), Encoding.UTF8);
        }

        private void 显示屏蔽列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("全局屏蔽：" + Set.Shield.Count + "\n" + string.Join("\n", Set.Shield.ToArray()), "屏蔽列表：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// PYC 的字符串是否为可以显示的文字，字节码不列出
        /// </summary>
        public static bool IsChina(string text)
        {
            foreach (char c in text)
            {
                // Returns false on a replacement character or any control character other than
                // newline, carriage return and tab; an empty string passes.
                if (c == '\uFFFD' || (char.IsControl(c) && c != '\n' && c != '\r' && c != '\t'))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 菜单
        private void 保存资源文件到TXTRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveresTXT();
        }

        private void 导入Dat字典ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drdatzd();
            toolStripDropDownButton字典操作.Visible = isdrzd;
        }

        private void 退出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 设置软件属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SetLz().ShowDialog();
        }

        private void 测试人员SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new about测试人员().ShowDialog();
        }

        private void mBM汉化MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new MBM().Show();
        }

        private void 下载字典YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormDownloadIct().Show();
        }

        private void 查看签名VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (hhpath == "")
            {
                MessageBox.Show("请先选择您要汉化的文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ifSignOk(hhpath);
        }

        private void 简体转换到繁体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            转换译文(Simplified2Traditional);
        }

        private void 繁体转换到简体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            转换译文(Traditional2Simplified);
        }

        private void 转换译文(Func<string, string> convert)
        {
            try
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    if (listView1.Items[i].SubItems[2].Text != "")
                    {
                        listView1.Items[i].SubItems[2].Text = convert(listView1.Items[i].SubItems[2].Text);
                        // ddict.ch is kept in step with the list; if a conversion throws, rows
                        // before that point remain converted.
                        ddict.ch[i] = listView1.Items[i].SubItems[2].Text;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("简繁转换出错：\n" + ex.Message, "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Google 在线翻译
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            GoogleTranslateAuto();
        }

        //查看没有汉化的单词
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            // Requires file bytes and at least one row before the window opens.
            if (DATA2 == null || listView1.Items.Count == 0)
            {
                MessageBox.Show("请先选择您要汉化的文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            new FinallyWordForm().Show();
        }
        #endregion
    }
}
