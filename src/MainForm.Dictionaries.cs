#region using

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace SelbeVia
{
    public partial class MainForm : Form
    {
        #region 当用户选择导入自己字典时执行

        /// <summary>
        /// Loads an encrypted .dat dictionary the user picks and applies it to the rows. The file
        /// is decrypted into memory and each line is split at '|' into English on the left and
        /// Chinese on the right. Rows are matched against DATA as it stands, with no refresh from
        /// column 1, and the comparison is case-insensitive because both sides are lowercased. When
        /// it ends, dictlistnum holds the rows that remain untranslated.
        /// </summary>
        private void drdatzd()
        {
            // Without rows there is nothing to match, and the steps below index DATA and the
            // per-row lists by row.
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("请选择要汉化的文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Cleared before the dialog opens, so cancelling it still leaves no row listed for
            // isifnewdict.
            dictlistnum.Clear();
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "汉化狂人字典文件(*.dat)|*.dat";
            openDialog.Title = "请选择您的字典文件：";
            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Pairs from the new file replace the previous dictionary rather than being added to
            // it.
            dd.chinses.Clear();
            dd.engion.Clear();
            FileStream encrypted = new FileStream(openDialog.FileName, FileMode.Open);
            MemoryStream decrypted = new MemoryStream();
            CryptoHelp.DecryptStream(encrypted, decrypted, "DICT_KEY_PLACEHOLDER");
            // Decrypting left the memory stream positioned at its end; without this rewind the
            // reader would report EndOfStream at once and load nothing.
            decrypted.Position = 0L;
            StreamReader reader = new StreamReader(decrypted);
            while (!reader.EndOfStream)
            {
                string line = reader.ReadLine();
                try
                {
                    // "apply|应用" gives pair[0] = "apply" and pair[1] = "应用", and text after a
                    // second '|' is ignored. A line with no '|' has no pair[1], so reading it
                    // throws before either Add and the catch skips the line, keeping both lists
                    // the same length.
                    string[] pair = line.Split('|');
                    dd.chinses.Add(pair[1]);
                    dd.engion.Add(pair[0]);
                }
                catch (Exception)
                {
                }
            }
            encrypted.Close();
            decrypted.Close();

            // Each row gets ten candidate slots. hits is raised before storing, so the first match
            // lands in slot 1, up to nine matches are kept, and slot 0 stays null.
            isNFY = new string[listView1.Items.Count, 10];
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                // Each \r and each \n becomes the two characters backslash and n, so
                // "OK\r\nCancel" turns into "ok\n\ncancel" with literal backslashes. Entries read
                // with ReadLine cannot hold a real line break, so this is the only way multi-line
                // text can match.
                string english = DATA[row].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                int hits = 0;
                // A match does not end the scan by itself, so when the English appears twice the
                // later entry is what column 2 keeps.
                for (int index = 0; index < dd.engion.Count; index++)
                {
                    if (english.ToLower() != dd.engion[index].ToString().ToLower())
                    {
                        continue;
                    }

                    string chinese = dd.chinses[index].ToString();
                    listView1.Items[row].SubItems[2].Text = chinese;
                    // An empty Chinese side still counts as a hit but leaves column 5, CH,
                    // ddict.ch and CHLENGTH as they were.
                    if (listView1.Items[row].SubItems[2].Text.Length != 0)
                    {
                        // Column 5 gets twice the character count plus two, so a three-character
                        // translation gives 3 * 2 + 2 = 8.
                        listView1.Items[row].SubItems[5].Text = (chinese.Length * 2 + 2).ToString();
                        // Remove-then-insert replaces the element at this index without changing
                        // the list length; each of the three lists must already hold an entry for
                        // the row, or RemoveAt throws.
                        CH.RemoveAt(row);
                        CH.Insert(row, chinese);
                        ddict.ch.RemoveAt(row);
                        ddict.ch.Insert(row, chinese);
                        CHLENGTH.RemoveAt(row);
                        CHLENGTH.Insert(row, chinese.Length);
                    }
                    hits++;
                    if (hits < 10)
                    {
                        isNFY[row, hits] = chinese;
                    }
                    if (row == dd.chinses.Count)
                    {
                        break;
                    }
                }

                // With more than one match, the row is selected, scrolled into view and left
                // RoyalBlue, and its candidates are in isNFY.
                if (hits > 1)
                {
                    ListViewItem item = listView1.Items[row];
                    item.Focused = true;
                    item.Selected = true;
                    item.EnsureVisible();
                    item.BackColor = Color.WhiteSmoke;
                    item.BackColor = Color.RoyalBlue;
                }
            }

            // These flags are reached only after a dictionary was actually read; the empty-list
            // and cancel exits above leave them untouched.
            ddict.isset = true;
            isdrzd = true;
            // Rows whose column 2 is still empty, including rows that matched only an empty
            // translation, become the rows isifnewdict checks later.
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                if (listView1.Items[row].SubItems[2].Text.Length == 0)
                {
                    dictlistnum.Add(row);
                }
            }
        }

        /// <summary>
        /// After a yes/no prompt, applies the built-in dictionary at Set.DdictPath through
        /// dd.readddict. Unlike drdatzd it first refreshes DATA from column 1 and compares the
        /// lowercased row text with each entry exactly, so an entry matches only if it is stored in
        /// lowercase with escaped line breaks.
        /// </summary>
        private void drdditc()
        {
            // The setting is compared as text, so any value other than "true", including null,
            // skips the import.
            if ("true" != SetDict.isQdictfile)
            {
                return;
            }

            DialogResult answer = MessageBox.Show("您是否要导入系统自带字典？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (answer != DialogResult.Yes)
            {
                return;
            }

            // With no file, the settings form opens modally and the import ends; nothing is
            // applied until it is run again.
            if (!File.Exists(Set.DdictPath))
            {
                MessageBox.Show("软件自带字典文件不存在！请在软件设置中重新选择字典！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetLz settingsForm = new SetLz();
                settingsForm.ShowDialog();
                return;
            }

            // An empty list skips loading entirely but still reaches the final loop, which then
            // finds no rows.
            if (listView1.Items.Count != 0)
            {
                dd.chinses.Clear();
                dd.engion.Clear();
                dd.readddict(Set.DdictPath);
                for (int row = 0; row < listView1.Items.Count; row++)
                {
                    // DATA takes the current column 1 text, so edits made in the list are what
                    // gets matched.
                    DATA[row] = listView1.Items[row].SubItems[1].Text;
                }

                isNFY = new string[listView1.Items.Count, 10];
                for (int row = 0; row < listView1.Items.Count; row++)
                {
                    string english = DATA[row].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                    int hits = 0;
                    for (int index = 0; index < dd.engion.Count; index++)
                    {
                        if (english != dd.engion[index].ToString())
                        {
                            continue;
                        }

                        string chinese = dd.chinses[index].ToString();
                        listView1.Items[row].SubItems[2].Text = chinese;
                        // Because of Trim, a whitespace-only translation is shown in column 2 but
                        // is not copied into CH, ddict.ch or CHLENGTH; its row is also not listed
                        // as untranslated, since the final check does not trim.
                        if (listView1.Items[row].SubItems[2].Text.Trim().Length != 0)
                        {
                            listView1.Items[row].SubItems[5].Text = (chinese.Length * 2 + 2).ToString();
                            CH.RemoveAt(row);
                            CH.Insert(row, chinese);
                            ddict.ch.RemoveAt(row);
                            ddict.ch.Insert(row, chinese);
                            CHLENGTH.RemoveAt(row);
                            CHLENGTH.Insert(row, chinese.Length);
                        }
                        hits++;
                        if (hits < 10)
                        {
                            isNFY[row, hits] = chinese;
                        }
                        if (row == dd.chinses.Count)
                        {
                            break;
                        }
                    }

                    if (hits > 1)
                    {
                        ListViewItem item = listView1.Items[row];
                        item.Focused = true;
                        item.Selected = true;
                        item.EnsureVisible();
                        item.BackColor = Color.WhiteSmoke;
                        item.BackColor = Color.RoyalBlue;
                    }
                }

                ddict.isset = true;
                isdrzd = true;
            }

            // Each untranslated row also adds "2000" to exehh.addtepy.
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                // Unlike the other import paths, this one does not clear dictlistnum, so these
                // rows are appended to whatever it already holds.
                if (listView1.Items[row].SubItems[2].Text.Length == 0)
                {
                    dictlistnum.Add(row);
                    exehh.addtepy.Add("2000");
                }
            }
        }

        //判断是否有新的翻译，如果有就写入新的翻译到字典中
        private void isifnewdict()
        {
            // Runs only when SetDict.isdictrjyn is "true". Rows in dictlistnum that now have a
            // translation have their pairs added to dd, and the user is then offered to append
            // those pairs to the built-in dictionary file.
            if (SetDict.isdictrjyn != "true")
            {
                return;
            }

            int newCount = 0;
            // After each RemoveAt, i is stepped back so the entry that slides into position i is
            // not skipped. Removing 9 from [4, 7, 9, 12] at i = 2 leaves i at 2 on the next pass,
            // which now holds 12.
            for (int i = 0; i < dictlistnum.Count; i++)
            {
                // A row number past the end of the list throws before RemoveAt, so the catch skips
                // it and the entry stays in dictlistnum.
                try
                {
                    int row = (int)dictlistnum[i];
                    if (listView1.Items[row].SubItems[2].Text.Length != 0)
                    {
                        // The raw column 1 and column 2 text is stored, not the lowercased,
                        // escaped form the imports compare against.
                        dd.engion.Add(listView1.Items[row].SubItems[1].Text);
                        dd.chinses.Add(listView1.Items[row].SubItems[2].Text);
                        newCount++;
                        // An offered row is not offered again by a later save.
                        dictlistnum.RemoveAt(i--);
                    }
                }
                catch (Exception)
                {
                }
            }

            // This check comes after the collection loop. When the file is missing, the new pairs
            // are already in dd and gone from dictlistnum, yet nothing is written to disk.
            if (!File.Exists(Set.DdictPath))
            {
                MessageBox.Show("软件自带字典文件不存在！请选择字典！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                FormAddIct addForm = new FormAddIct();
                addForm.ShowDialog();
                return;
            }

            if (newCount == 0)
            {
                return;
            }

            DialogResult answer = MessageBox.Show("发现 " + newCount + " 个新的单词翻译，您是否要添加到自己的字典中？", "增加字典数据：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (answer == DialogResult.Yes)
            {
                // Only the new pairs, the last newCount entries of dd, are appended to the built-in
                // dictionary as UTF-8 lines of the form "english|chinese".
                FileStream stream = new FileStream(Set.DdictPath, FileMode.Append);
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                // The two lists grow together above, so the new pairs sit at their ends. With 100
                // pairs after 3 additions, i runs from 97 to 99.
                for (int i = dd.engion.Count - newCount; i < dd.engion.Count; i++)
                {
                    writer.WriteLine(dd.engion[i].ToString() + "|" + dd.chinses[i].ToString());
                }
                // Closing the StreamWriter flushes it and also closes the FileStream beneath it.
                writer.Close();
            }
        }

        /// <summary>
        /// Imports a user-chosen .ict dictionary, or a .txt one when the filter offers it, through
        /// dd.readddict. Rows are then matched exactly as in drdditc, but column 5 gets three times
        /// the character count.
        /// </summary>
        private void drzdPYC()
        {
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("请选择要汉化的文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            dictlistnum.Clear();
            OpenFileDialog openDialog = new OpenFileDialog();
            // The .txt type appears in the filter only when SetDict.isdicttype is the string
            // "true".
            if (SetDict.isdicttype == "true")
            {
                openDialog.Filter = "字典文件(*.ict)|*.ict|汉化风暴字典(*.txt)|*.txt";
            }
            else
            {
                openDialog.Filter = "字典文件(*.ict)|*.ict";
            }
            openDialog.Title = "请选择您的字典文件：";
            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            dd.chinses.Clear();
            dd.engion.Clear();
            dd.readddict(openDialog.FileName);
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                DATA[row] = listView1.Items[row].SubItems[1].Text;
            }

            isNFY = new string[listView1.Items.Count, 10];
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                // Only the row side is lowercased and escaped; dictionary entries are compared as
                // read.
                string english = DATA[row].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                int hits = 0;
                for (int index = 0; index < dd.engion.Count; index++)
                {
                    if (english != dd.engion[index].ToString())
                    {
                        continue;
                    }

                    string chinese = dd.chinses[index].ToString();
                    listView1.Items[row].SubItems[2].Text = chinese;
                    if (listView1.Items[row].SubItems[2].Text.Length != 0)
                    {
                        // Three times the character count: a four-character translation gives 12,
                        // where drdatzd would give 4 * 2 + 2 = 10.
                        listView1.Items[row].SubItems[5].Text = (chinese.Length * 3).ToString();
                        CH.RemoveAt(row);
                        CH.Insert(row, chinese);
                        ddict.ch.RemoveAt(row);
                        ddict.ch.Insert(row, chinese);
                        CHLENGTH.RemoveAt(row);
                        CHLENGTH.Insert(row, chinese.Length);
                    }
                    hits++;
                    if (hits < 10)
                    {
                        isNFY[row, hits] = chinese;
                    }
                    if (row == dd.chinses.Count)
                    {
                        break;
                    }
                }

                if (hits > 1)
                {
                    ListViewItem item = listView1.Items[row];
                    item.Focused = true;
                    item.Selected = true;
                    item.EnsureVisible();
                    item.BackColor = Color.WhiteSmoke;
                    item.BackColor = Color.RoyalBlue;
                }
            }

            ddict.isset = true;
            isdrzd = true;
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                if (listView1.Items[row].SubItems[2].Text.Length == 0)
                {
                    dictlistnum.Add(row);
                }
            }
        }

        /// <summary>
        /// Uses the same prompt and file checks as drdditc, but clears dictlistnum first and keeps
        /// no hit count or isNFY candidates. It highlights nothing and leaves ddict.isset and
        /// isdrzd unchanged, and column 5 gets three times the character count.
        /// </summary>
        private void drdditcPYC()
        {
            if ("true" != SetDict.isQdictfile)
            {
                return;
            }

            DialogResult answer = MessageBox.Show("您是否要导入系统自带字典？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (answer != DialogResult.Yes)
            {
                return;
            }

            if (!File.Exists(Set.DdictPath))
            {
                MessageBox.Show("软件自带字典文件不存在！请在软件设置中重新选择字典！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetLz settingsForm = new SetLz();
                settingsForm.ShowDialog();
                return;
            }

            // Opening the file has cleared dictlistnum. With an empty list, the loop below
            // finds no rows, so nothing is added.
            if (listView1.Items.Count != 0)
            {
                dictlistnum.Clear();
                dd.chinses.Clear();
                dd.engion.Clear();
                dd.readddict(Set.DdictPath);
                for (int row = 0; row < listView1.Items.Count; row++)
                {
                    DATA[row] = listView1.Items[row].SubItems[1].Text;
                }

                for (int row = 0; row < listView1.Items.Count; row++)
                {
                    string english = DATA[row].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                    // Without a hit count, duplicate English entries simply overwrite column 2 in
                    // order, and the last one stays.
                    for (int index = 0; index < dd.engion.Count; index++)
                    {
                        if (english != dd.engion[index].ToString())
                        {
                            continue;
                        }

                        string chinese = dd.chinses[index].ToString();
                        listView1.Items[row].SubItems[2].Text = chinese;
                        if (listView1.Items[row].SubItems[2].Text.Trim().Length != 0)
                        {
                            listView1.Items[row].SubItems[5].Text = (chinese.Length * 3).ToString();
                            CH.RemoveAt(row);
                            CH.Insert(row, chinese);
                            ddict.ch.RemoveAt(row);
                            ddict.ch.Insert(row, chinese);
                            CHLENGTH.RemoveAt(row);
                            CHLENGTH.Insert(row, chinese.Length);
                        }
                        if (row == dd.chinses.Count)
                        {
                            break;
                        }
                    }
                }
            }

            // Rows left empty, including those with no match at all, are listed for isifnewdict.
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                if (listView1.Items[row].SubItems[2].Text.Length == 0)
                {
                    dictlistnum.Add(row);
                }
            }
        }

        /// <summary>
        /// Performs the same steps as drdditcPYC: the gated built-in import, a cleared dictlistnum,
        /// exact matching, column 5 at three times the length, and no candidate tracking or
        /// highlighting.
        /// </summary>
        private void drdditcPY()
        {
            if ("true" != SetDict.isQdictfile)
            {
                return;
            }

            DialogResult answer = MessageBox.Show("您是否要导入系统自带字典？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (answer != DialogResult.Yes)
            {
                return;
            }

            if (!File.Exists(Set.DdictPath))
            {
                MessageBox.Show("软件自带字典文件不存在！请在软件设置中重新选择字典！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetLz settingsForm = new SetLz();
                settingsForm.ShowDialog();
                return;
            }

            if (listView1.Items.Count != 0)
            {
                dictlistnum.Clear();
                dd.chinses.Clear();
                dd.engion.Clear();
                dd.readddict(Set.DdictPath);
                for (int row = 0; row < listView1.Items.Count; row++)
                {
                    DATA[row] = listView1.Items[row].SubItems[1].Text;
                }

                for (int row = 0; row < listView1.Items.Count; row++)
                {
                    string english = DATA[row].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                    for (int index = 0; index < dd.engion.Count; index++)
                    {
                        if (english != dd.engion[index].ToString())
                        {
                            continue;
                        }

                        string chinese = dd.chinses[index].ToString();
                        listView1.Items[row].SubItems[2].Text = chinese;
                        if (listView1.Items[row].SubItems[2].Text.Trim().Length != 0)
                        {
                            listView1.Items[row].SubItems[5].Text = (chinese.Length * 3).ToString();
                            CH.RemoveAt(row);
                            CH.Insert(row, chinese);
                            ddict.ch.RemoveAt(row);
                            ddict.ch.Insert(row, chinese);
                            CHLENGTH.RemoveAt(row);
                            CHLENGTH.Insert(row, chinese.Length);
                        }
                        if (row == dd.chinses.Count)
                        {
                            break;
                        }
                    }
                }
            }

            for (int row = 0; row < listView1.Items.Count; row++)
            {
                if (listView1.Items[row].SubItems[2].Text.Length == 0)
                {
                    dictlistnum.Add(row);
                }
            }
        }

        /// <summary>
        /// Imports a user-chosen dictionary like drzdPYC, except that DATA is stored with its line
        /// breaks already escaped, so after this call DATA holds escaped text rather than the raw
        /// column 1 text.
        /// </summary>
        private void drzdPY()
        {
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("请选择要汉化的文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            dictlistnum.Clear();
            OpenFileDialog openDialog = new OpenFileDialog();
            if (SetDict.isdicttype == "true")
            {
                openDialog.Filter = "字典文件(*.ict)|*.ict|汉化风暴字典(*.txt)|*.txt";
            }
            else
            {
                openDialog.Filter = "字典文件(*.ict)|*.ict";
            }
            openDialog.Title = "请选择您的字典文件：";
            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            dd.chinses.Clear();
            dd.engion.Clear();
            dd.readddict(openDialog.FileName);
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                DATA[row] = listView1.Items[row].SubItems[1].Text.Replace("\n", "\\n").Replace("\r", "\\n");
            }

            isNFY = new string[listView1.Items.Count, 10];
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                // DATA was escaped when it was filled, so these Replace calls find no raw line
                // breaks and only the lowercasing changes anything.
                string english = DATA[row].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                int hits = 0;
                for (int index = 0; index < dd.engion.Count; index++)
                {
                    if (english != dd.engion[index].ToString())
                    {
                        continue;
                    }

                    string chinese = dd.chinses[index].ToString();
                    listView1.Items[row].SubItems[2].Text = chinese;
                    if (listView1.Items[row].SubItems[2].Text.Length != 0)
                    {
                        listView1.Items[row].SubItems[5].Text = (chinese.Length * 3).ToString();
                        CH.RemoveAt(row);
                        CH.Insert(row, chinese);
                        ddict.ch.RemoveAt(row);
                        ddict.ch.Insert(row, chinese);
                        CHLENGTH.RemoveAt(row);
                        CHLENGTH.Insert(row, chinese.Length);
                    }
                    hits++;
                    if (hits < 10)
                    {
                        isNFY[row, hits] = chinese;
                    }
                    if (row == dd.chinses.Count)
                    {
                        break;
                    }
                }

                if (hits > 1)
                {
                    ListViewItem item = listView1.Items[row];
                    item.Focused = true;
                    item.Selected = true;
                    item.EnsureVisible();
                    item.BackColor = Color.WhiteSmoke;
                    item.BackColor = Color.RoyalBlue;
                }
            }

            isdrzd = true;
            ddict.isset = true;
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                if (listView1.Items[row].SubItems[2].Text.Length == 0)
                {
                    dictlistnum.Add(row);
                }
            }
        }

        #endregion

        #region 保存字典

        /// <summary>
        /// Writes every row as "english|chinese" to savename.ict in SetDict.DictSavePath, followed
        /// by footer lines that start with '|'. It returns without a message when the title still
        /// equals the empty-state text.
        /// </summary>
        private void zddcddict()
        {
            // The empty-state title comes from formlang[205] when Set.is是否使用外挂语言 is "true", and
            // from the fixed text otherwise. The save methods compare the form title with it to
            // tell whether a file has been opened.
            string emptyTitle;
            if (Set.is是否使用外挂语言 == "true")
            {
                emptyTitle = formlang[205];
            }
            else
            {
                emptyTitle = "汉化狂人 4.0 版 By 示例作者";
            }
            if (this.Text == emptyTitle)
            {
                return;
            }

            string fileName = savename + ".ict";
            // FileInfo.Create creates or truncates the file, so an existing dictionary with the
            // same name is replaced.
            FileInfo dictFile = new FileInfo(SetDict.DictSavePath + "\\" + fileName);
            FileStream stream = dictFile.Create();
            StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
            int translatedCount = 0;
            // DATA and CH are refreshed from columns 1 and 2 so the file reflects edits made in
            // the list, and translatedCount counts the non-empty column 2 cells.
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                DATA[row] = listView1.Items[row].SubItems[1].Text;
                CH[row] = listView1.Items[row].SubItems[2].Text;
                if (listView1.Items[row].SubItems[2].Text != "")
                {
                    translatedCount++;
                }
            }
            // Untranslated rows are still written, as the English text followed by a bare '|'.
            for (int row = 0; row < DATA.Count; row++)
            {
                writer.WriteLine(DATA[row].ToString() + "|" + CH[row].ToString());
            }
            // With 3 rows of which 2 are translated, the first two footer lines report 3 and 2.
            writer.WriteLine("|总共导出： " + DATA.Count + " 个英文单词");
            writer.WriteLine("|总共导出： " + translatedCount + " 个中文词语");
            writer.WriteLine("|感谢您使用本软件，如果字典中有以“|”开始，说明本行为注释行");
            writer.WriteLine("|示例手机网-wap.sample.example");
            writer.WriteLine("|作者空间：http://home.sample.example/author");
            writer.Close();
        }

        #endregion

        /// <summary>
        /// Shows the signature text that Sign.ViewSign reads from the file, but only when it is
        /// neither empty nor the fixed default signature, so only a custom signature produces a
        /// message box.
        /// </summary>
        private void ifSignOk(string rscPath)
        {
            string signText = Sign.ViewSign(rscPath);
            if (signText != "" && signText != "本文件使用汉化狂人汉化，汉化狂人官方 http://home.sample.example/author")
            {
                MessageBox.Show(signText, "签名内容：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Calls GoogleTranslate for each row in turn on the calling thread, so the form waits for
        /// every request, one round trip per row, before it responds again.
        /// </summary>
        private void GoogleTranslateAuto()
        {
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("无资源可以汉化!", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            for (int row = 0; row < listView1.Items.Count; row++)
            {
                string english = listView1.Items[row].SubItems[1].Text;
                // Empty text and the fixed strings "Other ..." and "No options" are left alone. A
                // failed lookup returns "", which replaces whatever column 2 held.
                if (english != "" && english != "Other ..." && english != "No options")
                {
                    listView1.Items[row].SubItems[2].Text = GoogleTranslate(english);
                }
            }
        }

        #region 保存资源文本函数

        /// <summary>
        /// Exports only the column 1 texts, one per line, to a user-chosen UTF-8 .txt file,
        /// followed by three footer lines that start with '|'; translations are not written.
        /// </summary>
        private void saveresTXT()
        {
            string emptyTitle;
            if (Set.is是否使用外挂语言 == "true")
            {
                emptyTitle = formlang[205];
            }
            else
            {
                emptyTitle = "汉化狂人 4.0 版 By 示例作者";
            }
            // Same empty-state title test as zddcddict, but here the user gets an error message.
            if (this.Text == emptyTitle)
            {
                MessageBox.Show("没有可保存资源文件！请先选择资源文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = savename + ".txt";
            saveDialog.Filter = "文本文件(*.txt)|*.txt";
            saveDialog.Title = "请选择您要保存资源的路径：";
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FileInfo textFile = new FileInfo(saveDialog.FileName);
            FileStream stream = textFile.Create();
            StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
            for (int row = 0; row < listView1.Items.Count; row++)
            {
                writer.WriteLine(listView1.Items[row].SubItems[1].Text);
            }
            writer.WriteLine("|总共导出： " + listView1.Items.Count + " 个英文单词");
            writer.WriteLine("|示例手机网-wap.sample.example");
            writer.WriteLine("|作者空间：http://home.sample.example/author");
            writer.Close();
            MessageBox.Show("文件保存完成!\n" + saveDialog.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Rebuilds the translated binary and signs it. The title holds the source path after the
        /// "SelbeVia-" prefix is removed.
        /// </summary>
        private void saversc()
        {
            string emptyTitle;
            if (Set.is是否使用外挂语言 == "true")
            {
                emptyTitle = formlang[205];
            }
            else
            {
                emptyTitle = "汉化狂人 4.0 版 By 示例作者";
            }
            if (this.Text == emptyTitle)
            {
                MessageBox.Show("没有可保存文件！请先选择文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The title minus the "SelbeVia-" prefix is taken as the source path, and that file's
            // size decides whether an unregistered copy may save.
            FileInfo sourceFile = new FileInfo(this.Text.Replace("SelbeVia-", ""));
            // Unregistered copies save only files under 2048 bytes: a 2047-byte file passes and a
            // 2048-byte file is refused.
            bool canSave = isregist || sourceFile.Length < 2048L;
            if (!canSave)
            {
                MessageBox.Show("未注册版本！无法保存大于 2KB 的文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // ddict.issave is set after a successful save below, so the same loaded file cannot be
            // saved a second time.
            if (ddict.issave)
            {
                MessageBox.Show("文件已经汉化完成！请重新选择资源文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = "汉化文件-" + savename;
            saveDialog.Filter = "Rsc File(*.Rsc)|*.Rsc|R** File(*.R**)|*.R**|Py File(*.Py)|*.Py|Pyc File(*.Pyc)|*.Pyc|Exe File(*.exe)|*.exe|Txt File(*.txt)|*.txt|全部文件(*.*)|*.*";
            saveDialog.Title = "请选择您要保存文件的路径：";
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // HexWriteFromOriginal must run first: it prepares dataoffset, offset and offys from the
            // current rows, and the writes below depend on them.
            HexWriteFromOriginal(listView1.Items.Count);
            FileInfo targetFile = new FileInfo(saveDialog.FileName);
            FileStream stream = targetFile.Create();
            BinaryWriter writer = new BinaryWriter(stream);
            // Writes all but the last offset.Length entries of dataoffset as single bytes. Each is
            // parsed from its text, and the byte cast keeps only the low 8 bits, so "65" writes
            // 0x41 and 300 would become 44.
            for (int i = 0; i < dataoffset.Count - offset.Length; i++)
            {
                int value = int.Parse(dataoffset[i].ToString());
                writer.Write((byte)value);
            }
            // Only the elements at even indices of offys are used. For each, the first two bytes
            // that BitConverter returns are written, which on a little-endian machine are the low
            // 16 bits, low byte first.
            for (int i = 0; i < offys.Length; i += 2)
            {
                byte[] bytes = BitConverter.GetBytes(offys[i]);
                writer.Write(new byte[] { bytes[0], bytes[1] });
            }
            writer.Close();

            // UpictFile runs on its own thread, alongside the message box and the rest of this
            // method.
            Thread worker = new Thread(UpictFile);
            worker.Start();
            MessageBox.Show("文件保存完成!\n" + saveDialog.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            stream.Close();
            // Marks the file as saved, which blocks a second save, and clears isset, which the
            // imports set after applying a dictionary.
            ddict.issave = true;
            ddict.isset = false;
            try
            {
                // The fixed signature text is always written, and when this setting is "true" the
                // user's own text follows it after a newline. Any signing exception is swallowed,
                // which leaves the saved file as it is and, in the custom branch, skips the
                // confirmation.
                if (Set.is是否自己添加签名 == "true")
                {
                    Sign.WriteSign(saveDialog.FileName, Set.is固定签名内容 + "\n" + Set.is签名的内容, saveDialog.FileName);
                    MessageBox.Show("文件签名完成!\n" + saveDialog.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    Sign.WriteSign(saveDialog.FileName, Set.is固定签名内容, saveDialog.FileName);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Looks up one English text on the Google Translate page and returns the text found
        /// between the gtrans hidden-field marker and the marker after it. It returns "" when
        /// either marker is missing, when the result contains "&amp;#", or when the request or the
        /// read throws.
        /// </summary>
        private string GoogleTranslate(string word)
        {
            try
            {
                string url = "http://translate.google.cn/translate_t?langpair=en|zh-CN&text=" + Uri.EscapeDataString(word) + "#";
                WebRequest request = WebRequest.Create(url);
                WebResponse response = request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // Encoding.Default is the system's ANSI code page, so the page is decoded with it
                // regardless of any charset the response declares.
                StreamReader reader = new StreamReader(responseStream, Encoding.Default);
                string html = reader.ReadToEnd();
                reader.Close();
                response.Close();
                // 38 is the length of the marker searched for here, so start + 38 is the first
                // character of the value. A marker at 100 and a closing marker at 150 give
                // Substring(138, 12).
                int start = html.IndexOf("<input type=hidden name=gtrans value=\"");
                int end = html.IndexOf("\"><div id=sug_exp>", start + 38);
                // When start is -1 the second search still runs from 37, but this check discards
                // its result.
                if (start != -1 && end != -1)
                {
                    string result = html.Substring(start + 38, end - start - 38);
                    if (result.IndexOf("&#") == -1)
                    {
                        return result;
                    }
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string Encode(string strEncode)
        {
            string result = "";
            foreach (char c in strEncode.ToCharArray())
            {
                short code = (short)c;
                result = result + "\\u" + code.ToString("X4");
            }
            return result;
        }

        public static string Decode(string strDecode)
        {
            string result = "";
            for (int i = 0; i < strDecode.Length / 4; i++)
            {
                result += (char)short.Parse(strDecode.Substring(i * 4, 4), NumberStyles.HexNumber);
            }
            return result;
        }
    }
}
