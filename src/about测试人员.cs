/*
 * Shows a fixed, read-only list of testers and the issues they reported in a tool window, and on
 * load swaps the title for a language-table entry when the external-language setting is "true".
 */
#region
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace SelbeVia
{
    public class about测试人员 : Form
    {
        private System.ComponentModel.IContainer components;
        private ListBox listBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
  
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelbeVia.about测试人员));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.listBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.ForeColor = System.Drawing.Color.BlueViolet;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Items.AddRange(new object[] {
            "汉化狂人 C# Code norderex",
            "",
            "感谢下面所有的网友对汉化狂人此工具的支持于测试/建议/BUG，谢谢，",
            "",
            "图片提供：",
            "     示例图片组 ArtistA ",
            "",
            "测试人员：测试员甲(都叫他大叔）",
            "     提出问题：在VISTA系统制作字典错误问题。没有找到记事本。增加一个设置选项，让用户可以自己选择文本编辑器。",
            "         问题：已经解决",
            "      ",
            "     提出问题： 在VISTA下，所有的输入框全部为黑色",
            "         问题：已经解决",
            "",
            "     提出问题：使用移动汉化的资源包制作字典失败,有部分节点无法制作 如：你会把ADD和SEARCH分别制作 不能判断空格。",
            "         问题：已经解决",
            "",
            "     提出问题：还有，你屏蔽系统词怎么只在PYC中屏蔽要知道在RSC中也有这样的记号的.",
            "         问题：解决中。",
            "",
            "     提出问题：要求增加DLL文件脱壳功能",
            "         问题：已经解决。",
            "         ",
            "     提出问题：要求增加批量脱壳功能",
            "         问题：已经解决.        ",
            "         ",
            "     提出问题：要求增加支持拖拽功能",
            "         问题：已经解决. ",
            "                  ",
            "     提出问题：就是一个英文单词可能有两种翻译的问题,比如，back，有时翻译成“返回”，有时翻译成“后退”,最好做成让用户选择。",
            "         问题：解决中。 ",
            "         ",
            "     提出问题：要求增加GOOGLE在线翻译批量翻译",
            "         问题：解决中.  ",
            "         ",
            "     提出问题：要求增加分享字典功能,也就是说每一个汉化人如果愿意的话,可以将自己的字典上传上去",
            "               然后我这边自动合成,这样，字典就会变得越来越强大,在上传的时候有一个限制",
            "               就是说要有质量保证.",
            "         问题：解决中.          ",
            "                 ",
            "",
            "测试员乙",
            "    提出问题：列表中出现多个相同单词导入字典汉化时只汉化第一个单词.",
            "        问题: 已经解决",
            "        ",
            "测试员丙",
            "    提出问题：在汉化R01，这类资源时，无法判断用户选择的文件类型。",
            "        问题：已经解决",
            "        ",
            "    提出问题：在打开超长文件路径时出错问题。",
            "        问题：已经解决",
            "    ",
            "    提示问题：在汉化EXE时，不支持打开非EXE后缀格式文件.",
            "        问题：已经解决",
            "        ",
            "测试员丁",
            "    提出问题：打开一个资源文件时，立即提示是否汉化。",
            "        问题：已经解决",
            "     ",
            "测试员戊",
            "    提出问题：N个，全部解决！",
            "     ",
            "     ",
            "网友建议",
            "            ",
            "    网友A:          ",
            "            提出问题：建议汉化一个节点后焦点自动移动到下一个节点       ",
            "            问题：      已经解决",
            "            ",
            "            提出问题：在汉化工作界面将“确定”和“关闭”按钮分开，同时增加“撤销”按钮；",
            "            问题：      已经解决",
            "            ",
            "            提出问题：建议增加快捷键，例如打开文件，保存文件，保存汉化，撤销汉化，等等",
            "            问题：      已经解决",
            "",
            "    网友B：",
            "            提出问题：当点输入中文框时，自动清空英文单词",
            "            问题：      已经解决",
            "            ",
            "            提示问题：书签功能,当您在汉化一个资源文件时，突然停电，或者死机，软件关闭了，",
            "                     当再次打开软件时，软件会提示您是否继续汉化上一次的文件，",
            "                     已经汉化过的就不用汉化了。",
            "            问题：      已经解决    ",
            "BUG：",
            "    网友C     ",
            "              提出问题：提供的net环境根本打不开汉化狂人                         ",
            "              问题：    已经解决",
            "                    ",
            "              提出问题：还有在汉化时候怎样换行,输入中文的时候直接回车不行      ",
            "              问题：    已经解决",
            "              ",
            "    网友D   ",
            "              提出问题：另外一个bug就是：当输入中文时，强行转化标点符号为全角，这个好像不太好吧？>另外一个bug就是：当输入中文时，强行转化标点符号为全角，这个好像不太好吧？ ",
            "               问题：   已经解决 ",
            "                    ",
            "   网友E      ",
            "              提出问题：在脱壳EXE时，电脑假死",
            "              问题：    已经解决",
            "              ",
            "    网友F      提出问题：汉化时，当窗体改变大小时。“撤消汉化”按键位置不移动BUG",
            "              问题：    已经解决"});
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(629, 376);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // about测试人员
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 377);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "about测试人员";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 关于测试人员";
            this.Load += new System.EventHandler(this.about测试人员_Load);
            this.ResumeLayout(false);

        }
        #region 窗体初始化
        public about测试人员()
        {
            InitializeComponent();
        }
        #endregion
        
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
          
        }

        private void about测试人员_Load(object sender, EventArgs e)
        {
            try
            {
                // If MainForm.formlang is missing or has fewer than three entries, the exception
                // is swallowed and the title set in InitializeComponent stays.
                if (Set.is是否使用外挂语言 == "true")
                {
                    this.Text = MainForm.formlang[2];
                }
            }
            catch (Exception)
            {
            	
            }
         }
    }
}
