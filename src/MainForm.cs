/*
 * Translates strings extracted from a file and moves the translations in and out of text
 * dictionary files. A list view holds one row per string: column 1 is the source text, column 2
 * the translation and column 5 a length figure. The ArrayLists DATA, CH and CHLENGTH and the
 * static ddict.ch hold the same data by row index, so they must stay as long as the row list.
 * Dictionaries are UTF-8 lines of "source|translation". dczd and MakeDdict write user
 * dictionaries, and dczd自动导出字典 writes Exit.ict. drzd and dr异常退出字典 read a dictionary into dd and
 * copy matching translations into the rows and the parallel lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Text;
using System.Windows.Forms;

namespace SelbeVia
{
    public partial class MainForm : Form
    {
        RSC r = new RSC();
        rscSign Sign = new rscSign(); //创建类 
        SsvgSetClass exit = new SsvgSetClass();
        List<int> enresoffset = new List<int>(); //RES硬编码资源的偏移地址
        List<int> enreslength = new List<int>(); //RES资源的长度
        List<string> enres = new List<string>(); //RES资源明文
        List<string> ensy = new List<string>(); //RES资源HEX值写入字典的标识

        List<int> off22222 = new List<int>();//检查资源区块偏移地址
        List<string> type = new List<string>(); //区块类型
        List<int> address = new List<int>();
        List<int> langth = new List<int>();
        List<bool> copess = new List<bool>();
        List<int> off = new List<int>();
        ArrayList offestArsctemp = new ArrayList();//存取resources.arsc区块偏移地址数据

        string systempath = "";
        /// <summary>
        /// Row indexes whose translation cell is empty. drzd clears it and refills it after an
        /// import. dr异常退出字典 only adds indexes that are not already present.
        /// </summary>
        ArrayList dictlistnum = new ArrayList(); //存储没有汉化字符的行号
        string hhpath = "";
        /// <summary>
        /// Dictionary that is currently loaded. dd.engion holds source entries and dd.chinses holds
        /// translations, and the two lists are parallel. drzd and dr异常退出字典 clear both lists before
        /// each read so that entries from an earlier dictionary do not remain.
        /// </summary>
        ddict dd = new ddict();
        ArrayList dataoffset = new ArrayList(); //存储要汉化的文本偏移地址
        /// <summary>
        /// Base file name for dictionaries written by MakeDdict and dczd. ".ict" is appended to it.
        /// </summary>
        string savename = "";

        /// <summary>
        /// The four lists below are indexed by list-view row. CH and CHLENGTH are updated with
        /// RemoveAt followed by Insert, so each needs at least i+1 entries before row i can be
        /// written.
        /// </summary>
        ArrayList BH = new ArrayList();    //存储要汉化的文本位置 
        ArrayList DATA = new ArrayList();  //存储要汉化文本
        ArrayList CH = new ArrayList();    //存储汉化文本
        ArrayList CHLENGTH = new ArrayList();//存储要汉化文本长度
        /// <summary>
        /// Both accessors are marked Synchronized. This locks the form instance, so handlers added
        /// or removed from different threads change the d delegate one at a time.
        /// </summary>
        public event UpdateCheckedEvent UpdateChecked    //升级委托
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                d += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                d -= value;
            }
        }
        public System.Threading.Thread thCheckUpdate;     //检查升级线程
        private UpdateCheckedEvent d = null;
        private System.Threading.Thread thr; //新建线程进行脱壳加壳
        /// <summary>
        /// Built by drzd as rows × 10. Matches for row i are stored from column 1 up to column 9.
        /// Matches after the ninth are counted but not stored.
        /// </summary>
        private string[,] isNFY;//多个翻译，显示有多个翻译选项
        #region EXE操做
        private byte[] enrscdata, offset;

        private int[] offys;
        private byte[] hex;
        public static byte[] DATA2;
        private int Index;
        #endregion

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 打开文件;
        private ToolStripMenuItem 打开文件OToolStripMenuItem;
        private ToolStripMenuItem 保存文件SToolStripMenuItem;
        private ToolStripMenuItem 保存资源文件到TXTRToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton开始汉化;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton保存汉化;
        private ToolStripButton toolStripButton打开文件;
        private ToolStripSeparator toolStripSeparator2;
        private ListView listView1;
        private System.Windows.Forms.Timer timer1;
        private ToolStripSplitButton toolStripButton字典汉化;
        private ToolStripMenuItem 制作字典ToolStripMenuItem;
        private ToolStripMenuItem 导入字典ToolStripMenuItem;
        private ToolStripMenuItem 设置SToolStripMenuItem;
        private ToolStripMenuItem 设置软件属性ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 字典汉化DToolStripMenuItem;
        private ToolStripMenuItem 制作字典MToolStripMenuItem;
        private ToolStripMenuItem 导入字典RToolStripMenuItem;
        private ToolStripMenuItem 导出字典UToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 退出EToolStripMenuItem;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 导出字典toolStripMenuItem2;
        private ToolStripMenuItem 帮助HToolStripMenuItem;
        private ToolStripMenuItem 在ToolStripMenuItem;
        private ToolStripMenuItem 网页教程WToolStripMenuItem;
        private ToolStripMenuItem 关于AToolStripMenuItem;
        private ToolStripMenuItem 关于软件ToolStripMenuItem;
        private ToolStripMenuItem 测试意见ToolStripMenuItem;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox toolTXT输入要搜索的内容;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel tool搜索结果;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem 合并字典HToolStripMenuItem;
        private ToolStripMenuItem 合并字典toolStripMenuItem2;
        private ToolStripMenuItem 测试人员SToolStripMenuItem;
        private ToolStripMenuItem a码RSC汉化视频教程AToolStripMenuItem;
        private ToolStripMenuItem u码RSC汉化视频教程UToolStripMenuItem;
        private ToolStripMenuItem pYC汉化视频教程PToolStripMenuItem;
        private ToolStripMenuItem eXE汉化视频教程EToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem a码RSC汉化视频教程下载AToolStripMenuItem;
        private ToolStripMenuItem u码RSC汉化视频教程下载IToolStripMenuItem;
        private ToolStripMenuItem pYC汉化视频教程下载WToolStripMenuItem;
        private ToolStripMenuItem eXE汉化视频教程下载RToolStripMenuItem;
        private ToolStripMenuItem 软件设置视频教程下载JToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem 字典操作DToolStripMenuItem;
        private ToolStripMenuItem 字典分享SToolStripMenuItem;
        private ToolStripMenuItem 查看分享VToolStripMenuItem;
        private System.Windows.Forms.Timer timer自动导出字典;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem 脱壳加壳UToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem5提取字典;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem opdaOToolStripMenuItem1;
        private ToolStripMenuItem cnpdaCToolStripMenuItem;
        private ToolStripMenuItem doc文档下载DToolStripMenuItem1;
        private ToolStripMenuItem 汉化狂人基本使用教程文本类语言文件汉化分享字典ToolStripMenuItem;
        private ToolStripMenuItem opdaOToolStripMenuItem;
        private ToolStripMenuItem cnpdaCToolStripMenuItem1;
        private ToolStripMenuItem doc文档下载DToolStripMenuItem;
        private ToolStripMenuItem 汉化狂人图文实战教程之字典制作篇by盖茨ToolStripMenuItem;
        private ToolStripMenuItem opdaOToolStripMenuItem2;
        private ToolStripMenuItem cnpdaCToolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem6提取EXE字典;
        private ToolStripMenuItem eXE自动汉化AToolStripMenuItem;
        private ToolStripMenuItem 书签提取RSC字典提取EXE字典自动汉化EXE视频教程ToolStripMenuItem;
        private ToolStripMenuItem mBM汉化MToolStripMenuItem;
        private ToolStripMenuItem 进制修改偏移地址视频教程HToolStripMenuItem;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private ToolStripMenuItem 汉化狂人18视频教程查找相同单词查看没有汉化单词其它BToolStripMenuItem;
        private ToolStripMenuItem 签名ToolStripMenuItem;
        private Button button1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem 软件注册RToolStripMenuItem;
        private ToolStripComboBox tool多个翻译显示;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripDropDownButton toolStripDropDownButton字典操作;
        private ToolStripMenuItem 显示有多个翻译的行ToolStripMenuItem;
        private ToolStripMenuItem 清除所有多个翻译的行ToolStripMenuItem;
        private ContextMenuStrip Menu主窗体右键菜单;
        private ToolStripMenuItem 打开文件ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem 设置软件ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem 开始汉化KToolStripMenuItem1;
        private ToolStripMenuItem eXE自动汉化AToolStripMenuItem1;
        private ToolStripMenuItem mBM汉化ToolStripMenuItem;
        private ToolStripMenuItem 导入字典ToolStripMenuItem1;
        private ToolStripMenuItem 导出字典ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem 导出资源ToolStripMenuItem;
        private ToolStripMenuItem 提取字典RSCToolStripMenuItem;
        private ToolStripMenuItem 提取字典EXEToolStripMenuItem;
        private ToolStripMenuItem 批量脱壳加壳ToolStripMenuItem;
        private ToolStripMenuItem 签名RSC文件ToolStripMenuItem;
        private ToolStripMenuItem 关于软件ToolStripMenuItem1;
        private ToolStripMenuItem 建议意见ToolStripMenuItem;
        private ToolStripMenuItem 测试人员ToolStripMenuItem;
        private ToolStripMenuItem 打开文件ToolStripMenuItem1;
        private ToolStripMenuItem 保存文件ToolStripMenuItem;
        private ToolStripMenuItem 退出软件ToolStripMenuItem;
        private ToolStripMenuItem 显示所有多个翻译的行ToolStripMenuItem;
        private ToolStripMenuItem 清除所有多个翻译的行ToolStripMenuItem1;
        private Label lbl广告;
        private ToolStripMenuItem 导入Dat字典ToolStripMenuItem;
        private ToolStripMenuItem 导入Dat字典ToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem 下载字典YToolStripMenuItem;
        private ToolStripMenuItem 下载字典ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem 下载字典YToolStripMenuItem1;
        private ToolStripMenuItem 简繁转换ToolStripMenuItem;
        private ToolStripMenuItem 简体转换到繁体ToolStripMenuItem;
        private ToolStripMenuItem 繁体转换到简体ToolStripMenuItem;
        private ToolStripMenuItem 查看签名VToolStripMenuItem;
        private ToolStripMenuItem 开始汉化KToolStripMenuItem;
        private ToolStripMenuItem 添加词条到全局屏蔽ToolStripMenuItem;
        private ToolStripMenuItem 添加选中词条ToolStripMenuItem;
        private ToolStripMenuItem 显示屏蔽列表ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem 添加选中词条ToolStripMenuItem1;
        private ToolStripMenuItem 显示屏蔽内容ToolStripMenuItem;

        public MainForm()
        {
            // Turns off the Windows Forms cross-thread check. Code on other threads, such as thr
            // or thCheckUpdate, can then touch controls without Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }
        #region 委托处理类
        public string Traditional2Simplified(string str)
        {
            // Converts through the Visual Basic StrConv routine with the SimplifiedChinese option.
            // Simplified2Traditional below does the same with the TraditionalChinese option.
            return Microsoft.VisualBasic.Strings.StrConv(str,
                                 Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 0);
        }//繁体转简体

        public string Simplified2Traditional(string str)
        {
            return Microsoft.VisualBasic.Strings.StrConv(str,
                                     Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
        }//简体转繁体
        #endregion
        #region 异常退出操作
        /// <summary>
        /// Reloads translations from Exit.ict, the file that dczd自动导出字典 writes, back into the
        /// loaded rows. If the file is missing, it shows an error and opens the settings dialog
        /// instead.
        /// </summary>
        private void dr异常退出字典()
        {
            if (File.Exists(Application.StartupPath + "\\Exit.ict"))
            {

                ddict aa = new ddict();   //实例化ddict类
                aa.readddict异常退出(Application.StartupPath + "\\Exit.ict");//读取字典文件

                // With no rows there is nothing to match. Control falls through to the
                // untranslated-row loop, which also does nothing.
                if (listView1.Items.Count != 0)
                {

                    // Both lists are cleared before the read so that only Exit.ict entries take
                    // part in the match.
                    dd.chinses.Clear();
                    dd.engion.Clear();
                    dd.readddict(Application.StartupPath + "\\Exit.ict");//读取字典文件
                    // Refreshes DATA from column 1. This uses indexer assignment, so DATA must
                    // already hold at least one entry per row, or an ArgumentOutOfRangeException
                    // is thrown.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        DATA[i] = listView1.Items[i].SubItems[1].Text;
                    }

                    string str = "";
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        // Only the row text is lowercased here; the dictionary entry is compared
                        // as stored. A row "File" therefore matches an entry "file" but not
                        // "File", whereas drzd lowercases both sides.
                        str = DATA[i].ToString().ToLower();
                        for (int j = 0; j < dd.engion.Count; j++)
                        {

                            if (str == dd.engion[j].ToString())
                            {
                                // Column 2 is overwritten even with an empty translation. Such a
                                // match does not stop the scan, so a later non-empty entry for the
                                // same word can still fill the row.
                                listView1.Items[i].SubItems[2].Text = dd.chinses[j].ToString();
                                if (listView1.Items[i].SubItems[2].Text.Trim().Length != 0)
                                {
                                    // Length column is the translation length × 2 + 2. For
                                    // example, the two-character translation "文件" gives 2 × 2 + 2
                                    // = 6.
                                    listView1.Items[i].SubItems[5].Text = (dd.chinses[j].ToString().Length * 2 + 2).ToString();

                                    // RemoveAt then Insert replaces the entry in place, as drzd does.
                                    CH.RemoveAt(i);
                                    CH.Insert(i, dd.chinses[j].ToString());
                                    ddict.ch.RemoveAt(i);
                                    ddict.ch.Insert(i, dd.chinses[j].ToString());
                                    CHLENGTH.RemoveAt(i);
                                    CHLENGTH.Insert(i, dd.chinses[j].ToString().Length);
                                    // Stops at the first non-empty match, so the earliest
                                    // non-empty entry for a word wins.
                                    break;
                                }
                            }
                        }
                    }
                }
                // Rows still untranslated and not yet listed by drdditc are recorded by index, and
                // "2000" is added to exehh.addtepy once for each such row.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    if (listView1.Items[i].SubItems[2].Text.Length == 0 && !dictlistnum.Contains(i))
                    {
                        dictlistnum.Add(i);
                        exehh.addtepy.Add("2000");
                    }

                }
            }
            else
            {
                // Exit.ict is missing. The user is sent to the settings dialog to choose a
                // dictionary.
                MessageBox.Show("软件自带字典文件不存在！请在软件设置中重新选择字典！", "错误提示：",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetLz setlz = new SetLz();
                setlz.ShowDialog();

            }

        }
        #endregion
        #region 定时导出字典
        /// <summary>
        /// Writes every row as "source|translation" to Exit.ict next to the executable, replacing
        /// any earlier copy. Four comment lines starting with "|" are appended. Unlike dczd, the
        /// text is written as is, with no escaping of line breaks.
        /// </summary>
        private void dczd自动导出字典()
        {
            if (Set.is是否使用外挂语言 == "true")
            {
                // When no file is loaded, the window title is still the idle title. That title is
                // formlang[205] when an external language is on, and a fixed string otherwise. In
                // that state nothing is written.
                if (this.Text == formlang[205])
                {
                    MessageBox.Show("没有可保存字典文件！请先选择文件！", "错误提示：",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    FileInfo filejb = new FileInfo(Application.StartupPath + "\\Exit.ict");
                    // FileInfo.Create makes a new file or truncates an existing one, so each
                    // autosave replaces the whole earlier dictionary.
                    FileStream fsjb = filejb.Create();
                    //写入字符串
                    StreamWriter swjb = new StreamWriter(fsjb, Encoding.UTF8);
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        swjb.WriteLine(listView1.Items[i].SubItems[1].Text + "|" + listView1.Items[i].SubItems[2].Text);

                    }
                    // These trailer lines begin with "|", the marker that the text itself
                    // describes as a comment line.
                    swjb.WriteLine("|感谢您使用本软件，如果字典中有以“|”开始，说明本行为注释行");
                    swjb.WriteLine("|字典说明：如果字典出现“\\”表示换行!");
                    swjb.WriteLine("|更多使用技巧请加入汉化狂人交流群：10000000");
                    swjb.WriteLine("|作者空间：http://author.example/");
                    swjb.Close(); //写入字典 
                }
            }
            else
            {
                if (this.Text == "汉化狂人 4.0 版 By 示例作者")
                {
                    MessageBox.Show("没有可保存字典文件！请先选择文件！", "错误提示：",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Same write as the branch above. Only the idle-title check differs.
                    FileInfo fileaw = new FileInfo(Application.StartupPath + "\\Exit.ict");
                    FileStream fsaw = fileaw.Create();


                    //写入字符串

                    StreamWriter swaw = new StreamWriter(fsaw, Encoding.UTF8);
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        swaw.WriteLine(listView1.Items[i].SubItems[1].Text + "|" + listView1.Items[i].SubItems[2].Text);

                    }
                    swaw.WriteLine("|感谢您使用本软件，如果字典中有以“|”开始，说明本行为注释行");
                    swaw.WriteLine("|字典说明：如果字典出现“\\”表示换行!");
                    swaw.WriteLine("|更多使用技巧请加入汉化狂人交流群：10000000");
                    swaw.WriteLine("|作者空间：http://author.example/");
                    swaw.Close(); //写入字典 

                }
            }

        }
        #endregion
        #region 去除字典中的重复数据
        /// <summary>
        /// Removes duplicates case-insensitively and keeps the first occurrence in its original
        /// casing and order. For example, {"File", "file", "Exit"} gives {"File", "Exit"}. Each
        /// element is checked against every kept element, so the work grows with the square of the
        /// input size. A null element throws on ToLower.
        /// </summary>
        public static string[] GetString(string[] values)
        {

            List<string> newArray = new List<string>();

            for (int i = 0; i < values.Length; i++)
            {

                if (newArray.FindIndex(x => x.ToLower() == values[i].ToLower())
                        == -1)
                {

                    newArray.Add(values[i]);

                }

            }


            return newArray.ToArray();

        }
        #endregion
        #region 字典制作
        /// <summary>
        /// Writes a new dictionary for the user to fill in. It contains a block of "|" instruction
        /// lines followed by every row, and is saved to the configured dictionary folder. The file
        /// is then opened in the configured text editor if one is set.
        /// </summary>
        private void MakeDdict()
        {
            string dictbt = "";
            // Picks the idle window title. If the current title still equals it, no file has been
            // loaded and nothing is written.
            if (Set.is是否使用外挂语言 == "true")
            {
                dictbt = formlang[205];
            }
            else
            {
                dictbt = "汉化狂人 4.0 版 By 示例作者";
            }

            if (this.Text == dictbt)
            {
                MessageBox.Show("没有可制作的字典文件！请先选择文件！", "错误提示：",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // An empty save folder sends the user to the settings dialog instead.
                if (Set.DdictSavePath != "")
                {
                    // CreateDirectory does nothing if the folder already exists, so repeated runs
                    // are fine.
                    Directory.CreateDirectory(Set.DdictSavePath); //创建新的文件夹

                    // The folder path and the file name are joined with no separator inserted. The
                    // saved folder setting therefore needs its own trailing backslash for the file
                    // to land inside it.
                    FileInfo file = new FileInfo(Set.DdictSavePath + savename + ".ict");
                    FileStream fs = file.Create();
                    //写入字符串

                    StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                    sw.WriteLine("|字典制作教程：");
                    sw.WriteLine("|以“|”开始行为字典注释行！");
                    sw.WriteLine("|字典格式：其实字典就是一个文本文件！");
                    sw.WriteLine("|汉化例子：");
                    sw.WriteLine("|File|文件");
                    sw.WriteLine("|Exit|退出");
                    sw.WriteLine("|字典说明：如果字典出现“\\n”表示换行!");
                    sw.WriteLine("|更多使用技巧请加入汉化狂人交流群：10000000");
                    sw.WriteLine("|就这样汉化，把下面的单词汉化完成！");
                    sw.WriteLine("|全部汉化完成后“导入字典”再“保存汉化”即完成汉化");
                    sw.WriteLine("|不是所有的单词都可以汉化的，有的单词为系统的，您可以先汉一部分");
                    sw.WriteLine("|测试后在进行进一步汉化！ ");
                    sw.WriteLine("|字典制作完成后建议您把字典保存起来，以后软件更新后只要用字典就可以完成汉化");
                    sw.WriteLine("|----------------------------下面为要汉化内容---------------------------------");
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        // As in dczd, "\n" and "\r" are both escaped as "\n".
                        sw.WriteLine(listView1.Items[i].SubItems[1].Text.Replace("\n", "\\n").Replace("\r", "\\n") + "|" +
                                     listView1.Items[i].SubItems[2].Text.Replace("\n", "\\n").Replace("\r", "\\n"));

                    }
                    sw.Close(); //写入字典 
                    // The editor is launched only if its configured path points to an existing
                    // file. Otherwise the user is told where the dictionary was written and the
                    // settings dialog opens.
                    if (File.Exists(SetDict.is请选择制作字典时使用的文本编辑器))
                    {
                        System.Diagnostics.Process.Start(SetDict.is请选择制作字典时使用的文本编辑器, Set.DdictSavePath + savename + ".ict");
                    }
                    else
                    {
                        MessageBox.Show("您没有选择文本编辑器，无法直接打开字典！\n请到软件设置--字典设置--选择文本编辑器！\n或者直接打开字典文件修改！\n字典路径：\n" + Set.DdictSavePath + savename + ".ict", "提示信息：", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                        SetLz setlz = new SetLz();
                        setlz.ShowDialog();
                    }

                }
                else
                {

                    MessageBox.Show("请到软件设置介面设置-字典设置-制作字典时字典生成的文件夹", "错误提示：",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);

                    SetLz setlz = new SetLz();
                    setlz.ShowDialog();

                }
            }
        }
        #endregion
        #region 字典导出
        /// <summary>
        /// Saves every row to a file the user picks. Line breaks are escaped so that each entry
        /// stays on one line, and footer comment lines, including the row count, are appended.
        /// </summary>
        private void dczd()
        {
            string dictbt = "";
            if (Set.is是否使用外挂语言 == "true")
            {
                dictbt = formlang[205];
            }
            else
            {
                dictbt = "汉化狂人 4.0 版 By 示例作者";
            }

            if (this.Text == dictbt)
            {
                MessageBox.Show("没有可保存字典文件！请先选择文件！", "错误提示：",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                SaveFileDialog save = new SaveFileDialog();
                // Suggests savename.ict as the file name. Cancelling the dialog writes nothing.
                save.FileName = savename + ".ict";
                save.Filter = "字典文件(*.ict)|*.ict";
                save.Title = "请选择您要保存字典的路径：";

                if (save.ShowDialog() == DialogResult.OK)
                {


                    FileInfo file = new FileInfo(save.FileName);
                    FileStream fs = file.Create();
                    //写入字符串
                    StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {

                        // Each "\r" and "\n" becomes the two characters "\n". So "Line1\r\nLine2"
                        // is written as "Line1\n\nLine2", with the CRLF turned into two escapes.
                        // drzd applies the same escaping to row text before matching.
                        sw.WriteLine(listView1.Items[i].SubItems[1].Text.Replace("\n", "\\n").Replace("\r", "\\n") + "|" +
                                   listView1.Items[i].SubItems[2].Text.Replace("\n", "\\n").Replace("\r", "\\n"));

                    }
                    sw.WriteLine("|字典说明：如果字典出现“\\n”表示换行!");
                    sw.WriteLine("|更多使用技巧请加入汉化狂人交流群：10000000");
                    // The footer reports the number of rows exported, including rows that have no
                    // translation.
                    sw.WriteLine("|总共导出： " + listView1.Items.Count + " 个英文单词");
                    sw.WriteLine("|感谢您使用本软件，如果字典中有以“|”开始，说明本行为注释行");
                    sw.WriteLine("|作者空间：http://author.example/");
                    sw.Close(); //写入字典 
                    MessageBox.Show("文件保存完成!\n" + save.FileName, "提示：",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion
        #region 导入字典
        /// <summary>
        /// Imports a dictionary the user picks and fills every row whose source matches an entry.
        /// It also flags rows with several matching entries and records the rows left untranslated.
        /// Nothing happens when no rows are loaded.
        /// </summary>
        private void drzd()
        {
            if (listView1.Items.Count != 0)
            {
                // Cleared before the dialog opens, so it stays empty if the user cancels.
                dictlistnum.Clear();
                OpenFileDialog open = new OpenFileDialog();

                // The .txt dictionary filter is offered only when the setting is exactly "true".
                // Any other value offers .ict only.
                if (SetDict.isdicttype == "true")
                {
                    open.Filter = "字典文件(*.ict)|*.ict|汉化风暴字典(*.txt)|*.txt";
                }
                else if (SetDict.isdicttype == "false")
                {
                    open.Filter = "字典文件(*.ict)|*.ict";
                }
                else
                {
                    open.Filter = "字典文件(*.ict)|*.ict";
                }

                open.Title = "请选择您的字典文件：";


                if (open.ShowDialog() == DialogResult.OK)
                {
                    dd.chinses.Clear();
                    dd.engion.Clear();
                    dd.readddict(open.FileName);//读取字典文件
                    // Reallocated on each import, so multiple translations from an earlier import
                    // are dropped.
                    isNFY = new string[listView1.Items.Count, 10];//存储多个翻译的变量，最多为10个翻译
                    string str = "";
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        // Row text is lowercased and its line breaks are escaped in the same way
                        // dczd writes them. For example, "Open\nFile" becomes "open\nfile" with a
                        // literal backslash, which then matches that dictionary line.
                        str = DATA[i].ToString().ToLower().Replace("\n", "\\n").Replace("\r", "\\n");
                        int is重复 = 0;
                        for (int j = 0; j < dd.engion.Count; j++)
                        {
                            // Both sides are lowercased, so case never blocks a match. Unlike
                            // dr异常退出字典, the scan does not stop at the first non-empty match, so
                            // the last non-empty matching entry is the one left in the row and
                            // lists.
                            if (str.ToLower() == dd.engion[j].ToString().ToLower())
                            {
                                listView1.Items[i].SubItems[2].Text = dd.chinses[j].ToString();
                                // An empty translation still clears column 2. It leaves CH,
                                // ddict.ch and CHLENGTH unchanged.
                                if (listView1.Items[i].SubItems[2].Text.Length != 0)
                                {
                                    listView1.Items[i].SubItems[5].Text = (dd.chinses[j].ToString().Length * 2 + 2).ToString();

                                    CH.RemoveAt(i);
                                    CH.Insert(i, dd.chinses[j].ToString());
                                    ddict.ch.RemoveAt(i);
                                    ddict.ch.Insert(i, dd.chinses[j].ToString());
                                    CHLENGTH.RemoveAt(i);
                                    CHLENGTH.Insert(i, dd.chinses[j].ToString().Length);
                                }
                                // Counts every matching entry, including empty ones. With three
                                // entries for "open", the count ends at 3 and isNFY[i, 1..3] hold
                                // the three translations.
                                is重复++;
                                if (is重复 < 10)
                                {
                                    isNFY[i, is重复] = dd.chinses[j].ToString();
                                }
                                if (i == (dd.chinses.Count))
                                {
                                    break;
                                }
                            }
                        }



                        #region 显示有多个翻译的行
                        // A row with more than one match is selected, scrolled into view and shown
                        // in RoyalBlue so that the user can choose among the translations.
                        if (is重复 > 1)
                        {
                            listView1.Items[i].Focused = true;
                            listView1.Items[i].Selected = true;//选中某一行

                            listView1.Items[i].EnsureVisible();//保证选中行可见
                            listView1.Items[i].BackColor = Color.WhiteSmoke;

                            listView1.Items[i].BackColor = Color.RoyalBlue;//颜色显示
                        }
                        #endregion
                    }
                    #region 新方法提示有多个翻译的行
                    ddict.isset = true;
                    isdrzd = true;
                    #endregion




                    // Runs only after a dictionary was read. Rows that still have an empty
                    // translation are listed in dictlistnum; unlike dr异常退出字典, nothing is added to
                    // exehh.addtepy.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        if (listView1.Items[i].SubItems[2].Text.Length == 0)
                        {

                            dictlistnum.Add(i);
                        }

                    }
                }

            }
            else
            {
                // Shown when no file has been loaded, so there are no rows to match against.
                MessageBox.Show("请选择要汉化的文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion
    }
}
