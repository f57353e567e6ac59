using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 合并字典：多个 .ict 合并为一个，重复的行由 MainForm.GetString 去除
    /// </summary>
    public class DdictMake : Form
    {
        private IContainer components = null;
        private ListBox listBox字典;
        private Button btn添加字典;
        private Button btn合并字典;

        public DdictMake()
        {
            InitializeComponent();
        }

        private void btn添加字典_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "字典文件(*.ict)|*.ict";
            openDialog.Multiselect = true;
            openDialog.Title = "请选择要合并的字典文件：";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                listBox字典.Items.AddRange(openDialog.FileNames);
            }
        }

        private void btn合并字典_Click(object sender, EventArgs e)
        {
            // Merging needs at least two entries; the same file added twice counts as two.
            if (listBox字典.Items.Count < 2)
            {
                MessageBox.Show("请选择两个以上的字典文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = "合并字典.ict";
            saveDialog.Filter = "字典文件(*.ict)|*.ict";
            saveDialog.Title = "请选择您要保存字典的路径：";
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Lines from all files are gathered in list order before duplicates are removed.
            List<string> lines = new List<string>();
            foreach (string path in listBox字典.Items)
            {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    // Keeps only lines with '|' after the first character; lines without '|' or
                    // starting with it are dropped.
                    if (line.IndexOf('|') > 0)
                    {
                        lines.Add(line);
                    }
                }
            }
            // The count shown is taken from GetString's result, so it is the number of lines
            // written, not read.
            string[] merged = MainForm.GetString(lines.ToArray());
            File.WriteAllLines(saveDialog.FileName, merged, Encoding.UTF8);
            MessageBox.Show("字典合并完成！共 " + merged.Length + " 条\n" + saveDialog.FileName, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBox字典 = new System.Windows.Forms.ListBox();
            this.btn添加字典 = new System.Windows.Forms.Button();
            this.btn合并字典 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox字典
            // 
            this.listBox字典.Location = new System.Drawing.Point(12, 12);
            this.listBox字典.Name = "listBox字典";
            this.listBox字典.Size = new System.Drawing.Size(380, 160);
            this.listBox字典.TabIndex = 0;
            // 
            // btn添加字典
            // 
            this.btn添加字典.Location = new System.Drawing.Point(236, 180);
            this.btn添加字典.Name = "btn添加字典";
            this.btn添加字典.Size = new System.Drawing.Size(75, 23);
            this.btn添加字典.TabIndex = 1;
            this.btn添加字典.Text = "添加(&A)";
            this.btn添加字典.Click += new System.EventHandler(this.btn添加字典_Click);
            // 
            // btn合并字典
            // 
            this.btn合并字典.Location = new System.Drawing.Point(317, 180);
            this.btn合并字典.Name = "btn合并字典";
            this.btn合并字典.Size = new System.Drawing.Size(75, 23);
            this.btn合并字典.TabIndex = 2;
            this.btn合并字典.Text = "合并(&H)";
            this.btn合并字典.Click += new System.EventHandler(this.btn合并字典_Click);
            // 
            // DdictMake
            // 
            this.ClientSize = new System.Drawing.Size(404, 215);
            this.Controls.Add(this.listBox字典);
            this.Controls.Add(this.btn添加字典);
            this.Controls.Add(this.btn合并字典);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DdictMake";
            this.Text = "合并字典";
            this.ResumeLayout(false);
        }
    }
}
