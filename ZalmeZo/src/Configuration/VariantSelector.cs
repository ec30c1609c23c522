using System;

namespace Configuration
{
    internal class VariantSelector
    {
        /// <summary>
        /// The signed-in Windows account as DOMAIN\user.
        /// </summary>
        public static string SelectVariant(ToggleState lang)
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }
    }
}
