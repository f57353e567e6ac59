/*
 * Exposes the embedded bmconv resource as a byte array, looked up by name through one static
 * ResourceManager bound to this assembly's resource table.
 */
namespace SelbeVia.Properties
{
    /// <summary>
    /// 程序资源（Resources\Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("SelbeVia.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// MBM 汉化使用的 bmconv.exe
        /// </summary>
        internal static byte[] bmconv
        {
            // GetObject returns null for an unknown name, so the cast then yields null rather than
            // throwing.
            get { return (byte[])resourceMan.GetObject("bmconv"); }
        }
    }
}
