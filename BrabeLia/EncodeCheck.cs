/*
 * Checks whether a byte buffer is well-formed multi-byte UTF-8 by tracking how many continuation
 * bytes the current lead byte still expects.
 */
namespace BrabeLia
{
    public class EncodeCheck
    {
        public static bool IsTextUTF8(ref byte[] inputStream)
        {
            var byteLength = inputStream.Length;
            var utf8Bytes = 0;
            var ascii = true;
            for (var i = 0; i < byteLength; i++)
            {
                var value = inputStream[i];
                if ((value & 0x80) == 0x80)
                {
                    ascii = false;
                }
                if (utf8Bytes == 0)
                {
                    if ((value & 0x80) != 0)
                    {
                        // For a lead byte 11xxxxxx, the top two bits are shifted out and the
                        // remaining leading ones are counted to get the continuation count. For
                        // example, 0xE4 (1110 0100) becomes 1001 0000, and one more loop gives 2.
                        if ((value & 0xC0) == 0xC0)
                        {
                            utf8Bytes = 1;
                            value <<= 2;
                            while ((value & 0x80) == 0x80)
                            {
                                value <<= 1;
                                utf8Bytes++;
                            }
                        }
                        else
                        {
                            // A byte 10xxxxxx with no sequence open is a stray continuation byte.
                            return false;
                        }
                    }
                }
                else
                {
                    if ((value & 0xC0) == 0x80)
                    {
                        utf8Bytes--;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            if (utf8Bytes != 0)
            {
                return false;
            }
            // A truncated sequence fails above. An all-ASCII buffer, including an empty one,
            // returns false because ascii stays true.
            return !ascii;
        }
    }
}
