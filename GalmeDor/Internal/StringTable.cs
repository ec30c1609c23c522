/*
 * Serves a fixed set of 79 UTF-8 strings held in one byte array, decoding each on first request
 * and keeping it for reuse. The static constructor rewrites the byte array in place once, before
 * any accessor runs, and then allocates the cache. Each accessor StringN returns cache[N] when it
 * is set and otherwise calls Decode with its own fixed offset and byte length; Decode stores the
 * result under that index. The slices lie end to end in index order, from offset 0 up to 1384, so
 * index, offset and length must stay consistent across all accessors.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace GalmeDor.Internal
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// The runtime runs this once, before the first access to any static member, so data and
        /// cache are set before any accessor reads them.
        /// </summary>
        static StringTable()
        {
            // The bytes are held in a stored form, and readable text exists only after the loop
            // below has rewritten every element.
            byte[] array = new byte[] { 249, 230, 229, 132, 234, 202, 223, 198, 214, 204, 208, 194, 201, 201, 194, 204, 221, 149, 210, 202, 209, 209, 253, 200, 198, 219, 158, 229, 217, 220, 209, 219, 216, 238, 238, 251, 235, 252, 228, 201, 231, 240, 235, 245, 233, 247, 164, 230, 245, 245, 254, 240, 249, 191, 250, 244, 254, 246, 176, 227, 243, 249, 245, 248, 143, 143, 196, 201, 138, 138, 142, 130, 151, 141, 131, 132, 198, 148, 144, 132, 136, 143, 157, 157, 172, 154, 154, 143, 151, 128, 152, 152, 152, 144, 212, 129, 165, 160, 173, 167, 238, 169, 190, 162, 175, 227, 164, 164, 181, 172, 176, 170, 170, 251, 187, 182, 176, 185, 181, 186, 239, 128, 157, 156, 154, 184, 183, 180, 70, 120, 64, 72, 92, 74, 72, 120, 81, 70, 82, 79, 71, 74, 65, 118, 119, 118, 116, 86, 93, 94, 80, 110, 90, 82, 66, 84, 82, 123, 85, 91, 109, 126, 105, 110, 107, 92, 65, 64, 78, 108, 99, 96, 106, 84, 108, 100, 104, 126, 124, 77, 113, 116, 121, 115, 73, 86, 66, 67, 89, 69, 73, 78, 57, 18, 27, 29, 11, 2, 66, 62, 10, 2, 18, 4, 2, 42, 1, 8, 21, 9, 1, 87, 44, 26, 29, 25, 47, 8, 64, 12, 23, 20, 23, 26, 63, 37, 60, 116, 53, 126, 49, 54, 114, 62, 45, 36, 43, 19, 61, 53, 63, 102, 35, 107, 35, 36, 108, 32, 55, 39, 109, 42, 101, 42, 47, 101, 215, 206, 218, 219, 193, 221, 145, 214, 150, 222, 251, 228, 244, 245, 235, 247, 231, 224, 235, 192, 205, 203, 217, 208, 156, 224, 216, 208, 196, 210, 208, 248, 239, 230, 231, 251, 247, 161, 219, 255, 235, 247, 229, 220, 253, 183, 249, 228, 249, 248, 247, 236, 240, 235, 161, 230, 163, 238, 235, 161, 235, 250, 241, 248, 190, 146, 152, 140, 211, 148, 222, 144, 153, 211, 157, 132, 146, 218, 159, 214, 135, 128, 200, 132, 155, 141, 142, 146, 128, 206, 139, 197, 139, 176, 152, 154, 168, 170, 164, 149, 157, 130, 129, 158, 170, 162, 178, 164, 162, 146, 183, 160, 168, 181, 185, 180, 187, 152, 176, 178, 176, 178, 188, 141, 133, 154, 153, 134, 66, 74, 90, 76, 74, 99, 77, 67, 69, 86, 65, 70, 67, 96, 72, 74, 88, 90, 84, 101, 109, 114, 113, 110, 90, 82, 66, 84, 82, 99, 91, 94, 111, 101, 91, 112, 125, 123, 105, 96, 44, 80, 104, 96, 116, 98, 96, 72, 127, 118, 119, 107, 103, 72, 110, 116, 102, 118, 48, 100, 101, 114, 102, 123, 11, 6, 13, 73, 8, 14, 5, 1, 7, 7, 76, 65, 7, 4, 7, 10, 15, 21, 12, 68, 5, 79, 1, 81, 82, 5, 17, 29, 3, 18, 56, 16, 36, 44, 60, 33, 115, 52, 125, 48, 21, 49, 41, 53, 35, 103, 40, 36, 52, 60, 45, 56, 57, 58, 124, 59, 51, 58, 60, 52, 50, 123, 116, 52, 201, 200, 199, 220, 192, 219, 145, 214, 146, 222, 140, 129, 208, 198, 200, 208, 223, 247, 221, 215, 217, 203, 212, 128, 201, 130, 205, 230, 196, 222, 192, 208, 170, 255, 231, 226, 235, 225, 172, 235, 227, 234, 236, 228, 226, 171, 164, 228, 249, 248, 247, 236, 240, 235, 161, 230, 162, 238, 188, 177, 224, 246, 248, 224, 143, 167, 141, 135, 137, 155, 132, 208, 153, 210, 157, 160, 147, 147, 140, 203, 174, 148, 147, 156, 144, 169, 157, 145, 155, 151, 145, 133, 159, 152, 154, 163, 171, 167, 161, 173, 175, 187, 165, 163, 165, 227, 180, 174, 173, 162, 170, 229, 172, 178, 185, 249, 171, 172, 185, 175, 141, 186, 190, 183, 185, 247, 149, 133, 99, 74, 93, 93, 70, 112, 88, 66, 73, 70, 78, 7, 78, 83, 80, 85, 73, 1, 23, 22, 78, 83, 93, 73, 84, 92, 66, 92, 24, 68, 89, 88, 36, 104, 102, 38, 123, 124, 105, 127, 97, 102, 110, 117, 99, 117, 43, 112, 105, 126, 106, 70, 119, 113, 122, 114, 45, 125, 127, 99, 123, 118, 120, 88, 31, 7, 28, 0, 67, 11, 5, 0, 7, 13, 19, 8, 9, 9, 5, 9, 90, 63, 25, 13, 31, 26, 18, 9, 23, 1, 0, 3, 31, 4, 17, 72, 119, 37, 45, 62, 37, 36, 35, 34, 50, 48, 125, 124, 123, 122, 42, 32, 45, 48, 61, 54, 49, 47, 47, 96, 111, 110, 62, 52, 33, 60, 63, 96, 197, 196, 216, 218, 147, 146, 145, 195, 199, 212, 203, 202, 147, 200, 203, 213, 223, 134, 133, 132, 208, 218, 203, 214, 217, 134, 195, 222, 198, 196, 137, 136, 183, 229, 237, 254, 229, 228, 185, 254, 237, 243, 229, 188, 187, 186, 234, 224, 237, 240, 243, 172, 243, 240, 236, 238, 175, 174, 173, 255, 243, 224, 255, 254, 223, 134, 135, 153, 139, 210, 209, 11, 110, 100, 6, 65, 97, 2, 116, 104, 29, 92, 72, 176, 138, 154, 145, 221, 156, 146, 157, 148, 203, 153, 145, 130, 161, 160, 169, 185, 167, 144, 175, 165, 163, 173, 167, 164, 167, 178, 176, 173, 133, 184, 176, 184, 176, 184, 185, 185, 179, 167, 177, 142, 181, 191, 181, 187, 77, 78, 65, 93, 75, 66, 115, 78, 74, 66, 78, 70, 67, 72, 80, 77, 95, 73, 103, 90, 86, 94, 82, 90, 87, 214, 189, 190, 222, 153, 154, 208, 133, 147, 238, 146, 186, 233, 130, 133, 228, 158, 131, 228, 137, 159, 226, 158, 174, 253, 141, 169, 251, 159, 160, 248, 157, 139, 246, 138, 162, 241, 152, 146, 140, 203, 239, 141, 209, 206, 138, 236, 205, 134, 239, 249, 128, 252, 208, 128, 255, 205, 156, 194, 232, 66, 65, 19, 23, 4, 27, 76, 24, 18, 3, 30, 33, 126, 59, 58, 35, 34, 97, 61, 48, 44, 122, 168, 253, 223, 172, 235, 254, 34, 33, 32, 39, 114, 17, 16, 127, 55, 52, 180, 211, 255, 189, 214, 2, 131, 76, 17, 35, 70, 53, 61, 71, 13, 58, 71, 49, 2, 66, 57, 37, 146, 136, 136, 207, 202, 211, 201, 211, 236, 222, 208, 219, 210, 152, 196, 255, 228, 252, 232, 209, 230, 232, 161, 247, 237, 233, 245, 170, 225, 246, 224, 235, 238, 253, 247, 253, 230, 255, 243, 177, 221, 191, 208, 126, 16, 62, 112, 68, 113, 12, 80, 103, 188, 132, 140, 144, 134, 132, 178, 139, 138, 168, 132, 148, 156, 157, 151, 132, 151, 163, 190, 188, 150, 158, 174, 163, 164, 167, 140, 185, 191, 173, 164, 224, 131, 173, 163, 165, 142, 169, 178, 181, 174, 170, 162, 250, 175, 170, 184, 176, 172, 176, 188, 166, 186, 191, 191, 250, 247, 191, 176, 83, 22, 6, 101, 79, 65, 75, 3, 78, 66, 78, 70, 8, 9, 78, 86, 85, 85, 125, 84, 92, 90, 88, 89, 87, 87, 16, 93, 89, 84, 85, 89, 99, 113, 105, 125, 103, 96, 98, 45, 112, 102, 115, 110, 115, 117, 103, 96, 58, 117, 119, 109, 62, 121, 115, 104, 124, 119, 60, 49, 100, 114, 103, 122, 31, 25, 11, 12, 83, 42, 1, 15, 7, 7, 4, 4, 2, 71, 8, 10, 25, 26, 20, 16, 4, 30, 8, 20, 29, 29, 80, 3, 19, 4, 27, 0, 56, 40, 45, 105, 39, 60, 108, 40, 47, 51, 52, 56, 106, 103, 54, 32, 41, 52, 45, 43, 61, 58, 97, 17, 61, 50, 52, 113, 51, 58, 54, 48, 206, 207, 205, 205, 142, 195, 195, 206, 195, 207, 201, 219, 199, 211, 205, 202, 212, 155, 202, 220, 205, 208, 201, 207, 209, 214, 144, 215, 215, 222, 216, 208, 238, 167, 168, 251, 235, 252, 227, 248, 240, 224, 229, 188, 170, 167, 225, 247, 232, 244, 234, 164, 234, 231, 232, 215, 225, 252, 254, 229, 238, 227, 193, 231, 134, 174, 134, 138, 129, 139, 137, 129, 131, 129, 133, 141, 215, 173, 151, 138, 148, 151, 153, 155, 155, 147, 206, 168, 128, 159, 181, 159, 149, 152, 144, 144, 153, 134, 133, 141, 171, 173, 185, 170 };
            // The transform depends on each byte's position, so inserting or removing a byte would
            // change the result for every later position.
            for (int i = 0; i < array.Length; i++)
            {
                // A ref local lets both XOR steps update the array element in place without
                // copying it back.
                ref byte ptr = ref array[i];
                // (byte)i keeps only the low 8 bits of the index, so this key repeats every 256
                // positions; for example, i = 300 and i = 556 both give 44.
                ptr ^= (byte)i;
                // The fixed 170 is applied to every byte after the position key. XOR is
                // order-independent, so swapping the two steps gives the same result, and applying
                // both steps again would restore the stored byte.
                ptr ^= 170;
            }
            // The rewritten array is published only after the loop finishes, and the cache is
            // sized 79 so that indices 0 through 78 each have one slot and exactly one accessor.
            StringTable.data = array;
            StringTable.cache = new string[79];
        }

        /// <summary>
        /// Decodes length bytes starting at offset as UTF-8 and records the string under index
        /// before returning it; accessors reach this only when their slot is null.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            // length counts bytes, not characters, so a slice holding multi-byte UTF-8 sequences
            // yields a shorter string. An offset plus length past the array end makes GetString
            // throw ArgumentOutOfRangeException before anything is cached.
            string text = Encoding.UTF8.GetString(StringTable.data, offset, length);
            // No lock guards this store: two threads that miss at the same time may each decode
            // the slice and write equal strings, and the later write simply replaces the earlier
            // one.
            StringTable.cache[index] = text;
            return text;
        }

        /// <summary>
        /// Every accessor follows this pattern: ?? returns the cached string when its slot is
        /// non-null and calls Decode only when the slot is still empty. Index 0 shares offset 0
        /// with index 1 but reads zero bytes, so the two slices do not overlap.
        /// </summary>
        public static string String0()
        {
            return StringTable.cache[0] ?? StringTable.Decode(0, 0, 0);
        }

        /// <summary>
        /// Each offset equals the previous index's offset plus its length. Index 1 covers bytes 0
        /// to 10, so index 2 starts at 11 and, with length 11, ends at 21, which leaves 22 as the
        /// start of index 3.
        /// </summary>
        public static string String1()
        {
            return StringTable.cache[1] ?? StringTable.Decode(1, 0, 11);
        }

        public static string String2()
        {
            return StringTable.cache[2] ?? StringTable.Decode(2, 11, 11);
        }

        public static string String3()
        {
            return StringTable.cache[3] ?? StringTable.Decode(3, 22, 17);
        }

        /// <summary>
        /// Larger slices follow the same rule: index 4 starts at 22 + 17 = 39, and its 45 bytes end
        /// just before 84, the offset of index 5.
        /// </summary>
        public static string String4()
        {
            return StringTable.cache[4] ?? StringTable.Decode(4, 39, 45);
        }

        public static string String5()
        {
            return StringTable.cache[5] ?? StringTable.Decode(5, 84, 36);
        }

        /// <summary>
        /// A single-byte slice still advances the next offset by one, so index 6 at 120 is followed
        /// by index 7 at 121.
        /// </summary>
        public static string String6()
        {
            return StringTable.cache[6] ?? StringTable.Decode(6, 120, 1);
        }

        public static string String7()
        {
            return StringTable.cache[7] ?? StringTable.Decode(7, 121, 22);
        }

        public static string String8()
        {
            return StringTable.cache[8] ?? StringTable.Decode(8, 143, 22);
        }

        public static string String9()
        {
            return StringTable.cache[9] ?? StringTable.Decode(9, 165, 19);
        }

        public static string String10()
        {
            return StringTable.cache[10] ?? StringTable.Decode(10, 184, 82);
        }

        public static string String11()
        {
            return StringTable.cache[11] ?? StringTable.Decode(11, 266, 83);
        }

        public static string String12()
        {
            return StringTable.cache[12] ?? StringTable.Decode(12, 349, 24);
        }

        public static string String13()
        {
            return StringTable.cache[13] ?? StringTable.Decode(13, 373, 24);
        }

        public static string String14()
        {
            return StringTable.cache[14] ?? StringTable.Decode(14, 397, 21);
        }

        public static string String15()
        {
            return StringTable.cache[15] ?? StringTable.Decode(15, 418, 19);
        }

        public static string String16()
        {
            return StringTable.cache[16] ?? StringTable.Decode(16, 437, 51);
        }

        public static string String17()
        {
            return StringTable.cache[17] ?? StringTable.Decode(17, 488, 51);
        }

        public static string String18()
        {
            return StringTable.cache[18] ?? StringTable.Decode(18, 539, 48);
        }

        public static string String19()
        {
            return StringTable.cache[19] ?? StringTable.Decode(19, 587, 20);
        }

        public static string String20()
        {
            return StringTable.cache[20] ?? StringTable.Decode(20, 607, 34);
        }

        public static string String21()
        {
            return StringTable.cache[21] ?? StringTable.Decode(21, 641, 10);
        }

        public static string String22()
        {
            return StringTable.cache[22] ?? StringTable.Decode(22, 651, 1);
        }

        public static string String23()
        {
            return StringTable.cache[23] ?? StringTable.Decode(23, 652, 45);
        }

        public static string String24()
        {
            return StringTable.cache[24] ?? StringTable.Decode(24, 697, 6);
        }

        public static string String25()
        {
            return StringTable.cache[25] ?? StringTable.Decode(25, 703, 22);
        }

        public static string String26()
        {
            return StringTable.cache[26] ?? StringTable.Decode(26, 725, 10);
        }

        public static string String27()
        {
            return StringTable.cache[27] ?? StringTable.Decode(27, 735, 13);
        }

        public static string String28()
        {
            return StringTable.cache[28] ?? StringTable.Decode(28, 748, 13);
        }

        public static string String29()
        {
            return StringTable.cache[29] ?? StringTable.Decode(29, 761, 13);
        }

        public static string String30()
        {
            return StringTable.cache[30] ?? StringTable.Decode(30, 774, 13);
        }

        /// <summary>
        /// Indices 27 through 34 all have a length of 13, so their offsets step by 13, from 735 up
        /// to 826.
        /// </summary>
        public static string String31()
        {
            return StringTable.cache[31] ?? StringTable.Decode(31, 787, 13);
        }

        public static string String32()
        {
            return StringTable.cache[32] ?? StringTable.Decode(32, 800, 13);
        }

        public static string String33()
        {
            return StringTable.cache[33] ?? StringTable.Decode(33, 813, 13);
        }

        public static string String34()
        {
            return StringTable.cache[34] ?? StringTable.Decode(34, 826, 13);
        }

        public static string String35()
        {
            return StringTable.cache[35] ?? StringTable.Decode(35, 839, 12);
        }

        public static string String36()
        {
            return StringTable.cache[36] ?? StringTable.Decode(36, 851, 9);
        }

        public static string String37()
        {
            return StringTable.cache[37] ?? StringTable.Decode(37, 860, 6);
        }

        public static string String38()
        {
            return StringTable.cache[38] ?? StringTable.Decode(38, 866, 10);
        }

        public static string String39()
        {
            return StringTable.cache[39] ?? StringTable.Decode(39, 876, 11);
        }

        public static string String40()
        {
            return StringTable.cache[40] ?? StringTable.Decode(40, 887, 11);
        }

        public static string String41()
        {
            return StringTable.cache[41] ?? StringTable.Decode(41, 898, 11);
        }

        public static string String42()
        {
            return StringTable.cache[42] ?? StringTable.Decode(42, 909, 12);
        }

        public static string String43()
        {
            return StringTable.cache[43] ?? StringTable.Decode(43, 921, 12);
        }

        public static string String44()
        {
            return StringTable.cache[44] ?? StringTable.Decode(44, 933, 12);
        }

        public static string String45()
        {
            return StringTable.cache[45] ?? StringTable.Decode(45, 945, 12);
        }

        public static string String46()
        {
            return StringTable.cache[46] ?? StringTable.Decode(46, 957, 18);
        }

        public static string String47()
        {
            return StringTable.cache[47] ?? StringTable.Decode(47, 975, 6);
        }

        public static string String48()
        {
            return StringTable.cache[48] ?? StringTable.Decode(48, 981, 6);
        }

        public static string String49()
        {
            return StringTable.cache[49] ?? StringTable.Decode(49, 987, 8);
        }

        public static string String50()
        {
            return StringTable.cache[50] ?? StringTable.Decode(50, 995, 8);
        }

        public static string String51()
        {
            return StringTable.cache[51] ?? StringTable.Decode(51, 1003, 6);
        }

        public static string String52()
        {
            return StringTable.cache[52] ?? StringTable.Decode(52, 1009, 10);
        }

        public static string String53()
        {
            return StringTable.cache[53] ?? StringTable.Decode(53, 1019, 23);
        }

        /// <summary>
        /// Accessors are not declared in index order here. Index 56 starts at 1044 because indices
        /// 54 and 55, declared below, hold single bytes at 1042 and 1043, right after index 53
        /// ends.
        /// </summary>
        public static string String56()
        {
            return StringTable.cache[56] ?? StringTable.Decode(56, 1044, 34);
        }

        public static string String54()
        {
            return StringTable.cache[54] ?? StringTable.Decode(54, 1042, 1);
        }

        public static string String55()
        {
            return StringTable.cache[55] ?? StringTable.Decode(55, 1043, 1);
        }

        /// <summary>
        /// Indices 57 to 61 also tile contiguously, whatever their declaration order: 57 at 1078 (2
        /// bytes), 58 at 1080 (4), 59 at 1084 (9), 60 at 1093 (13) and 61 at 1106 (2), ending where
        /// index 62 begins at 1108.
        /// </summary>
        public static string String59()
        {
            return StringTable.cache[59] ?? StringTable.Decode(59, 1084, 9);
        }

        public static string String61()
        {
            return StringTable.cache[61] ?? StringTable.Decode(61, 1106, 2);
        }

        public static string String60()
        {
            return StringTable.cache[60] ?? StringTable.Decode(60, 1093, 13);
        }

        public static string String57()
        {
            return StringTable.cache[57] ?? StringTable.Decode(57, 1078, 2);
        }

        public static string String58()
        {
            return StringTable.cache[58] ?? StringTable.Decode(58, 1080, 4);
        }

        public static string String62()
        {
            return StringTable.cache[62] ?? StringTable.Decode(62, 1108, 5);
        }

        public static string String63()
        {
            return StringTable.cache[63] ?? StringTable.Decode(63, 1113, 5);
        }

        public static string String64()
        {
            return StringTable.cache[64] ?? StringTable.Decode(64, 1118, 11);
        }

        public static string String65()
        {
            return StringTable.cache[65] ?? StringTable.Decode(65, 1129, 25);
        }

        public static string String66()
        {
            return StringTable.cache[66] ?? StringTable.Decode(66, 1154, 11);
        }

        public static string String67()
        {
            return StringTable.cache[67] ?? StringTable.Decode(67, 1165, 5);
        }

        /// <summary>
        /// Indices 68 to 70 are among the longest slices, at 51, 50 and 53 bytes, running from 1170
        /// up to 1324, where index 71 starts.
        /// </summary>
        public static string String68()
        {
            return StringTable.cache[68] ?? StringTable.Decode(68, 1170, 51);
        }

        public static string String69()
        {
            return StringTable.cache[69] ?? StringTable.Decode(69, 1221, 50);
        }

        public static string String70()
        {
            return StringTable.cache[70] ?? StringTable.Decode(70, 1271, 53);
        }

        public static string String71()
        {
            return StringTable.cache[71] ?? StringTable.Decode(71, 1324, 8);
        }

        /// <summary>
        /// Index 74 starts at 1351, after index 72 (1332, 7 bytes) and index 73 (1339, 12 bytes).
        /// Moving or resizing any slice means updating every later offset.
        /// </summary>
        public static string String74()
        {
            return StringTable.cache[74] ?? StringTable.Decode(74, 1351, 6);
        }

        /// <summary>
        /// Indices 72 to 78 supply the control names, label captions and window title used by
        /// EVRIVODebug.
        /// </summary>
        public static string String72()
        {
            return StringTable.cache[72] ?? StringTable.Decode(72, 1332, 7);
        }

        public static string String73()
        {
            return StringTable.cache[73] ?? StringTable.Decode(73, 1339, 12);
        }

        public static string String75()
        {
            return StringTable.cache[75] ?? StringTable.Decode(75, 1357, 4);
        }

        public static string String76()
        {
            return StringTable.cache[76] ?? StringTable.Decode(76, 1361, 6);
        }

        public static string String77()
        {
            return StringTable.cache[77] ?? StringTable.Decode(77, 1367, 9);
        }

        /// <summary>
        /// The last slice runs from 1376 for 8 bytes, so together the accessors read bytes 0
        /// through 1383 of the array.
        /// </summary>
        public static string String78()
        {
            return StringTable.cache[78] ?? StringTable.Decode(78, 1376, 8);
        }

        /// <summary>
        /// Set by the static constructor after the in-place rewrite, so it holds the decoded byte
        /// form that Decode slices; within this class it is only read afterwards.
        /// </summary>
        internal static byte[] data;

        /// <summary>
        /// There is one slot per accessor index. A null slot means that string has not been decoded
        /// yet, and slots fill as their accessors are first called.
        /// </summary>
        internal static string[] cache;
    }
}
