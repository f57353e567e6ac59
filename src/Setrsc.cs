/*
 * Static settings: an integer defaulting to 2 and a string flag defaulting to "false".
 */
namespace SelbeVia
{
    class Setrsc
    {
        public Setrsc() 
        {
        
        }
        public static int RSCANum = 2;
        //判断是否显示全部字符
        public static string is判断是否显示全部英文单词 = "false";
    }
}
