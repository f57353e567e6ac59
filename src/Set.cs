/*
 * Keeps the program's settings as static fields with built-in defaults, and reads or writes single
 * cells of an XML settings file in the executable's folder through a DataSet. Each SetRead or
 * SetWrite call loads the whole file, so the file must already exist and hold the requested table,
 * row and column. SetWrite replaces one cell and rewrites the entire file, and on failure it only
 * shows a message. SetRead returns the cell as text; on failure it deletes the settings file,
 * shows an error, asks the UI thread's message loop to end and returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SelbeVia
{
    class Set
    {     
        //设置文件存放路径到程序所在目录
        public static string xmlpath = Application.StartupPath + "\\MySet.xml";

        /// <summary>
        /// Built from the startup folder in the same way as the XML path, so it does not depend on
        /// the current working directory.
        /// </summary>
        public static string pyctxt = Application.StartupPath + "\\MyPyc.txt";
       
        //添加 热词路径
        public static string DdictPath = "";
        //添加 热词保存路径
        public static string DdictSavePath = "";
        //添加屏蔽文件列表生成者
        public static string[] Shielding = null;

        //用来存放 记录是否要更新主程序
        public static string is用来判断主程序是否要更新 = "1";
        //用来存放 更新主程序时候要访问的路径
        public static string is用来判断主程序是否要更新路径 = "";
        //用来存放 更新主程序时候要访问的 更新内容
        public static string is用来判断主程序是否要更新更新内容 = "错误：错误更新日志文件！";

        //用来存放 记录是否要更新屏蔽单词数据库
        public static string is用来判断屏蔽单词数据库是否要更新 = "1";
        //用来存放 更新屏蔽单词数据库时候要访问的路径
        public static string is用来判断屏蔽单词数据库是否要更新路径 = "";
        //用来存放 更新屏蔽单词数据库时候要显示的信息
        public static string is用来判断屏蔽单词数据库是否要更新更新内容 = "错误：错误更新日志文件！";

        //用来存放 记录是否要更新字典
        public static string is用来判断字典是否要更新 = "1";
        //用来存放 更新字典时候要访问的路径
        public static string is用来判断字典是否要更新路径 = "";
        //用来存放 更新字典时候要显示的信息
        public static string is用来判断字典是否要更新更新内容 = "错误：错误更新日志文件！";

        //把更新的XML文件下载到系统目录下用来保存系统路径
        public static string is把更新的XML文件下载到系统目录下用来保存系统路径 = "";
        //用来判断提交的文件下载是否成功
        public static bool is用来判断文件是否下载成功 = false;

        

        
        //打开资源后，是否立即提示开始汉化
        public static string is用来判断打开一个资源文件时是否提示立即汉化 = "true";
       
        //是否分享字典 
        public static string iS用来判断是否可以分享字典 = "";
        //是否访问我的空间
        public static string is用来判断是否访问我的空间 = "true";
        //是否直接退出软件
        public static string is用来判断是否直接退出软件 = "";
        //记录要访问的网址
        public static string is用来保存要访问的网址 = "http://translator-home.example/";
        //是否查找相同单词 
        public static string is是否查找相同单词 = "true";
        //是否启用皮肤
        public static string is是否启用皮肤 = "true";
        //设置皮肤名称
        public static string is皮肤名称 = "Temp.ssk";
        //设置语言
        public static string is语言名称 = "Chinese.txt";
        //保存用户名
        public static string isuser = "true";
        //保存MD5的干扰因子
        public static string isMD5 = "MD5_SALT_PLACEHOLDER";

        /// <summary>
        /// Flags like these are held as the text "true" rather than bool; callers compare with ==
        /// "true", as the about form does, so any other text, including empty, counts as off.
        /// </summary>
        public static string is是否使用外挂语言 = "true";

        public static string is当鼠标放到列表时是否显示气泡 = "true";

        public static string is主窗体是否显示右键菜单 = "true";
        //保存窗体大小位置信息
        public static string is窗体大小位置 = "683,479,100,100";
        //需要屏蔽的单词类
        public static List<string> Shield = new List<string>();
        #region 字段
        //是否自动检测
        public static string is自动检测更新 = "true";
        #endregion

        //分享字典上传的FTP服务器
        public static string isFTP分享服务器 = "203.0.113.10";
        //下载字典列表的FTP服务器
        public static string isFTP下载服务器 = "203.0.113.40";
        //发送邮件的SMTP服务器、端口、是否使用SSL
        public static string isSMTP服务器 = "smtp.gmail.com";
        /// <summary>
        /// The port and SSL flag stay strings like the other settings, so any conversion to a
        /// number or bool is up to the code that reads them.
        /// </summary>
        public static string isSMTP端口 = "587";
        public static string isSMTP使用SSL = "true";

        //是否自己添加签名
        public static string is是否自己添加签名 = "true";
        //固定的签名内容
        public static string is固定签名内容 = "本文件使用汉化狂人汉化，汉化狂人官方 http://translator-home.example/";
        //签名的内容
        public static string is签名的内容 = "";

        /// <summary>
        /// 给XML设置文件存放写入数据库文件 3个参数
        /// </summary>
        /// <param name="j">数据TABLES数</param>
        /// <param name="i">数据行数</param>
        /// <param name="x">COLUMNS列</param>
        /// <param name="str">写入的字符串</param>
        public static void SetWrite(int j,int i,int x,string str)
        {
            // Any exception, such as a missing file or a table, row or column index out of range,
            // lands in the catch, and the file is left unchanged.
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(xmlpath);
                // Only the one cell changes, but the next line writes the full DataSet back,
                // replacing the whole file.
                ds.Tables[j].Rows[i][x] = str;
                ds.WriteXml(xmlpath);
                ds.Clear();
            }
            catch (Exception)
            {
                MessageBox.Show("写入软件设置出错", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 给XML设置文件存放的读取数据 3个参数
        /// </summary>
        /// <param name="j">数据TABLES数</param>
        /// <param name="i">数据行数</param>
        /// <param name="x">COLUMNS列</param>
        /// <returns></returns>
        public static string SetRead(int j, int i, int x)
        {
            // Starts empty so the catch path can return "".
            string  s = "";
            try
            {
                DataSet ds = new DataSet();       
                ds.ReadXml(xmlpath);
                // For example, SetRead(0, 0, 1) returns the second column of the first row of the
                // first table; a DBNull cell comes back as "".
                s = ds.Tables[j].Rows[i][x].ToString();
                ds.Clear();
                return s;
            }
            catch (Exception)
            {
                // The file is removed before the user is told to reopen, so the same file is not
                // read again as it stands.
                if (File.Exists(xmlpath))
                {
                    File.Delete(xmlpath);
                }

                MessageBox.Show("读取软件设置出错,请重新打开软件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // ExitThread only asks the message loop to stop; this method keeps running and the
                // caller still receives "".
                Application.ExitThread();
                s = "";
                return s;
            }           
        }
    }
}
