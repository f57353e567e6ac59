/*
 * Holds the console-side actions of a dictionary converter: printing usage, opening a web page
 * with the system's default handler, echoing a dictionary file, and rewriting a dictionary between
 * two line formats. Each conversion reads the whole source with File.ReadAllLines, rewrites every
 * line by plain string replacement, appends one fixed trailer line, and reports the outcome in a
 * Windows Forms message box. The other methods report to the console in colored text. The methods
 * share no state, and each one that takes a path checks File.Exists first and only reports when
 * the source is missing.
 */
using System;
using System.IO;


namespace SelbeVia
{
    public static class DataConversionclass
    {
        //--------------------* 帮助 *--------------------------

        public static void PrintHelp()
        {

            // Prints a banner and then the usage text; the option letters are only described here,
            // and nothing in this class parses them.
            Console.WriteLine("DataConversion 数据转换 Version 1.0.0");
            Console.WriteLine("Copyright (c) 2009 norderex Software Ltd. All rights reserved.");
            Console.WriteLine("http://author.example/");
            Console.WriteLine("author@mail.example");

            Console.WriteLine("使用方法：");
            Console.WriteLine("          DataConversion [-k] [-f] [-v] [-h] [-u] [-DataPath1] [-DataPath2] ");
            Console.WriteLine("          选项 : -k 转换汉化狂人字典到汉化风暴数据库");
            Console.WriteLine("          选项 : -f 转换汉化风暴数据库到汉化狂人字典");
            Console.WriteLine("          选项 : -v 显示字典内容");
            Console.WriteLine("          选项 : -u 打开作者空间");
            Console.WriteLine("          选项 : -h 显示帮助");
        }

        //---------------------* 打开作者空间 *-----------------

        public static void OpenUrl()
        {
            // Any failure to start the process is swallowed and turned into a red console message,
            // after which the color is set to white rather than restored to its previous value.
            try
            {
                System.Diagnostics.Process.Start("http://author.example/");
            }
            catch (Exception)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("打开作者空间发生错误...");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }

        //--------------------* 显示字典数据 *-------------------

        public static void PrintData(string datapath)
        {
            // A missing file prints a red message instead of throwing; an existing file is read
            // whole into memory, so an empty file prints no lines, only a total of 0.
            if (File.Exists(datapath))
            {
                string[] PringLine = File.ReadAllLines(datapath);
                for (int i = 0; i < PringLine.Length; i++)
                {

                    Console.WriteLine(PringLine[i]);
                }
                Console.ForegroundColor = ConsoleColor.Green;
                // The total is the number of lines read, e.g. a three-line file ends with a total
                // of 3.
                Console.WriteLine("输出完成...全部数据：" + PringLine.Length + " ");
                Console.ForegroundColor = ConsoleColor.White;
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("您输入的字典文件不存在...");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }

        //-----------------------* 语言字典格式转换 *---------------

        //-->汉化狂人字典→汉化风暴格式

        public static void Tohhkrtohhfb(string OpenHhkrDataPath, string SaveHhfbDataPath)
        {
            //先检测字典是否存在

            try
            {
                if (File.Exists(OpenHhkrDataPath))
                {
                    string[] hhkrData = System.IO.File.ReadAllLines(OpenHhkrDataPath);

                    // FileInfo.Create creates the target or truncates an existing one, so any
                    // previous output file is overwritten; the writer uses StreamWriter's default
                    // UTF-8 encoding.
                    FileInfo file = new FileInfo(SaveHhfbDataPath);
                    FileStream fs = file.Create();
                    StreamWriter sw = new StreamWriter(fs);

                    for (int i = 0; i < hhkrData.Length; i++)
                    {
                        // Each line is wrapped in 【 】 and every | becomes ：：, e.g. abc|xyz is
                        // written as 【abc：：xyz】; a line with no | is still wrapped.
                        sw.WriteLine("【" + hhkrData[i].Replace("|", "：：") + "】");
                    }
                    // The trailer is written after all entries, so the output always has one more
                    // line than the input.
                    sw.WriteLine("本字典由 DataConversion 转换 By norderex");
                    // The writer is closed before the stream so buffered text is flushed; if an
                    // exception occurs earlier these closes are skipped and the catch only shows a
                    // message.
                    sw.Close();
                    fs.Close();
                    System.Windows.Forms.MessageBox.Show("转换汉化狂人字典到汉化风暴数据库-转换完成...", "提示信息：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("要转换的汉化狂人字典不存在...", "提示信息：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                // Any exception from reading, creating or writing ends here, and part of the
                // output file may already exist.
                System.Windows.Forms.MessageBox.Show("转换汉化狂人字典到汉化风暴数据库出错！请联系作者！\nE-mail:author@mail.example", "提示信息：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

        }

        //-->汉化风暴格式→汉化狂人字典

        public static void ToHhfbtoHhkr(string OpenHhfbDataPath, string SaveHhkrDataPath)
        {
            //先检测字典是否存在

            try
            {


                if (File.Exists(OpenHhfbDataPath))
                {
                    string[] hhfbData = System.IO.File.ReadAllLines(OpenHhfbDataPath);

                    FileInfo file = new FileInfo(SaveHhkrDataPath);
                    FileStream fs = file.Create();
                    StreamWriter sw = new StreamWriter(fs);

                    for (int i = 0; i < hhfbData.Length; i++)
                    {
                        // Reverses the other format by deleting every 【 and 】 anywhere in the line
                        // and turning each ：： into |, e.g. 【abc：：xyz】 becomes abc|xyz; brackets
                        // inside the text itself are removed as well.
                        sw.WriteLine(hhfbData[i].Replace("【", "").Replace("：：", "|").Replace("】", ""));
                    }
                    sw.WriteLine("本字典由 DataConversion 转换 By norderex");
                    sw.Close();
                    fs.Close();

                    System.Windows.Forms.MessageBox.Show("转换汉化风暴数据库到汉化狂人字典-转换完成...", "提示信息：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("要转换的汉化风暴数据库不存在...", "提示信息：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("转换汉化狂人字典到汉化风暴数据库出错！请联系作者！\nE-mail:author@mail.example", "提示信息：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

        }


    }
}
