using System.Runtime.InteropServices;
using System.Text;

namespace BrabeLia
{
    /// <summary>
    /// P/Invoke declarations for the kernel32 INI profile functions; a null key or value passed to
    /// the write call deletes entries, per Win32.
    /// </summary>
    public class IniExternal
    {
        /// <summary>
        /// 改写INI配置文件相应节点的值
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键名</param>
        /// <param name="val">新字符串</param>
        /// <param name="filePath">ini文件完整路径</param>
        /// <returns>非0成功 0 不成功</returns>
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// 读取INI配置文件相应节点的值
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键名</param>
        /// <param name="def">默认对应的字符串</param>
        /// <param name="retVal">接收的字符串缓冲区指针</param>
        /// <param name="size">接收的字符串长度大小</param>
        /// <param name="filePath">ini文件完整路径</param>
        /// <returns>读到的字符串的长度</returns>
        [DllImport("kernel32")]
        public static extern long GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal, int size, string filePath);
    }
}
