/*
 * Holds static lists and a change flag shared program-wide; the class only declares and
 * initialises them.
 */
using System.Collections;

namespace SelbeVia
{
    class PYCHH
    {
        public PYCHH()
        { 
        }
        public static ArrayList enformtoform = new ArrayList();
        public static ArrayList enjh = new ArrayList();
        public static ArrayList PYC屏蔽系统单词 = new ArrayList();
        public static ArrayList PYC导入数据时用来保存TXT的数组=new ArrayList();
        public static bool is判断是否有新的数据增加减少 = false;
    }
}
