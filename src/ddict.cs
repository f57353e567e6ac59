/*
 * Holds translation state in static ArrayLists kept parallel by row index, plus per-instance
 * dictionary lists filled by two readers. Both readers split each line at its first '|' and store
 * the part before it, lowercased, in engion and the rest in chinses. Each add pairs one key with
 * one translation, so the two lists stay the same length.
 */
using System.Collections;
using System.IO;
using System.Text;

namespace SelbeVia
{
    /// <summary>
    /// 字典与资源行数据：en/ch/chleng/CharTmpy 与列表的行一一对应
    /// </summary>
    class ddict
    {
        public static ArrayList en = new ArrayList();      //原文
        public static ArrayList ch = new ArrayList();      //译文
        public static ArrayList chleng = new ArrayList();  //译文长度
        public static ArrayList CharTmpy = new ArrayList();//RSC字符串类型
        public static string filetype = "";   //打开文件的类型
        public static string fileFilter = ""; //打开保存对话框的文件类型
        public static int intex = 0;          //正在汉化的行
        public static bool isset = false;
        public static bool isreadch = false;
        public static bool issave = false;
        public static bool is是否下载过分享字典数据源 = false;

        public ArrayList engion = new ArrayList(); //字典原文（小写）
        public ArrayList chinses = new ArrayList();//字典译文

        /// <summary>
        /// 读取字典：UTF-8，每行“原文|译文”，以“|”开始的行为注释；汉化风暴字典为“【原文：：译文】”
        /// </summary>
        public void readddict(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string text = line;
                // Example: "【Open：：打开】" becomes "Open|打开"; every full-width double colon in the
                // line is replaced.
                if (text.StartsWith("【") && text.EndsWith("】") && text.Contains("：："))
                {
                    text = text.Substring(1, text.Length - 2).Replace("：：", "|");
                }
                int bar = text.IndexOf('|');
                // bar > 0 skips lines without '|' and lines starting with '|', so no empty key is
                // stored; the translation may itself contain further '|'.
                if (bar > 0)
                {
                    // Keys differing only in case both end up as separate entries; duplicates are
                    // not merged.
                    engion.Add(text.Substring(0, bar).ToLower());
                    chinses.Add(text.Substring(bar + 1));
                }
            }
        }

        /// <summary>
        /// 读取异常退出时自动导出的字典：换行没有转义，没有“|”的行接在上一行的译文后
        /// </summary>
        public void readddict异常退出(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int bar = line.IndexOf('|');
                if (bar > 0)
                {
                    engion.Add(line.Substring(0, bar).ToLower());
                    chinses.Add(line.Substring(bar + 1));
                }
                else if (bar < 0 && chinses.Count > 0)
                {
                    // Example: "Save|保存" followed by "文件" gives the translation "保存\n文件"; lines
                    // starting with '|' are dropped, and continuation lines before the first entry
                    // are ignored.
                    chinses[chinses.Count - 1] += "\n" + line;
                }
            }
        }
    }

    /// <summary>
    /// EXE汉化数据
    /// </summary>
    class exehh
    {
        public static ArrayList addtepy = new ArrayList();         //每行未用字符位置的填充
        public static string is判断EXE文件是什么编码 = "";
        public static bool is用户是否脱壳了文件 = false;
    }
}
