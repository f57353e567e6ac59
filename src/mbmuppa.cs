/*
 * Builds bmconv.exe commands for an .mbm file and shares the results through static fields.
 * mbminfo has bmconv /v write MbmInfo.txt via cmd.exe. mbmres parses that file into imagenum and
 * per-bitmap size, depth and name lists. mbmup2 and mbmpa read those to write the unpack and pack
 * batch files. The lists are only appended to here, so callers clear them between files.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SelbeVia
{
    public static class mbmuppa
    {
        
       /// <summary>
       /// Per-bitmap text taken from the third line after each Bitmap header, up to its first
       /// space; mbmpa places it after /c.
       /// </summary>
       public static List<string> imagedepth = new List<string>();
       
        //判断解压生成了多少个文件 按照语句组合执行文件
        public static void mbmup2(string mbmfile,string path,string name)
        {
            string bmlistmingling="";
            // Lists 1.bmp to imagenum.bmp inside name, each quoted; with imagenum 3 that gives
            // "name\1.bmp" "name\2.bmp" "name\3.bmp".
            for (int p = 1; p < imagenum + 1; p++)
            {
                bmlistmingling +="\"" + name + "\\" + p + ".bmp\"" +" ";
            }
            string mingling="\""+path+"\\bmconv.exe\" /u " + mbmfile +" "+ bmlistmingling;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(name+"\\解包MBM批量命令.bat");
            System.IO.FileStream fs = fileInfo.Create();
            System.IO.StreamWriter wr = new System.IO.StreamWriter(fs, System.Text.Encoding.Default); 
            wr.Write(mingling);
            wr.Close();
            fs.Close();
            System.Diagnostics.Process.Start("explorer.exe", name + "\\解包MBM批量命令.bat");
        }
        //打包
        public static void mbmpa(string mbmfile,string path,string name)
        {
            string bmlistmingling = "";
            // Needs imagedepth and imagename to hold at least imagenum entries; mbmres adds one of
            // each per Bitmap header.
            for (int p = 0; p < imagenum; p++)
            {
                bmlistmingling += "\"/c" + imagedepth[p] + name + "\\" + imagename[p]+"\" ";
            }
            // Quoted, so paths with spaces stay one argument each.
            string mingling = "\"" + path + "\\bmconv.exe\" \"" + mbmfile + "\" "+bmlistmingling;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(name + "\\打包MBM批量命令.bat");
            System.IO.FileStream fs = fileInfo.Create();
            System.IO.StreamWriter wr = new System.IO.StreamWriter(fs, System.Text.Encoding.Default);
            wr.Write(mingling);
            wr.Close();
            fs.Close();
        }
        //返回mbm的相关信息
        public static void mbminfo(string mbmfile, string path)
        {
            //获取Mbm信息
            string mingling="\""+path+"\\bmconv.exe\" /v "+mbmfile+" ->\""+path+"\\MbmInfo.txt\"";
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;    //是否使用操作系统shell启动
            p.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息
            p.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
            p.StartInfo.RedirectStandardError = true;//重定向标准错误输出
            p.StartInfo.CreateNoWindow = true;//不显示程序窗口
            p.Start();//启动程序

            //向cmd窗口发送输入信息
            string cmdtxt = mingling;
            // Typed into the cmd session so its > redirection writes bmconv's report to
            // MbmInfo.txt; exit then closes the shell.
            p.StandardInput.WriteLine(cmdtxt);

            p.StandardInput.WriteLine("exit");

            //获取cmd窗口的输出信息
            while (!p.StandardOutput.EndOfStream)
            {
                // Draining output before WaitForExit keeps cmd from blocking on a full pipe; the
                // loop ends when the shell exits.
                cmdtxt = p.StandardOutput.ReadLine();//读取cmd窗口的命令信息    
                Console.WriteLine(cmdtxt);
            }
           
            p.WaitForExit();//等待程序执行完退出进程
            p.Close();
        }
        public static List<string> imagesize = new List<string>();
        public static List<string> imagename = new List<string>();
        public static int imagenum = 0;
        public static List<string> resline = new List<string>();
        //读取信息
        public static void mbmres(string mbminfotxtfile)
        {
            resline.Clear();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(mbminfotxtfile);
            System.IO.FileStream fs = fileInfo.OpenRead();
            System.IO.StreamReader hh = new System.IO.StreamReader(fs, System.Text.Encoding.Default);
            while (hh.EndOfStream == false)
            {
                resline.Add(hh.ReadLine());
            }
            hh.Close();
            fs.Close();
            
            //获取mbm里有多少位图
            string espace = resline[3];
            // Parses the text between the first and last space of the last 20 characters of the
            // fourth line. For the tail xxxxxxxxxxxxx 7 yyyy the spaces are at 13 and 15, giving
            // 7. Without both spaces, imagenum keeps its old value.
            string countTail= espace.Substring(espace.Length - 20,20);
            int firstSpace = countTail.IndexOf(" ");//取字符串第一个空格的位置
            int lastSpace = countTail.LastIndexOf(" ");
            if (firstSpace != -1 && lastSpace != -1)
            {
                try
                {
                    imagenum = Int32.Parse(countTail.Substring(firstSpace + 1, lastSpace - (firstSpace+1)));
                }
                catch (Exception)
                {
                    
                    throw;
                }
                
            }

            //获取mbm的元数据
            //获取每幅位图的宽高大小和类型
            int bitmapCount = 0;
            // From the sixth line on, each line starting with Bitmap gives a size from character
            // 11 of the next line and a depth from the third line after; names run 1.bmp upward.
            for (int p = 5; p < resline.Count; p++)
            {
                string line = resline[p];
                if (line.Length>7&&line.Substring(0,7)=="Bitmap ")
                {
                    imagesize.Add(resline[p + 1].Substring(11, resline[p + 1].Length-11));
                    imagedepth.Add(resline[p + 3].Substring(0, resline[p + 3].IndexOf(" ")));
                    bitmapCount++;
                    imagename.Add((bitmapCount).ToString()+".bmp");
                    // Skips the four lines just read; with the loop increment, scanning resumes
                    // five lines after the header.
                    p = p + 4;
                }
            }
            

        }
        
    }
}
