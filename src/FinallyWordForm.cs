/*
 * Shows the bytes of MainForm.DATA2 that remain after cutting out every range listed in
 * MainForm.OFFEL and MainForm.LENGTH, once as hex and once as printable ASCII. On load the form
 * clears the shared static list, rebuilds FinallyData through ShowFinallyWord, and then fills both
 * read-only text boxes from it. For this to work, the offset and length lists must be filled and
 * paired by index before the form is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SelbeVia
{
    public class FinallyWordForm : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Static, so the result of the last rebuild stays visible to any caller until the next
        /// ShowFinallyWord call.
        /// </summary>
        public static byte[] FinallyData;
        /// <summary>
        /// Holds boxed bytes; ShowFinallyWord only appends to it, so it must be cleared before each
        /// call, as Load does, or the data is repeated.
        /// </summary>
        public static ArrayList FinallyHex = new ArrayList();
        private Label label1;
        private Label label2;
        private SplitContainer splitContainer1;
        private TextBox txtHex显示16进制数据;
        private TextBox txt显示字符串;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FinallyWordForm_Load(object sender, EventArgs e)
        {
            // The labels and title are replaced from MainForm.formlang only when the setting holds
            // exactly the string true.
            if (Set.is是否使用外挂语言 == "true")
            {
                this.label1.Text = MainForm.formlang[0x4a];
                this.label2.Text = MainForm.formlang[0x4b];
                this.Text = MainForm.formlang[0x4c];
            }
            FinallyHex.Clear();
            ShowFinallyWord();
            this.txt显示字符串.Text = this.ViewText(FinallyData, FinallyData.Length, 0, FinallyData.Length - 1);
            this.txtHex显示16进制数据.Text = this.ViewHex(FinallyData, 0, FinallyData.Length);
        }

        public FinallyWordForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinallyWordForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtHex显示16进制数据 = new System.Windows.Forms.TextBox();
            this.txt显示字符串 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(12, 78);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtHex显示16进制数据);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txt显示字符串);
            this.splitContainer1.Size = new System.Drawing.Size(417, 331);
            this.splitContainer1.SplitterDistance = 293;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtHex显示16进制数据
            // 
            this.txtHex显示16进制数据.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHex显示16进制数据.Location = new System.Drawing.Point(0, 0);
            this.txtHex显示16进制数据.Multiline = true;
            this.txtHex显示16进制数据.Name = "txtHex显示16进制数据";
            this.txtHex显示16进制数据.ReadOnly = true;
            this.txtHex显示16进制数据.Size = new System.Drawing.Size(293, 331);
            this.txtHex显示16进制数据.TabIndex = 0;
            // 
            // txt显示字符串
            // 
            this.txt显示字符串.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt显示字符串.Location = new System.Drawing.Point(0, 0);
            this.txt显示字符串.Multiline = true;
            this.txt显示字符串.Name = "txt显示字符串";
            this.txt显示字符串.ReadOnly = true;
            this.txt显示字符串.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt显示字符串.Size = new System.Drawing.Size(123, 331);
            this.txt显示字符串.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 66);
            this.label1.TabIndex = 1;
            this.label1.Text = "此窗体主要用于显示没有找到的单词，对于有的特殊\r\n的RSC可能有的单词找不到，这时就要用到此功能，\r\n下面不会显示已经找到的单词,如果右边有单词说明\r\n你要手" +
    "动汉化";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(306, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 66);
            this.label2.TabIndex = 1;
            this.label2.Text = "如果下面出现英文，说明这些单词无法使用本工具汉化，请用16进制编辑器手动汉化";
            // 
            // FinallyWordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 420);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinallyWordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看没有汉化的单词";
            this.Load += new System.EventHandler(this.FinallyWordForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public static void ShowFinallyWord()
        {
            for (int i = 0; i < MainForm.DATA2.Length; i++)
            {
                FinallyHex.Add(MainForm.DATA2[i]);
            }
            // Ranges are removed from last to first so that, with offsets in ascending order,
            // cutting a later range does not shift the start of an earlier one.
            for (int i = MainForm.OFFEL.Count - 1; i >= 0; i--)
            {
                // Each index pair removes LENGTH[i] entries starting at OFFEL[i]; an offset or
                // length reaching past the list's end makes RemoveRange throw.
                FinallyHex.RemoveRange((int)MainForm.OFFEL[i], (int)MainForm.LENGTH[i]);
                if (i == 0)
                {
                    break;
                }
            }
            FinallyData = new byte[FinallyHex.Count];
            for (int j = 0; j < FinallyData.Length; j++)
            {
                FinallyData[j] = (byte)FinallyHex[j];
            }
        }

        protected virtual string ViewText(byte[] buf, int len, int start, int end)
        {
            // With empty data, Load passes len 0 and end -1, so this returns an empty string
            // before the loop runs.
            if (len <= 0)
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder(0x80);
            for (int i = start; i <= end; i++)
            {
                // Bytes 0x20 to 0x7e are printable ASCII and appear as themselves; any other byte,
                // e.g. 0x0A or 0xC4, appears as a dot.
                if ((buf[i] >= 0x20) && (buf[i] <= 0x7e))
                {
                    builder.Append((char)buf[i]);
                }
                else
                {
                    builder.Append('.');
                }
            }
            return builder.ToString();
        }

        private string ViewHex(byte[] buf, int start, int end)
        {
            string show = "";
            for (int i = 0; i < buf.Length; i++)
            {
                // Values up to 15 get a leading zero so each byte is two digits, e.g. 10 gives 0A
                // and 255 gives FF, each followed by a space.
                if (buf[i] <= 15)
                {
                    show = show + "0" + buf[i].ToString("X") + " ";
                }
                else
                {
                    show = show + buf[i].ToString("X") + " ";
                }
            }
            return show;
        }
    }
}
