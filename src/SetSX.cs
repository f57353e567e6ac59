/*
 * Static general settings stored as strings; three default to the text "true" and one to "rsc".
 */
namespace SelbeVia
{
    class SetSX
    {
        public SetSX() { }
        public static string is退出时是否提示 = "true";
        public static string is判断经常打开的文件类型 = "rsc";
        public static string is是否自动备份文件 = "true";

        public static string is是否提示立即汉化 = "true";

    }
}
