/*
 * Static dictionary settings with defaults: four flags are strings set to "true", one is a bool,
 * and the save path defaults to c:.
 */
namespace SelbeVia
{
    class SetDict
    {
        public SetDict()
        { 
        
        }
        public static string iszddcdict = "true";
        public static string DictSavePath = "c:";
        public static string isQdictfile = "true";
        public static string isdicttype = "true";
        public static string isdictrjyn = "true";//导出华佗还是RSC
        public static bool isifdrdict = true;
        public static string is请选择制作字典时使用的文本编辑器 = "";
    }
}
