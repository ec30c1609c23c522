/*
 * Decides heuristically whether a byte array is UTF-8 text containing at least one non-ASCII byte,
 * by checking that every lead byte is followed by exactly the number of continuation bytes it
 * announces.
 */
namespace BrabeLia
{
    public class EncodeCheck
    {
        public static bool IsTextUTF8(ref byte[] inputStream)
        {
            byte current;
            int pending = 0;
            bool allAscii = true;
            for (int i = 0; i < inputStream.Length; i++)
            {
                current = inputStream[i];
                if ((current & 0x80) == 0x80)
                {
                    allAscii = false;
                }
                if (pending == 0)
                {
                    if ((current & 0x80) != 0)
                    {
                        // Counts the leading 1 bits of a lead byte to get the continuation bytes
                        // expected: 0xC3 (110xxxxx) gives 1, and 0xE4 (1110xxxx) gives 2. The
                        // shift by 2 skips the two bits already known to be set.
                        if ((current & 0xc0) == 0xc0)
                        {
                            pending = 1;
                            current = (byte) (current << 2);
                            while ((current & 0x80) == 0x80)
                            {
                                current = (byte) (current << 1);
                                pending++;
                            }
                        }
                        else
                        {
                            // A continuation byte (10xxxxxx) where a lead byte is expected fails
                            // at once.
                            return false;
                        }
                    }
                    continue;
                }
                if ((current & 0xc0) != 0x80)
                {
                    return false;
                }
                pending--;
            }
            if (pending != 0)
            {
                return false;
            }
            // Pure ASCII, including an empty array, returns false even though it is valid UTF-8; a
            // sequence cut off at the end fails above.
            return !allAscii;
        }
    }
}
