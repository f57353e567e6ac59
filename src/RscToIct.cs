/*
 * Builds a translation dictionary by pairing the strings of an English resource file with those of
 * a translated resource file that has the same layout. Each file is loaded through the one shared
 * RSC reader into its own list box, one row per valid sub-item, and rows are paired purely by
 * position. The user keeps the two lists in step by selection, edits or deletes rows, and can
 * strip rows whose two sides are equal. Export writes each pair as a UTF-8 line
 * "original|translation" to an .ict file, subject to a size and registration check. The English
 * file must be chosen before the translated one.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security.Cryptography;

namespace SelbeVia
{
    /// <summary>
    /// 提取RSC资源对应的字典 
    /// </summary>
    public partial class RscToIct : Form
    {
        /// <summary>
        /// One reader instance serves both files: each read method closes it and reloads it, so
        /// after both files are opened it holds the translated file, and the list boxes are the
        /// only copy of the English strings.
        /// </summary>
        RSC r = new RSC();
        /// <summary>
        /// 提取RSC资源对应的字典
        /// </summary>
        public RscToIct()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 导出字典
        /// </summary>
        /// <param name="ddictpath">文件路径</param>
        void save导出字典(string ddictpath)
        {
            // FileInfo.Create creates the file or truncates an existing one, so choosing an
            // existing .ict path replaces its contents.
            FileInfo f = new FileInfo(ddictpath);
            FileStream fp = f.Create();
            // 以UTF8编码写入
            StreamWriter sw = new StreamWriter(fp, Encoding.UTF8);
            // The loops stop at the shorter list. For example, with 10 English rows and 8
            // translated rows, only the first 8 positions are considered.
            if (checkBox导出全部翻译.Checked == false)
            {
                for (int i = 0; i < listBox1.Items.Count && i < listBox2.Items.Count; i++)
                {
                    // Without the "export all" box, only rows whose two sides differ are written,
                    // each as "original|translation". Rows past the end of listBox2 have no
                    // translation and are not written.
                    if (listBox1.Items[i].ToString() != listBox2.Items[i].ToString())
                    {
                        sw.WriteLine(listBox1.Items[i].ToString().Replace("\\n", "\\n") + "|" + listBox2.Items[i].ToString().Replace("\\n", "\\n"));
                    }
                }
            }
            else
            {
                for (int i = 0; i < listBox1.Items.Count && i < listBox2.Items.Count; i++)
                {
                    // With "export all" checked, every paired row is written, including rows whose
                    // two sides are identical.
                    sw.WriteLine(listBox1.Items[i].ToString().Replace("\\n", "\\n") + "|" + listBox2.Items[i].ToString().Replace("\\n", "\\n"));
                }
            }
            // Three footer lines follow the pairs. Each starts with "|", so its left-hand
            // (original) side is empty.
            sw.WriteLine("|字典说明：如果字典出现“\\n”表示换行!");
            sw.WriteLine("|更多使用技巧请加入汉化狂人交流群：10000000");
            sw.WriteLine("|作者空间：http://author.example/");
            // Closing the writer flushes its buffer and also closes the underlying FileStream.
            sw.Close();
        }
        /// <summary>
        /// 断剑重铸之后 读取RSC资源个数和内容
        /// </summary>
        /// <param name="filepath">文件路径</param>
        void readRSC读取旧版英文RSC(string filepath)
        {
            // Clears the list before reloading, so opening a second English file replaces the rows
            // rather than appending to them.
            listBox1.Items.Clear();
            r.Close();
            r.LoadRSCResource(filepath);
            // Walks sectors in index order. For each sector, Find returns the first valid item
            // tagged with that sector, so a sector with no valid item adds no rows. This order is
            // what makes row i of the two files line up.
            for (int i = 0; i < r.ResourceCount; i++)
            {
                // The index/offset/compression strings built here are not used for the list. Only
                // the sub-item text below reaches listBox1.
                string[] sss = new string[3];
                sss[0] = i.ToString();
                sss[1] = r.ResourceIndexList[i].offset.ToString();
                if (r.IsCompressResource(i))
                {
                    sss[2] = "压缩";
                }
                else
                {
                    sss[2] = "未压缩";
                }
                RSC.RSC_RESOURCE_ITEM ri = r.ResourceList.Find(delegate(RSC.RSC_RESOURCE_ITEM ii) { return ii.valid && ii.sector_index == i; });
                if (ri != null)
                {
                    for (int j = 0; j < ri.sub_item_list.Count; j++)
                    {
                        if (ri.sub_item_list[j].valid)
                        {
                            // Line breaks become the two characters \n so each string fits on one
                            // list row. "\n" is replaced first, so a CRLF pair "a\r\nb" becomes
                            // "a\r\\nb" and then "a\\n\\nb", which is two \n markers.
                            listBox1.Items.Add(ri.sub_item_list[j].sdata.Replace("\n", "\\n").Replace("\r", "\\n"));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as the English reader, but it fills listBox2. Because it reloads the shared
        /// reader, the English file's data in r is discarded.
        /// </summary>
        void readRSC读取旧版中文RSC(string filepath)
        {
            listBox2.Items.Clear();
            r.Close();
            r.LoadRSCResource(filepath);
            for (int i = 0; i < r.ResourceCount; i++)
            {
                string[] sss = new string[3];
                sss[0] = i.ToString();
                sss[1] = r.ResourceIndexList[i].offset.ToString();
                if (r.IsCompressResource(i))
                {
                    sss[2] = "压缩";
                }
                else
                {
                    sss[2] = "未压缩";
                }
                RSC.RSC_RESOURCE_ITEM ri = r.ResourceList.Find(delegate(RSC.RSC_RESOURCE_ITEM ii) { return ii.valid && ii.sector_index == i; });
                if (ri != null)
                {
                    for (int j = 0; j < ri.sub_item_list.Count; j++)
                    {
                        if (ri.sub_item_list[j].valid)
                        {
                            // Applies the same newline encoding as the English side, so identical
                            // source strings compare equal in the removal and export steps.
                            listBox2.Items.Add(ri.sub_item_list[j].sdata.Replace("\n", "\\n").Replace("\r", "\\n"));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 打开英文版RSC
        /// </summary>
        private void btn打开英文版RSC_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter accepts any file name, so nothing here checks that the file is really a
            // resource file.
            ofd.Filter = "r** file(*.*)|*.*";
            ofd.Title = "请选择英文版的RSC文件！";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                listBox1.Items.Clear();
                txt英文版RSC路径.Text = ofd.FileName;
                // The path is stored before reading, and the translated-file button later tests
                // this box to enforce the open order.
                readRSC读取旧版英文RSC(ofd.FileName);
                lbl英文资源.Text = "英文资源：" + listBox1.Items.Count.ToString();
            }
        }
        /// <summary>
        /// 打开汉化版RSC
        /// </summary>
        private void btn打开汉化版RSC_Click(object sender, EventArgs e)
        {
            // An empty English path blocks choosing the translated file. This keeps the English
            // rows loaded first.
            if (txt英文版RSC路径.Text != "")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "r** file(*.*)|*.*";
                ofd.Title = "请选择汉化版的RSC文件！";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    listBox2.Items.Clear();
                    txt汉化版RSC路径.Text = ofd.FileName;
                    readRSC读取旧版中文RSC(ofd.FileName);
                    lbl中文资源.Text = "中文资源：" + listBox2.Items.Count.ToString();
                }
            }
            else
            {
                MessageBox.Show("请选择旧版本英文RSC文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 导出字典
        /// </summary>
        private void btn导出字典_Click(object sender, EventArgs e)
        {
            // Export needs at least one English row. An empty translated list is allowed but
            // yields only the footer lines, because the pairing loop stops at the shorter list.
            if (listBox1.Items.Count != 0)
            {
                // The size check uses the English file's length on disk, not the number of rows.
                FileInfo fl0 = new FileInfo(txt英文版RSC路径.Text);
                bool kzlx = false;
                // Export is allowed when registered, or when unregistered and the file is under
                // 2048 bytes. A 1500-byte file passes while unregistered, whereas a 3000-byte file
                // is refused with the message below.
                if (fl0.Length < 2048 && MainForm.isregist == false)
                {
                    kzlx = true;
                }
                else
                {
                    if (MainForm.isregist == true)
                    {
                        kzlx = true;
                    }
                    else
                    {
                        kzlx = false;
                    }

                }

                if (kzlx == true)
                {
                    FileInfo f1121 = new FileInfo(txt英文版RSC路径.Text);
                    SaveFileDialog ofd = new SaveFileDialog();
                    ofd.Filter = "字典文件(*.ict)|*.ict";
                    ofd.Title = "请选择您要保存字典的路径：";
                    // The suggested name appends "-字典.ict" to the English file name, extension
                    // included. For example, "game.rsc" becomes "game.rsc-字典.ict".
                    ofd.FileName = f1121.Name + "-字典.ict";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        save导出字典(ofd.FileName);
                        MessageBox.Show("文件保存完成!\n" + ofd.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("未注册版本只能提取 2KB 以内的文件资源！", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择文件!", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection is mirrored only while both lists have the same count. Once they differ,
            // each list selects on its own and the edit boxes stop updating.
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                listBox2.SelectedIndex = listBox1.SelectedIndex;
                // ListBox.Text gives the selected row's text. The edit boxes are hidden by
                // default, so they serve as a buffer for the modify actions.
                txtCH.Text = listBox2.Text;
                txtEN.Text = listBox1.Text;
                // The displayed position is one-based. With no selection, SelectedIndex is -1, so
                // it shows 0.
                lbl英文资源.Text = "英文资源：" + listBox1.Items.Count.ToString() + "    当前选中:" + (listBox1.SelectedIndex + 1);
                lbl中文资源.Text = "中文资源：" + listBox2.Items.Count.ToString() + "    当前选中:" + (listBox2.SelectedIndex + 1);
            }
        }
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                // Mirror of listBox1's handler, so a selection made on either side selects the
                // same row on the other.
                listBox1.SelectedIndex = listBox2.SelectedIndex;
                txtCH.Text = listBox2.Text;
                txtEN.Text = listBox1.Text;
                lbl英文资源.Text = "英文资源：" + listBox1.Items.Count.ToString() + "    当前选中:" + (listBox1.SelectedIndex + 1);
                lbl中文资源.Text = "中文资源：" + listBox2.Items.Count.ToString() + "    当前选中:" + (listBox2.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// Only the translated side changes: txtCH replaces the selected listBox2 row. txtEN must
        /// be non-blank but is not written back.
        /// </summary>
        private void btn修改_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                if (listBox1.Items.Count == listBox2.Items.Count)
                {
                    if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
                    {
                        if (txtEN.Text.Trim() != "" && txtCH.Text.Trim() != "" && listBox2.SelectedIndex >= 0)
                        {
                            // Assigning through the indexer replaces the row in place, so the
                            // counts stay equal and the pairing is kept.
                            listBox2.Items[listBox2.SelectedIndex] = txtCH.Text;
                        }
                        else
                        {
                            MessageBox.Show("请选择要修改的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("无法修改此资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("您选择的两个资源文件结点不相同\n或者因为汉化后的原因，不可删除。\n结点不同/汉化原因/版本不同", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btn删除_Click(object sender, EventArgs e)
        {
            // The delete button and its menu are hidden by default. When shown, clicking opens the
            // delete menu instead of deleting directly.
            contextMenuStrip2.Show();
        }

        /// <summary>
        /// Unlike the button, this menu action writes both boxes. It uses listBox1's selected index
        /// for both lists, which works because selection is mirrored while the counts are equal.
        /// </summary>
        private void 修改SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                if (listBox1.Items.Count == listBox2.Items.Count)
                {
                    if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
                    {
                        if (txtEN.Text.Trim() != "" && txtCH.Text.Trim() != "" && listBox1.SelectedIndex >= 0)
                        {
                            listBox1.Items[listBox1.SelectedIndex] = txtEN.Text;
                            listBox2.Items[listBox1.SelectedIndex] = txtCH.Text;
                        }
                        else
                        {
                            MessageBox.Show("请选择要修改的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("无法修改此资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("您选择的两个资源文件结点不相同\n或者因为汉化后的原因，不可删除。\n结点不同/汉化原因/版本不同", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Both help entries open the same modal help form.
        /// </summary>
        private void 帮助HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RsctoictHelp rf = new RsctoictHelp();
            rf.ShowDialog();
        }

        private void btn帮助_Click(object sender, EventArgs e)
        {
            RsctoictHelp rf = new RsctoictHelp();
            rf.ShowDialog();
        }

        /// <summary>
        /// Each list loses its own selected row and no equal-count check is made. Afterwards the
        /// counts can differ, which stops selection mirroring and makes the equal-count actions
        /// show their refusal message.
        /// </summary>
        private void toolStripMenuItem1删除_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
            {
                // Each list loses its own selected row.
                if (listBox1.SelectedIndex >= 0)
                {
                    listBox1.Items.RemoveAt(listBox1.SelectedIndex);
                }
                else
                {
                    MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (listBox2.SelectedIndex >= 0)
                {
                    listBox2.Items.RemoveAt(listBox2.SelectedIndex);
                }
                else
                {
                    MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void 删除选中SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same behaviour as the delete item above: there is no equal-count requirement, and
            // each list removes its own selection.
            if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
            {
                if (listBox1.SelectedIndex >= 0)
                {
                    listBox1.Items.RemoveAt(listBox1.SelectedIndex);
                }
                else
                {
                    MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (listBox2.SelectedIndex >= 0)
                {
                    listBox2.Items.RemoveAt(listBox2.SelectedIndex);
                }
                else
                {
                    MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// This one deletes only while the counts are equal, and only when both lists have a
        /// selection, so a matched pair goes together.
        /// </summary>
        private void 删除选中SToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
                {
                    // Continues when both lists have a selection.
                    if (listBox1.SelectedIndex >= 0 && listBox2.SelectedIndex >= 0)
                    {
                        listBox1.Items.RemoveAt(listBox1.SelectedIndex);
                        listBox2.Items.RemoveAt(listBox2.SelectedIndex);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("您选择的两个资源文件结点不相同\n或者因为汉化后的原因，不可删除。\n结点不同/汉化原因/版本不同", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Removes every position whose two sides are identical, keeping the lists in step by
        /// removing the same index from both.
        /// </summary>
        private void 删除全部相同AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                // After a removal, i-- makes the next pass re-examine the same index, which now
                // holds the following row. For example, [a,b,c] vs [a,x,c]: i=0 matches and is
                // removed; then i=0 holds b/x and is kept; i=1 holds c/c and is removed. The
                // result is [b] vs [x].
                for (int i = 0; i < listBox1.Items.Count; i++)
                {
                    if (listBox1.Items[i].ToString() == listBox2.Items[i].ToString())
                    {
                        listBox2.Items.RemoveAt(i);
                        listBox1.Items.RemoveAt(i);
                        i--;
                    }
                }
                // A second pass over the already filtered lists repeats the same test.
                for (int i = 0; i < listBox1.Items.Count; i++)
                {
                    if (listBox1.Items[i].ToString() == listBox2.Items[i].ToString())
                    {
                        listBox2.Items.RemoveAt(i);
                        listBox1.Items.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                MessageBox.Show("您选择的两个资源文件结点不相同\n或者因为汉化后的原因，不可删除。\n结点不同/汉化原因/版本不同", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Single-pass version of the equal-row removal, used from the right-click menu of the
        /// lists.
        /// </summary>
        private void 删除左右全部相同项AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == listBox2.Items.Count)
            {
                for (int i = 0; i < listBox1.Items.Count; i++)
                {
                    if (listBox1.Items[i].ToString() == listBox2.Items[i].ToString())
                    {
                        listBox2.Items.RemoveAt(i);
                        listBox1.Items.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                MessageBox.Show("您选择的两个资源文件结点不相同\n或者因为汉化后的原因，不可删除。\n结点不同/汉化原因/版本不同", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void listBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter removes rows from both lists, as the tooltip on the delete menu items says. It
            // requires both lists to be non-empty.
            if (e.KeyCode == Keys.Enter)
            {
                if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
                {
                    if (listBox1.Focus())
                    {
                        listBox1.Items.RemoveAt(listBox1.SelectedIndex);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (listBox2.Focus())
                    {
                        listBox2.Items.RemoveAt(listBox2.SelectedIndex);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter handling as listBox2's handler, so the key works whichever list has
            // focus.
            if (e.KeyCode == Keys.Enter)
            {
                if (listBox1.Items.Count != 0 && listBox2.Items.Count != 0)
                {
                    if (listBox1.Focus())
                    {
                        listBox1.Items.RemoveAt(listBox1.SelectedIndex);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (listBox2.Focus())
                    {
                        listBox2.Items.RemoveAt(listBox2.SelectedIndex);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("请选择资源文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void txtEN_Click(object sender, EventArgs e)
        {
            // Selecting all text on click lets the user retype an entry in one step.
            txtEN.SelectAll();
        }

        private void txtCH_Click(object sender, EventArgs e)
        {
            txtCH.SelectAll();
        }
        /// <summary>
        /// Sets the export-all tooltip. When the external-language setting is the string "true", it
        /// replaces captions with entries 219 to 237 of the shared language table.
        /// </summary>
        private void RscToIct_Load(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolTip tp = new System.Windows.Forms.ToolTip();
            tp.SetToolTip(checkBox导出全部翻译, "功能说明：\n如果选中，在导出字典时，软件会把所有的数据全部导出!\n如果不选中，软件在导出字典时，不会导出左右相同的数据!");
            // Any exception is swallowed. If the table is too short, captions set before the
            // failing index keep their new text and the rest keep the designer text.
            try
            {
                if (SelbeVia.Set.is是否使用外挂语言 == "true")
                {
                    this.groupBox1.Text = SelbeVia.MainForm.formlang[219];
                    this.btn打开英文版RSC.Text = SelbeVia.MainForm.formlang[220];
                    this.groupBox2.Text = SelbeVia.MainForm.formlang[221];
                    this.btn打开汉化版RSC.Text = SelbeVia.MainForm.formlang[222];
                    this.btn导出字典.Text = SelbeVia.MainForm.formlang[223];

                    this.toolStripMenuItem1删除.Text = SelbeVia.MainForm.formlang[224];
                    this.toolStripMenuItem1删除.ToolTipText = SelbeVia.MainForm.formlang[225];
                    this.删除SToolStripMenuItem.Text = SelbeVia.MainForm.formlang[226];
                    this.删除选中SToolStripMenuItem.Text = SelbeVia.MainForm.formlang[227];
                    this.删除左右全部相同项AToolStripMenuItem.Text = SelbeVia.MainForm.formlang[228];
                    this.修改SToolStripMenuItem.Text = SelbeVia.MainForm.formlang[229];
                    this.帮助HToolStripMenuItem.Text = SelbeVia.MainForm.formlang[230];

                    this.btn修改.Text = SelbeVia.MainForm.formlang[231];
                    this.btn删除.Text = SelbeVia.MainForm.formlang[232];

                    this.删除选中SToolStripMenuItem1.Text = SelbeVia.MainForm.formlang[233];
                    this.删除选中SToolStripMenuItem1.ToolTipText = SelbeVia.MainForm.formlang[234];
                    this.删除全部相同AToolStripMenuItem.Text = SelbeVia.MainForm.formlang[235];

                    this.btn帮助.Text = SelbeVia.MainForm.formlang[236];

                    this.Text = SelbeVia.MainForm.formlang[237];
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Static, so it is shared by every instance of this form. It is never cleared here, and
        /// each click of button1 appends again.
        /// </summary>
        public static List<string> langzi = new List<string>();

        private void button1_Click(object sender, EventArgs e)
        {
            // Adds one entry per paired position: the translation when the two sides differ,
            // otherwise an empty string. For example, rows a/a and b/x add "" and "x".
            for (int i = 0; i < listBox1.Items.Count && i < listBox2.Items.Count; i++)
            {
                if (listBox1.Items[i].ToString() != listBox2.Items[i].ToString())
                {
                    langzi.Add(listBox2.Items[i].ToString().Replace("\n", @"\n"));
                }
                else
                {
                    langzi.Add("");
                }
            }
            // The button is hidden by default, so this runs only if it is made visible elsewhere.
            MessageBox.Show("完成");
        }
    }
}
