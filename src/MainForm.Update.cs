/*
 * Downloads an update description XML into the program directory and copies the fields of its
 * first row into Set's static strings. It then records whether the download and parse succeeded,
 * and calls the optional delegate d with that flag. 更新检查完成 takes such a flag and, when it is true
 * and the main-program field is anything other than "1", queues a message box onto the form's
 * thread.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SelbeVia
{
    public partial class MainForm : Form
    {
        //升级文件地址
        public static string UpdateUrl = "http://download.dict-share.example/files/Update.xml";

        /// <summary>
        /// 在 thCheckUpdate 线程上下载升级文件，填写 Set 的升级信息和是否可以分享字典
        /// </summary>
        private void 检查更新()
        {
            // The share list downloaded here is the one DdictSend's UploadXML reads beside the exe.
            Set.is把更新的XML文件下载到系统目录下用来保存系统路径 = Application.StartupPath;
            // The path is joined with a backslash, so Windows-style separators are assumed.
            string updatePath = Set.is把更新的XML文件下载到系统目录下用来保存系统路径 + "\\Update.xml";
            try
            {
                // DownloadFile overwrites any existing Update.xml at that path; a network or write
                // failure throws and ends up in the catch below.
                new WebClient().DownloadFile(UpdateUrl, updatePath);
                DataSet ds = new DataSet();
                ds.ReadXml(updatePath);
                // Only the first row of the first table is read; a missing table, a missing row or
                // any missing named column throws and counts as a failed download.
                DataRow row = ds.Tables[0].Rows[0];
                Set.is用来判断主程序是否要更新 = row["主程序是否要更新"].ToString();
                Set.is用来判断主程序是否要更新路径 = row["主程序更新路径"].ToString();
                Set.is用来判断主程序是否要更新更新内容 = row["主程序更新内容"].ToString();
                Set.is用来判断屏蔽单词数据库是否要更新 = row["屏蔽单词数据库是否要更新"].ToString();
                Set.is用来判断屏蔽单词数据库是否要更新路径 = row["屏蔽单词数据库更新路径"].ToString();
                Set.is用来判断屏蔽单词数据库是否要更新更新内容 = row["屏蔽单词数据库更新内容"].ToString();
                Set.is用来判断字典是否要更新 = row["字典是否要更新"].ToString();
                Set.is用来判断字典是否要更新路径 = row["字典更新路径"].ToString();
                Set.is用来判断字典是否要更新更新内容 = row["字典更新内容"].ToString();
                Set.iS用来判断是否可以分享字典 = row["是否可以分享字典"].ToString();
                // Set only after every field was copied, so true means all ten values come from
                // this download.
                Set.is用来判断文件是否下载成功 = true;
            }
            catch (Exception)
            {
                // Fields assigned before the exception keep their new values and the rest keep
                // earlier ones; only the flag marks the failure.
                Set.is用来判断文件是否下载成功 = false;
            }
            // Without a callback the result is visible only through the success flag in Set.
            if (d != null)
            {
                d(Set.is用来判断文件是否下载成功);
            }
        }

        //主程序有新版本时提示（"1" 为没有更新），提示在界面线程上显示
        private void 更新检查完成(bool Sccessful)
        {
            if (Sccessful && Set.is用来判断主程序是否要更新 != "1")
            {
                // BeginInvoke queues the box on the form's thread without blocking the caller, and
                // it needs the form's window handle to exist.
                BeginInvoke((MethodInvoker)delegate
                {
                    MessageBox.Show("发现新版本！\n" + Set.is用来判断主程序是否要更新更新内容 + "\n" + Set.is用来判断主程序是否要更新路径, "更新提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                });
            }
        }
    }
}
