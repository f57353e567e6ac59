/*
 * Holds static settings that the settings dialog binds to MySet.xml columns of the same name.
 */
namespace SelbeVia
{
    class SetPYC
    {
        public SetPYC()
        {

        }
        //字符串长度大于此数才显示
        public static int PYCNum = 2;
        public static string is是否写入个人信息 = "false";
        public static string is要写入的信息内容 = "";
    }
}
