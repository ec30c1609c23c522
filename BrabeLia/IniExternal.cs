using System.Text;
using System.Runtime.InteropServices;

namespace BrabeLia
{
    /// <summary>
    /// Platform INVOK to windows
    /// </summary>
    public class IniExternal
    {
        // 往ini文件中写入字符串，片段名，属性名，字符串，文件路径
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        // 从ini文件中读字符串，片段名，属性名，读取到什么时候停止，字符串，字符串长度，文件路径
        [DllImport("kernel32")]
        public static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal,
            int size, string filePath);
    }
}
