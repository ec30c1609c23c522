using System;

namespace Configuration
{
    internal class VariantSelector
    {
        /// <summary>
        /// The signed-in Windows account as DOMAIN\user.
        /// </summary>
        public static string GetWindowsAccount(ToggleState lang)
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }
    }
}
