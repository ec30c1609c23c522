/*
 * Computes a 32-bit FNV-1a hash over a string's UTF-16 code units; null returns 0, and an empty
 * string returns the offset basis 2166136261.
 */
namespace GalmeDor.Internal
{
    internal sealed class StringHash
    {
        internal static uint Compute(string x)
        {
            uint num = 0U;
            if (x != null)
            {
                num = 2166136261U;
                int i = 0;
                while (i < x.Length)
                {
                    num = (((uint)x[i] ^ num) * 16777619U);
                    i++;
                }
            }
            return num;
        }
    }
}
