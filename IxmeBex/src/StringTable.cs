/*
 * Holds 99 strings packed end to end in one byte array that is masked at rest, and returns each
 * string through its own fixed accessor. The static constructor unmasks the whole array in place
 * once, before any member is used, by XORing each byte with its own index and the constant 170.
 * Each StringN accessor returns its cached string, or calls Decode with its slot number, byte
 * offset and byte length. Decode reads that slice as UTF-8 and stores the text in the shared
 * cache. The ranges are laid out one after another, so each offset equals the previous offset plus
 * the previous length.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace IxmeBex
{
    /// <summary>
    /// Auto layout lets the runtime choose the order of this class's fields. CharSet only affects
    /// interop marshaling of string or char fields, and the class declares neither.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]

    internal class StringTable
    {
        /// <summary>
        /// Holds the unmasked bytes once the static constructor has run, and Decode reads slices of
        /// it by offset and length. It has 1657 bytes, and the last range (1632 plus 25) ends
        /// exactly at its end.
        /// </summary>
        internal static byte[] data;

        /// <summary>
        /// One slot per accessor, indexed 0 to 98. A null slot means that string has not been
        /// decoded yet, and a filled slot is returned directly without reading data again.
        /// </summary>
        internal static string[] cache;
        /// <summary>
        /// Runs once, before the first use of any static member, so every accessor sees data
        /// already unmasked. The accessors rely on this ordering and make no check of their own.
        /// </summary>
        static StringTable()
        {
            // The 99 slots match String0 through String98. Decode would throw
            // IndexOutOfRangeException for an index of 99 or more.
            cache = new string[99];
            // The masked form of all strings, stored back to back. The bytes only become readable
            // text after the loop below has run over them.
            byte[] array = new byte[]
            {
                201, 197, 251, 208, 221, 219, 201, 192, 140, 239, 193, 207, 193, 234, 205, 214, 201, 210, 214, 222, 158, 203, 206, 220, 220, 192, 220, 208, 194, 222, 219, 219,
                166, 171, 227, 236, 247, 178, 233, 227, 234, 247, 244, 241, 245, 189, 171, 170, 254, 250, 236, 248, 238, 237, 243, 176, 243, 227, 249, 191, 251, 242, 224, 244,
                134, 197, 139, 134, 131, 135, 152, 153, 146, 144, 218, 206, 201, 131, 133, 145, 155, 139, 138, 150, 211, 158, 140, 148, 220, 128, 157, 156, 216, 148, 154, 218,
                188, 255, 231, 188, 189, 170, 190, 226, 179, 182, 175, 181, 167, 232, 165, 161, 190, 178, 182, 134, 171, 175, 131, 190, 186, 182, 179, 186, 137, 161, 230, 189,
                94, 95, 88, 90, 20, 0, 3, 94, 86, 66, 84, 72, 69, 10, 73, 64, 78, 90, 84, 23, 77, 82, 81, 19, 81, 93, 88, 69, 66, 71, 71, 15,
                37, 36, 97, 100, 105, 126, 98, 35, 113, 110, 109, 47, 101, 105, 42, 127, 115, 107, 54, 124, 102, 122, 104, 120, 127, 99, 69, 127, 108, 126, 100, 84,
                14, 15, 1, 7, 64, 58, 28, 9, 3, 23, 5, 36, 30, 19, 22, 4, 25, 15, 88, 12, 14, 24, 14, 28, 22, 22, 80, 23, 31, 27, 17, 85,
                57, 62, 43, 42, 43, 42, 40, 40, 38, 171, 231, 226, 163, 201, 207, 163, 204, 220, 188, 226, 232, 114, 185, 225, 208, 182, 232, 233, 37, 50, 32, 33,
                195, 197, 207, 135, 199, 193, 197, 241, 212, 198, 210, 143, 207, 201, 205, 211, 223, 201, 150, 151, 226, 239, 206, 210, 247, 203, 211, 212, 218, 246, 208, 209,
                195, 229, 208, 187, 246, 189, 203, 232, 246, 206, 196, 180, 206, 230, 247, 237, 220, 233, 247, 244, 216, 246, 240, 248, 186, 186, 176, 247, 247, 254, 248, 185,
                143, 153, 154, 134, 156, 213, 161, 132, 129, 145, 143, 146, 137, 129, 144, 197, 169, 154, 150, 138, 222, 172, 153, 143, 155, 149, 156, 147, 154, 163, 145, 141,
                190, 35, 103, 114, 43, 64, 90, 43, 89, 119, 38, 87, 118, 35, 123, 100, 60, 90, 119, 60, 122, 110, 52, 105, 119, 177, 164, 191, 149, 187, 187, 166,
                79, 206, 173, 154, 199, 184, 129, 68, 65, 76, 78, 114, 82, 70, 80, 64, 119, 82, 91, 75, 81, 76, 83, 91, 70, 19, 105, 80, 126, 82, 93, 21,
                95, 66, 44, 125, 102, 102, 127, 35, 75, 96, 111, 111, 85, 74, 73, 67, 123, 114, 116, 94, 123, 107, 73, 109, 117, 97, 113, 117, 115, 68, 89, 88,
                74, 46, 16, 10, 11, 3, 76, 44, 6, 7, 41, 15, 70, 50, 20, 2, 8, 26, 28, 28, 155, 200, 206, 155, 234, 220, 150, 237, 246, 145, 226, 197,
                173, 194, 192, 175, 210, 227, 31, 0, 15, 13, 47, 20, 54, 32, 54, 36, 62, 62, 11, 20, 19, 27, 61, 41, 51, 3, 34, 62, 3, 39, 51, 39,
                206, 206, 252, 204, 195, 223, 216, 200, 207, 211, 198, 200, 200, 198, 200, 246, 247, 246, 252, 216, 202, 222, 236, 207, 221, 230, 192, 214, 196, 214, 208, 208,
                108, 38, 43, 108, 18, 39, 100, 50, 18, 107, 33, 13, 99, 8, 34, 97, 34, 27, 124, 33, 52, 122, 17, 26, 117, 41, 55, 118, 62, 28, 113, 47,
                101, 2, 124, 112, 6, 64, 67, 184, 146, 132, 146, 128, 130, 130, 196, 134, 146, 158, 155, 146, 222, 140, 136, 156, 128, 135, 149, 149, 218, 215, 130, 144,
                184, 246, 179, 249, 179, 233, 243, 199, 167, 187, 163, 164, 170, 162, 176, 178, 170, 168, 248, 170, 174, 173, 185, 188, 182, 160, 184, 180, 179, 163, 167, 165,
                72, 126, 88, 78, 92, 78, 72, 72, 64, 87, 78, 116, 86, 64, 86, 68, 94, 94, 223, 146, 181, 218, 177, 142, 215, 190, 183, 214, 140, 144, 71, 65,
                107, 127, 125, 122, 93, 123, 126, 100, 114, 50, 115, 117, 103, 115, 97, 65, 127, 104, 123, 75, 123, 126, 120, 100, 247, 173, 190, 249, 171, 184, 253, 142,
                239, 130, 211, 248, 26, 23, 24, 56, 18, 55, 5, 25, 18, 5, 17, 2, 90, 29, 17, 1, 115, 117, 47, 48, 63, 50, 20, 21, 63, 25, 33, 5,
                45, 57, 41, 45, 43, 26, 60, 42, 48, 34, 36, 36, 102, 9, 43, 50, 188, 212, 200, 176, 216, 205, 8, 52, 34, 32, 21, 35, 36, 56, 38, 179,
                49, 31, 78, 63, 30, 74, 37, 32, 77, 31, 44, 73, 9, 16, 65, 32, 50, 94, 61, 10, 87, 40, 17, 91, 36, 52, 86, 16, 21, 231, 216, 208,
                235, 248, 237, 169, 237, 227, 227, 254, 231, 163, 244, 233, 227, 167, 224, 234, 249, 238, 245, 252, 240, 235, 239, 189, 240, 246, 246, 254, 228, 242, 180, 224,
                154, 143, 137, 157, 135, 129, 139, 195, 182, 139, 133, 193, 135, 151, 148, 137, 147, 152, 153, 141, 151, 144, 146, 221, 154, 146, 131, 209, 148, 146, 145, 155,
                234, 167, 169, 188, 160, 172, 164, 168, 166, 237, 137, 181, 230, 174, 183, 229, 174, 179, 189, 249, 178, 190, 168, 184, 161, 167, 240, 167, 179, 165, 167, 188,
                69, 69, 6, 111, 79, 70, 64, 72, 70, 3, 84, 78, 6, 85, 65, 68, 94, 27, 77, 73, 89, 77, 93, 89, 87, 19, 86, 88, 90, 82, 20, 92,
                100, 109, 103, 123, 99, 110, 120, 100, 109, 109, 46, 231, 171, 164, 225, 153, 178, 243, 183, 162, 251, 144, 138, 251, 137, 167, 246, 135, 166, 243, 171, 180,
                140, 234, 199, 59, 11, 14, 8, 4, 12, 4, 64, 20, 22, 3, 5, 17, 31, 91, 17, 23, 24, 16, 14, 16, 19, 7, 25, 30, 24, 159, 219, 206,
                175, 196, 222, 175, 213, 251, 170, 219, 242, 167, 255, 224, 160, 198, 235, 160, 244, 215, 190, 209, 206, 13, 57, 60, 54, 58, 62, 54, 118, 34, 36, 49,
                203, 223, 205, 137, 199, 193, 202, 194, 208, 206, 193, 213, 207, 200, 202, 133, 217, 212, 213, 201, 210, 218, 200, 216, 214, 85, 29, 18, 83, 43, 28, 81,
                50, 0, 96, 52, 51, 105, 26, 10, 102, 56, 54, 197, 233, 240, 234, 233, 245, 250, 252, 240, 240, 248, 188, 251, 251, 255, 245, 226, 112, 1, 19, 113,
                81, 93, 12, 81, 101, 7, 81, 80, 7, 95, 98, 4, 94, 95, 200, 13, 85, 76, 17, 126, 115, 23, 83, 104, 179, 157, 208, 148, 132, 133, 155, 135,
                234, 164, 171, 170, 187, 189, 190, 168, 166, 227, 164, 180, 180, 174, 170, 162, 250, 189, 177, 181, 187, 255, 184, 178, 165, 189, 188, 190, 183, 179, 250, 133,
                70, 78, 73, 90, 75, 15, 88, 95, 91, 3, 67, 77, 73, 84, 77, 75, 93, 27, 76, 81, 91, 31, 93, 83, 70, 90, 70, 88, 68, 66, 71, 21,
                121, 100, 110, 125, 121, 110, 126, 104, 34, 98, 110, 101, 38, 117, 97, 113, 104, 98, 54, 255, 179, 188, 249, 129, 186, 251, 183, 178, 243, 153, 159, 243,
                252, 236, 140, 210, 216, 58, 2, 23, 11, 19, 16, 8, 8, 0, 68, 3, 19, 23, 29, 10, 152, 233, 251, 153, 201, 197, 152, 214, 213, 146, 250, 254,
                175, 239, 249, 161, 250, 234, 10, 36, 46, 38, 96, 37, 35, 36, 43, 40, 42, 41, 61, 42, 45, 54, 51, 51, 114, 53, 49, 56, 58, 50, 48, 176,
                39, 44, 79, 19, 9, 74, 2, 33, 68, 43, 48, 244, 214, 192, 214, 196, 222, 222, 152, 218, 209, 210, 204, 209, 215, 199, 213, 213, 83, 25, 56, 83,
                2, 27, 203, 230, 227, 255, 224, 232, 246, 230, 228, 105, 41, 48, 99, 62, 61, 124, 35, 52, 120, 22, 23, 120, 24, 59, 117, 63, 31, 127, 55, 16,
                5, 87, 100, 12, 64, 99, 10, 101, 114, 4, 72, 106, 3, 93, 107, 0, 119, 124, 31, 67, 89, 175, 144, 152, 147, 128, 149, 209, 149, 152, 154, 129,
                163, 165, 189, 172, 238, 184, 165, 185, 170, 227, 180, 169, 163, 231, 169, 164, 180, 174, 185, 181, 254, 182, 178, 174, 166, 178, 188, 189, 183, 163, 189, 186,
                68, 11, 92, 70, 14, 76, 67, 64, 82, 79, 69, 85, 67, 7, 80, 77, 95, 27, 77, 73, 89, 77, 93, 89, 87, 29, 81, 85, 82, 94, 90, 106,
                111, 101, 115, 57, 115, 32, 119, 60, 127, 44, 123, 51, 123, 67, 107, 114, 116, 119, 119, 120, 122, 63, 117, 115, 113, 124, 125, 97, 122, 114, 96, 112,
                70, 75, 5, 13, 91, 79, 10, 12, 11, 15, 5, 5, 74, 71, 2, 12, 22, 30, 69, 2, 78, 2, 152, 197, 249, 155, 205, 204, 144, 225, 243, 145,
                241, 253, 101, 172, 242, 205, 169, 245, 250, 54, 50, 45, 124, 28, 63, 117, 39, 6, 120, 53, 49, 60, 61, 49, 104, 115, 11, 42, 103, 42, 9, 117,
                134, 205, 193, 197, 203, 149, 247, 214, 144, 222, 253, 156, 221, 151, 217, 133, 146, 192, 137, 196, 155, 150, 199, 141, 207, 147, 152, 202, 135, 141, 132, 155,
                169, 168, 245, 169, 195, 205, 165, 246, 178, 254, 186, 250, 183, 250, 246, 240, 244, 250, 235, 182, 200, 218, 206, 196, 193, 218, 220, 212, 216, 195, 180, 186,
                185, 190, 184, 185, 188, 170, 191, 190, 175, 176, 167, 163, 169, 191, 161, 182, 218, 212, 182, 182, 172, 186, 175, 169, 179, 161, 164, 209, 217, 164, 164, 216,
                159, 187, 175, 187, 175, 171, 169, 237, 161, 175, 165, 160, 168, 178, 180, 229, 185, 180, 181, 169, 178, 186, 168, 184, 182
            };
            // array2 and data refer to the same array, so the in-place loop below changes what
            // Decode later reads. No copy of the masked bytes is kept.
            byte[] array2 = data = array;
            int num = 0;
            // Visits every byte exactly once, from index 0 to the last index, 1656.
            while (num < array2.Length)
            {
                // The key for each byte is its index XOR 170, cut to the low 8 bits by the cast,
                // so the key pattern repeats every 256 bytes. For example, index 0 uses 170, index
                // 1 uses 171, and index 300 uses 300 & 255 = 44, then 44 ^ 170 = 134. XOR undoes
                // itself, so running this step a second time would restore the masked bytes and
                // break every later Decode.
                array2[num] = (byte)(array2[num] ^ num ^ 170);
                num++;
            }
        }

        /// <summary>
        /// Reads length bytes from data, starting at offset, as UTF-8. It stores the text in
        /// cache[index] and returns it. length counts bytes, not characters, so a string with
        /// multi-byte characters comes out shorter than length. If offset plus length runs past the
        /// end of data, GetString throws ArgumentOutOfRangeException and nothing is cached.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string @string = Encoding.UTF8.GetString(data, offset, length);
            // Storing the text before returning is what lets the next call to the same accessor
            // skip decoding.
            cache[index] = @string;
            return @string;
        }

        public static string String0()
        {
            // Every accessor follows this pattern: ?? returns the cached string when there is one
            // and only otherwise decodes. This first range covers bytes 0 and 1.
            return cache[0] ?? StringTable.Decode(0, 0, 2);
        }

        public static string String1()
        {
            // Offset 2 is String0's offset 0 plus its length 2, and every later accessor follows
            // the same sum. This range covers bytes 2 through 12.
            return cache[1] ?? StringTable.Decode(1, 2, 11);
        }

        public static string String2()
        {
            // The offset 13 is 2 + 11, and this range covers bytes 13 through 37.
            return cache[2] ?? StringTable.Decode(2, 13, 25);
        }

        public static string String3()
        {
            // The offset 38 is 13 + 25, and this two-byte range covers bytes 38 and 39.
            return cache[3] ?? StringTable.Decode(3, 38, 2);
        }

        public static string String4()
        {
            return cache[4] ?? StringTable.Decode(4, 40, 29);
        }

        public static string String5()
        {
            return cache[5] ?? StringTable.Decode(5, 69, 26);
        }

        public static string String6()
        {
            return cache[6] ?? StringTable.Decode(6, 95, 32);
        }

        public static string String7()
        {
            return cache[7] ?? StringTable.Decode(7, 127, 27);
        }

        public static string String8()
        {
            return cache[8] ?? StringTable.Decode(8, 154, 20);
        }

        public static string String9()
        {
            // This 4-byte range covers bytes 174 through 177, and String10 picks up at 178.
            return cache[9] ?? StringTable.Decode(9, 174, 4);
        }

        public static string String10()
        {
            // The offset 178 is 174 + 4, and the range ends at byte 181.
            return cache[10] ?? StringTable.Decode(10, 178, 4);
        }

        public static string String11()
        {
            return cache[11] ?? StringTable.Decode(11, 182, 9);
        }

        public static string String12()
        {
            return cache[12] ?? StringTable.Decode(12, 191, 12);
        }

        public static string String13()
        {
            return cache[13] ?? StringTable.Decode(13, 203, 30);
        }

        public static string String14()
        {
            return cache[14] ?? StringTable.Decode(14, 233, 19);
        }

        public static string String15()
        {
            // A length of 0 makes GetString return an empty string. That string is not null, so it
            // is cached, and later calls return it without decoding.
            return cache[15] ?? StringTable.Decode(15, 252, 0);
        }

        public static string String16()
        {
            // Starts at the same offset 252 as String15 because that range holds no bytes. This
            // one covers bytes 252 through 262.
            return cache[16] ?? StringTable.Decode(16, 252, 11);
        }

        public static string String17()
        {
            // A one-byte range at 263 (252 + 11). A single byte decodes to one character: itself
            // if the byte is below 128, otherwise the UTF-8 replacement character.
            return cache[17] ?? StringTable.Decode(17, 263, 1);
        }

        public static string String18()
        {
            return cache[18] ?? StringTable.Decode(18, 264, 7);
        }

        public static string String19()
        {
            return cache[19] ?? StringTable.Decode(19, 271, 3);
        }

        public static string String20()
        {
            return cache[20] ?? StringTable.Decode(20, 274, 16);
        }

        public static string String21()
        {
            return cache[21] ?? StringTable.Decode(21, 290, 2);
        }

        public static string String22()
        {
            return cache[22] ?? StringTable.Decode(22, 292, 2);
        }

        public static string String23()
        {
            // The offset 294 is 292 + 2, and this 32-byte range spans bytes 294 through 325.
            return cache[23] ?? StringTable.Decode(23, 294, 32);
        }

        public static string String24()
        {
            return cache[24] ?? StringTable.Decode(24, 326, 20);
        }

        public static string String25()
        {
            return cache[25] ?? StringTable.Decode(25, 346, 7);
        }

        public static string String26()
        {
            return cache[26] ?? StringTable.Decode(26, 353, 24);
        }

        public static string String27()
        {
            return cache[27] ?? StringTable.Decode(27, 377, 8);
        }

        public static string String28()
        {
            return cache[28] ?? StringTable.Decode(28, 385, 6);
        }

        public static string String29()
        {
            return cache[29] ?? StringTable.Decode(29, 391, 9);
        }

        public static string String30()
        {
            return cache[30] ?? StringTable.Decode(30, 400, 18);
        }

        public static string String31()
        {
            return cache[31] ?? StringTable.Decode(31, 418, 10);
        }

        public static string String32()
        {
            return cache[32] ?? StringTable.Decode(32, 428, 17);
        }

        public static string String33()
        {
            return cache[33] ?? StringTable.Decode(33, 445, 23);
        }

        public static string String34()
        {
            return cache[34] ?? StringTable.Decode(34, 468, 18);
        }

        public static string String35()
        {
            return cache[35] ?? StringTable.Decode(35, 486, 12);
        }

        public static string String36()
        {
            return cache[36] ?? StringTable.Decode(36, 498, 20);
        }

        public static string String37()
        {
            return cache[37] ?? StringTable.Decode(37, 518, 4);
        }

        public static string String38()
        {
            return cache[38] ?? StringTable.Decode(38, 522, 5);
        }

        public static string String39()
        {
            return cache[39] ?? StringTable.Decode(39, 527, 17);
        }

        public static string String40()
        {
            // The offset 544 is 527 + 17, and this 33-byte range runs to byte 576, so String41
            // starts at 577.
            return cache[40] ?? StringTable.Decode(40, 544, 33);
        }

        public static string String41()
        {
            return cache[41] ?? StringTable.Decode(41, 577, 6);
        }

        public static string String42()
        {
            return cache[42] ?? StringTable.Decode(42, 583, 30);
        }

        public static string String43()
        {
            // The first of three consecutive one-byte ranges, at 613, 614 and 615. Each next
            // offset grows by exactly 1.
            return cache[43] ?? StringTable.Decode(43, 613, 1);
        }

        public static string String44()
        {
            return cache[44] ?? StringTable.Decode(44, 614, 1);
        }

        public static string String45()
        {
            // The offset 615 is 614 + 1, and String46 continues at 616.
            return cache[45] ?? StringTable.Decode(45, 615, 1);
        }

        public static string String46()
        {
            return cache[46] ?? StringTable.Decode(46, 616, 5);
        }

        public static string String47()
        {
            return cache[47] ?? StringTable.Decode(47, 621, 2);
        }

        public static string String48()
        {
            return cache[48] ?? StringTable.Decode(48, 623, 16);
        }

        public static string String49()
        {
            return cache[49] ?? StringTable.Decode(49, 639, 9);
        }

        public static string String50()
        {
            return cache[50] ?? StringTable.Decode(50, 648, 10);
        }

        public static string String51()
        {
            // The offset 658 is 648 + 10, and this range covers bytes 658 through 669.
            return cache[51] ?? StringTable.Decode(51, 658, 12);
        }

        public static string String52()
        {
            return cache[52] ?? StringTable.Decode(52, 670, 12);
        }

        public static string String53()
        {
            return cache[53] ?? StringTable.Decode(53, 682, 9);
        }

        public static string String54()
        {
            return cache[54] ?? StringTable.Decode(54, 691, 5);
        }

        public static string String55()
        {
            return cache[55] ?? StringTable.Decode(55, 696, 12);
        }

        public static string String56()
        {
            return cache[56] ?? StringTable.Decode(56, 708, 9);
        }

        public static string String57()
        {
            return cache[57] ?? StringTable.Decode(57, 717, 9);
        }

        public static string String58()
        {
            return cache[58] ?? StringTable.Decode(58, 726, 15);
        }

        public static string String59()
        {
            return cache[59] ?? StringTable.Decode(59, 741, 11);
        }

        public static string String60()
        {
            return cache[60] ?? StringTable.Decode(60, 752, 6);
        }

        public static string String61()
        {
            return cache[61] ?? StringTable.Decode(61, 758, 4);
        }

        public static string String62()
        {
            return cache[62] ?? StringTable.Decode(62, 762, 5);
        }

        public static string String63()
        {
            return cache[63] ?? StringTable.Decode(63, 767, 30);
        }

        public static string String64()
        {
            // The offset 797 is 767 + 30. At 43 bytes, this range spans 797 to 839, and String65's
            // offset 840 follows from it.
            return cache[64] ?? StringTable.Decode(64, 797, 43);
        }

        public static string String65()
        {
            return cache[65] ?? StringTable.Decode(65, 840, 34);
        }

        public static string String66()
        {
            return cache[66] ?? StringTable.Decode(66, 874, 25);
        }

        public static string String67()
        {
            return cache[67] ?? StringTable.Decode(67, 899, 40);
        }

        public static string String68()
        {
            return cache[68] ?? StringTable.Decode(68, 939, 24);
        }

        public static string String69()
        {
            return cache[69] ?? StringTable.Decode(69, 963, 26);
        }

        public static string String70()
        {
            return cache[70] ?? StringTable.Decode(70, 989, 24);
        }

        public static string String71()
        {
            // The offset 1013 is 989 + 24. At 36 bytes, this range covers bytes 1013 through 1048.
            return cache[71] ?? StringTable.Decode(71, 1013, 36);
        }

        public static string String72()
        {
            return cache[72] ?? StringTable.Decode(72, 1049, 18);
        }

        public static string String73()
        {
            return cache[73] ?? StringTable.Decode(73, 1067, 17);
        }

        public static string String74()
        {
            return cache[74] ?? StringTable.Decode(74, 1084, 28);
        }

        public static string String75()
        {
            return cache[75] ?? StringTable.Decode(75, 1112, 39);
        }

        public static string String76()
        {
            // The offset 1151 is 1112 + 39, and this 52-byte range runs to byte 1202.
            return cache[76] ?? StringTable.Decode(76, 1151, 52);
        }

        public static string String77()
        {
            return cache[77] ?? StringTable.Decode(77, 1203, 18);
        }

        public static string String78()
        {
            return cache[78] ?? StringTable.Decode(78, 1221, 15);
        }

        public static string String79()
        {
            return cache[79] ?? StringTable.Decode(79, 1236, 18);
        }

        public static string String80()
        {
            return cache[80] ?? StringTable.Decode(80, 1254, 25);
        }

        public static string String81()
        {
            return cache[81] ?? StringTable.Decode(81, 1279, 12);
        }

        public static string String82()
        {
            return cache[82] ?? StringTable.Decode(82, 1291, 17);
        }

        public static string String83()
        {
            return cache[83] ?? StringTable.Decode(83, 1308, 6);
        }

        public static string String84()
        {
            return cache[84] ?? StringTable.Decode(84, 1314, 9);
        }

        public static string String85()
        {
            return cache[85] ?? StringTable.Decode(85, 1323, 42);
        }

        public static string String86()
        {
            // The longest range, 69 bytes from 1365 to 1433. String87 starts at 1434 (1365 + 69).
            return cache[86] ?? StringTable.Decode(86, 1365, 69);
        }

        public static string String87()
        {
            return cache[87] ?? StringTable.Decode(87, 1434, 8);
        }

        public static string String88()
        {
            return cache[88] ?? StringTable.Decode(88, 1442, 11);
        }

        public static string String89()
        {
            return cache[89] ?? StringTable.Decode(89, 1453, 41);
        }

        public static string String90()
        {
            return cache[90] ?? StringTable.Decode(90, 1494, 19);
        }

        public static string String91()
        {
            return cache[91] ?? StringTable.Decode(91, 1513, 34);
        }

        public static string String92()
        {
            // A one-byte range at 1547 (1513 + 34), decoded under the same single-byte rule as
            // String17.
            return cache[92] ?? StringTable.Decode(92, 1547, 1);
        }

        public static string String93()
        {
            return cache[93] ?? StringTable.Decode(93, 1548, 10);
        }

        public static string String94()
        {
            return cache[94] ?? StringTable.Decode(94, 1558, 17);
        }

        public static string String95()
        {
            return cache[95] ?? StringTable.Decode(95, 1575, 7);
        }

        public static string String96()
        {
            return cache[96] ?? StringTable.Decode(96, 1582, 5);
        }

        public static string String97()
        {
            // The offset 1587 is 1582 + 5. At 45 bytes, this range ends at byte 1631, right where
            // String98 begins.
            return cache[97] ?? StringTable.Decode(97, 1587, 45);
        }

        public static string String98()
        {
            // The last range: 1632 + 25 = 1657, which is the full length of data. No byte is left
            // after it, and cache slot 98 is the last one.
            return cache[98] ?? StringTable.Decode(98, 1632, 25);
        }
    }
}
