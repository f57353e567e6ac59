/*
 * Shows a window that lists shared dictionaries from an XML index file kept in the settings
 * folder. On Load it applies external language captions if they are enabled, then fetches the
 * index when it has never been fetched or the file is missing. It then reads each row cell by cell
 * through SetRead into a five-column list. Selecting a row copies its cells into the text boxes
 * below, and the download button opens the address box's text if it passes a scheme check. The
 * static WebClient and DataSet, the Set folder path and the ddict flag are state shared across
 * openings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using System.Data;

namespace SelbeVia
{
    /// <summary>
    /// Lists shared dictionaries read from an XML index kept in the settings folder, and opens the
    /// chosen download link.
    /// </summary>
    public class Share分享者信息 : Form
    {
        private IContainer components = null;
        private ListView listView1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox txt分享字典者;
        private GroupBox groupBox3;
        private TextBox txt字典名称;
        private GroupBox groupBox4;
        private TextBox txt字典版本;
        private GroupBox groupBox5;
        private TextBox txt字典路径;
        private Button btn下载字典;
        private GroupBox groupBox6;
        private TextBox txt字典介绍;

        public Share分享者信息()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. The list is in Details view with
        /// full-row, single-item selection, which listView1_SelectedIndexChanged relies on, and the
        /// form's Load event is hooked to Share分享者信息_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Share分享者信息));
            this.listView1 = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt分享字典者 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt字典名称 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txt字典版本 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btn下载字典 = new System.Windows.Forms.Button();
            this.txt字典路径 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txt字典介绍 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(6, 20);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(459, 235);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(475, 265);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分享者信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt分享字典者);
            this.groupBox2.Location = new System.Drawing.Point(12, 283);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(197, 51);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "字典分享者";
            // 
            // txt分享字典者
            // 
            this.txt分享字典者.Location = new System.Drawing.Point(7, 21);
            this.txt分享字典者.Name = "txt分享字典者";
            this.txt分享字典者.Size = new System.Drawing.Size(184, 21);
            this.txt分享字典者.TabIndex = 0;
            this.txt分享字典者.Click += new System.EventHandler(this.txt分享字典者_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt字典名称);
            this.groupBox3.Location = new System.Drawing.Point(215, 283);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(176, 51);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "字典名称";
            // 
            // txt字典名称
            // 
            this.txt字典名称.Location = new System.Drawing.Point(7, 21);
            this.txt字典名称.Name = "txt字典名称";
            this.txt字典名称.Size = new System.Drawing.Size(163, 21);
            this.txt字典名称.TabIndex = 1;
            this.txt字典名称.Click += new System.EventHandler(this.txt字典名称_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txt字典版本);
            this.groupBox4.Location = new System.Drawing.Point(397, 283);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(92, 51);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "字典版本";
            // 
            // txt字典版本
            // 
            this.txt字典版本.Location = new System.Drawing.Point(6, 20);
            this.txt字典版本.Name = "txt字典版本";
            this.txt字典版本.Size = new System.Drawing.Size(76, 21);
            this.txt字典版本.TabIndex = 2;
            this.txt字典版本.Click += new System.EventHandler(this.txt字典版本_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btn下载字典);
            this.groupBox5.Controls.Add(this.txt字典路径);
            this.groupBox5.Location = new System.Drawing.Point(12, 417);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(478, 53);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "字典地址";
            // 
            // btn下载字典
            // 
            this.btn下载字典.Location = new System.Drawing.Point(385, 18);
            this.btn下载字典.Name = "btn下载字典";
            this.btn下载字典.Size = new System.Drawing.Size(84, 23);
            this.btn下载字典.TabIndex = 5;
            this.btn下载字典.Text = "下载(&D)";
            this.btn下载字典.UseVisualStyleBackColor = true;
            this.btn下载字典.Click += new System.EventHandler(this.btn下载字典_Click);
            // 
            // txt字典路径
            // 
            this.txt字典路径.Location = new System.Drawing.Point(9, 20);
            this.txt字典路径.Name = "txt字典路径";
            this.txt字典路径.Size = new System.Drawing.Size(366, 21);
            this.txt字典路径.TabIndex = 4;
            this.txt字典路径.Click += new System.EventHandler(this.txt字典路径_Click_1);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txt字典介绍);
            this.groupBox6.Location = new System.Drawing.Point(12, 340);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(478, 71);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "字典介绍";
            // 
            // txt字典介绍
            // 
            this.txt字典介绍.Location = new System.Drawing.Point(9, 20);
            this.txt字典介绍.Multiline = true;
            this.txt字典介绍.Name = "txt字典介绍";
            this.txt字典介绍.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt字典介绍.Size = new System.Drawing.Size(458, 41);
            this.txt字典介绍.TabIndex = 3;
            this.txt字典介绍.Click += new System.EventHandler(this.txt字典介绍_Click);
            // 
            // Share分享者信息
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 480);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Share分享者信息";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分享者信息";
            this.Load += new System.EventHandler(this.Share分享者信息_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Static, so one client and one DataSet are shared by every opening of this form.
        /// </summary>
        private static WebClient client = new WebClient();
        /// <summary>
        /// Tables and rows read by SetRead stay in ds between calls, and Load clears them when it
        /// finishes filling the list.
        /// </summary>
        private static DataSet ds = new DataSet();

        /// <summary>
        /// Position of the last selected list item, set in listView1_SelectedIndexChanged and used
        /// to read that item's subitems.
        /// </summary>
        private int Index;

        /// <summary>
        /// Fetches the index to a fixed file name. The downloaded flag is set true even on failure,
        /// so the first-time notice appears once, while Load still fetches again whenever the file
        /// is missing.
        /// </summary>
        private void is开始下载分享者信息的XML文件()
        {
            string URL = "http://download.example/ShareDdictInfo.xml";
            // The target is the settings folder plus a fixed file name. SetRead and Load build the
            // same path, so all three must stay in step.
            string AppDataPath = Set.is把更新的XML文件下载到系统目录下用来保存系统路径 + "\\ShareDdictInfo.xml";

            try
            {
                WebRequest.Create(URL);
            }
            catch (WebException)
            {
                Set.is用来判断文件是否下载成功 = false;
            }

            //开始下载文件

            try
            {

                // The whole file is written here first. The stream read below then writes it again
                // from offset 0, opened with FileMode.OpenOrCreate.
                client.DownloadFile(URL, AppDataPath); //下载文件

                //开始下载文件

                System.IO.Stream str = client.OpenRead(URL);
                System.IO.StreamReader sr = new System.IO.StreamReader(str);
                // At most 100000 bytes of the index are read into this buffer; anything past that
                // is not written.
                byte[] Buffer = new byte[100000];
                int length = Buffer.Length;
                int length2 = 0;
                // Read may return fewer bytes than asked, so each pass moves the offset length2
                // forward and shrinks the room left, length. For example, reads of 60000, then
                // 30000, then 0 leave length2 at 90000 and stop at the end of the stream.
                while (length > 0)
                {
                    int n = str.Read(Buffer, length2, length);

                    if (n == 0)//The end of the file is reached.
                        break;
                    length2 += n;
                    length -= n;
                }

                System.IO.FileStream fs = new System.IO.FileStream(AppDataPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                fs.Write(Buffer, 0, length2);
                str.Close();
                fs.Close();

                // Both flags change only when the download and the rewrite finish without a
                // WebException. Any other exception leaves them unchanged and passes up to Load.
                Set.is用来判断文件是否下载成功 = true;
                ddict.is是否下载过分享字典数据源 = true;
            }
            catch (WebException) //下载文件发生错误
            {
                Set.is用来判断文件是否下载成功 = false;
                ddict.is是否下载过分享字典数据源 = true;
            }

        }

        /// <summary>
        /// Returns cell [table j, row i, column x] as text, reloading the file into the shared
        /// DataSet on each call. On any failure it shows an error, ends the UI thread and returns
        /// "".
        /// </summary>
        public static string SetRead(int j, int i, int x)
        {
            string TempStr = "";

            try
            {
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                // DTDs are ignored and no resolver is set, so reading the index never fetches
                // external entities.
                settings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(Set.is把更新的XML文件下载到系统目录下用来保存系统路径 + "\\ShareDdictInfo.xml", settings))
                {
                    ds.ReadXml(reader);
                }
                // Table, row and column indexes are zero-based. An index out of range throws and
                // is handled by the catch below, like a missing or unreadable file.
                TempStr = ds.Tables[j].Rows[i][x].ToString();
                return TempStr;
            }
            catch (Exception)
            {
                System.IO.File.Exists(Set.is把更新的XML文件下载到系统目录下用来保存系统路径 + "\\ShareDdictInfo.xml");
                MessageBox.Show("读取分享者信息错误,请重新打开软件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // ExitThread ends the calling thread's message loop, but control still returns
                // here, and the caller gets the empty string.
                Application.ExitThread();
                TempStr = "";
                return TempStr;
            }
        }

        private void Share分享者信息_Load(object sender, EventArgs e)
        {

            //--->读取语言

            try
            {
                // The flag must equal the exact string "true"; any other value keeps the designer
                // captions. An exception while assigning, such as an index past the end of
                // formlang, is swallowed, and captions already assigned stay.
                if (Set.is是否使用外挂语言 == "true") //使用外挂语言
                {
                    groupBox1.Text = MainForm.formlang[345];
                    groupBox2.Text = MainForm.formlang[346];
                    groupBox3.Text = MainForm.formlang[347];
                    groupBox4.Text = MainForm.formlang[348];
                    groupBox5.Text = MainForm.formlang[349];
                    btn下载字典.Text = MainForm.formlang[350];
                    groupBox6.Text = MainForm.formlang[351];
                    this.Text = MainForm.formlang[352];
                }
            }
            catch (Exception)
            {

            }

            // ListView.Clear removes columns as well as items, so the column headers added below
            // start from none.
            this.listView1.Clear();



            // This check and the one below test the same flag, so the notice always comes right
            // before the first download.
            if (ddict.is是否下载过分享字典数据源 == false )
            {
                MessageBox.Show("第一次查看分享者信息需要下载数据库文件\n请稍等一会...", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            if (ddict.is是否下载过分享字典数据源 == false)
            {
                is开始下载分享者信息的XML文件();
                Thread.Sleep(1500);
            }
            else if (ddict.is是否下载过分享字典数据源 == true)
            {
                // On later openings the index is fetched again only if the file is gone; an
                // existing file is reused as it is.
                if(!System.IO.File.Exists(Set.is把更新的XML文件下载到系统目录下用来保存系统路径 + "\\ShareDdictInfo.xml"))
                {
                    is开始下载分享者信息的XML文件();
                    Thread.Sleep(1500);
                }
                
            }
            
            this.listView1.Columns.Add("分享作者", 90);
            this.listView1.Columns.Add("字典名称", 90);
            this.listView1.Columns.Add("字典版本", 90);
            this.listView1.Columns.Add("字典介绍", 90);
            this.listView1.Columns.Add("字典地址", 90);

            // 读取字典信息

            SetRead(0, 0, 0);
            // The call just before loads the file into ds. If that produced no tables, the list
            // keeps only its headers.
            if (ds.Tables.Count == 0)
            {
                return;
            }

            // The row count of table 0 bounds the loop. For example, 3 rows give i = 0, 1 and 2,
            // and SetRead reloads the file for each of the five cells in a row.
            string TempStr = ds.Tables[0].Rows.Count.ToString();
            int i;

            for (i = 0; i < int.Parse(TempStr); i++) //循环载入字典信息
            {
                string t分享字典者 = SetRead(0, i, 0);
                // Column 1 of each row is skipped; the list shows columns 0, 2, 3, 4 and 5, in
                // that order.
                string t词典名称 = SetRead(0, i, 2);
                string t词典版本 = SetRead(0, i, 3);
                string t词典介绍 = SetRead(0, i, 4);
                string t词典下载地址 = SetRead(0, i, 5);
                
                // listView1_SelectedIndexChanged reads these values back by position 0 to 4, so
                // this order must match that handler.
                ListViewItem a = new ListViewItem(new string[] { t分享字典者, t词典名称, t词典版本, t词典介绍,t词典下载地址 });
                this.listView1.Items.Add(a);

            }
            TempStr = "0";
            // Cleared so the next load of this form starts from an empty DataSet.
            ds.Clear();  
            
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of selection also raises this event when the old item is deselected and
            // nothing is selected yet. The count check skips that case, so the boxes keep their
            // last values.
            if (this.listView1.SelectedItems.Count > 0)
            {

                // MultiSelect is off, so the first selected item is the only one.
                this.Index = this.listView1.SelectedItems[0].Index;
                txt分享字典者.Text = listView1.Items[this.Index].SubItems[0].Text;
                txt字典名称.Text = this.listView1.Items[this.Index].SubItems[1].Text;
                txt字典版本.Text = this.listView1.Items[this.Index].SubItems[2].Text;
                txt字典介绍.Text = this.listView1.Items[this.Index].SubItems[3].Text;
                txt字典路径.Text = this.listView1.Items[this.Index].SubItems[4].Text;

            }
        }

        private void txt字典路径_Click(object sender, EventArgs e)
        {

        }

        private void btn下载字典_Click(object sender, EventArgs e)
        {
            // An empty box does nothing. Otherwise its text is selected, and if it parses as an
            // allowed address, the normalized AbsoluteUri is opened, not the raw text.
            if (txt字典路径.Text != "")
            {
                txt字典路径.SelectAll();
                Uri uri;
                // Only absolute http, https or ftp addresses are passed to Process.Start, so text
                // from the index cannot start a local file or program.
                if (Uri.TryCreate(txt字典路径.Text, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFtp))
                {
                    System.Diagnostics.Process.Start(uri.AbsoluteUri);
                }
            }
        }

        /// <summary>
        /// This handler and the four like it below select the whole content of their box on click.
        /// </summary>
        private void txt分享字典者_Click(object sender, EventArgs e)
        {
            txt分享字典者.SelectAll();
        }

        private void txt字典名称_Click(object sender, EventArgs e)
        {
            txt字典名称.SelectAll();
        }

        private void txt字典版本_Click(object sender, EventArgs e)
        {
            txt字典版本.SelectAll();
        }

        private void txt字典介绍_Click(object sender, EventArgs e)
        {
            txt字典介绍.SelectAll();
        }

        private void txt字典路径_Click_1(object sender, EventArgs e)
        {
            txt字典路径.SelectAll();
        }

    }
}
