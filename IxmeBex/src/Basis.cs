/*
 * Process-wide language code, default zh_CN, that selects hosts and translations.
 */
namespace IxmeBex
{
    public class Basis
    {
        public static string _Lang = "zh_CN";
    }
}
