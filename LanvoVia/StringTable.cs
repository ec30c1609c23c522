/*
 * Lazily decodes slices of one shared UTF-8 byte array into strings and keeps each result in a
 * shared array of cached strings. Each numbered accessor carries a fixed slot number, byte offset
 * and byte length. It returns the cached string for its slot, or calls Load on a null slot; Load
 * decodes the slice, stores the string in that slot and returns it. The slices are packed back to
 * back with no gaps or overlaps from byte 0 to byte 5321, so pool must hold at least 5322 bytes
 * and cache at least 344 slots. Both arrays must be assigned before the first accessor runs, and
 * nothing here locks, so first calls racing on one slot may each decode the same slice.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace LanvoVia
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Source bytes for every entry, read as UTF-8. Offsets and lengths in the accessors count
        /// bytes of this array, not characters of the result. The last accessor reads up to byte
        /// 5321, so a shorter array makes that call throw ArgumentOutOfRangeException from
        /// GetString, and a null array makes any first load throw ArgumentNullException. Once a
        /// slot has been filled, assigning a different array here does not change what that
        /// accessor returns, because the cached string is used from then on.
        /// </summary>
        internal static byte[] pool;

        /// <summary>
        /// Holds one decoded string per accessor, indexed by the accessor's number, slots 0 through
        /// 343, where a null slot means not yet decoded. The array must exist before any accessor
        /// runs: a null array throws NullReferenceException on the first slot read, and an array
        /// shorter than 344 throws IndexOutOfRangeException for the higher numbers. Because the
        /// field is internal, any string other code in the assembly puts into a slot is returned as
        /// is, with no decoding.
        /// </summary>
        internal static string[] cache;

        /// <summary>
        /// Decodes length bytes of pool starting at offset, stores the string at cache[index] and
        /// returns it, so every later call of the same accessor is answered from the cache.
        /// GetString does not return null, so once stored the value always stops further decoding
        /// for that slot. Invalid UTF-8 sequences become U+FFFD replacement characters under the
        /// default fallback of Encoding.UTF8 instead of throwing. With no lock, two threads that
        /// miss the same slot both decode; they store equal strings and the later write stays.
        /// </summary>
        private static string Load(int index, int offset, int length)
        {
            // The byte count and the resulting character count can differ: a multibyte UTF-8
            // sequence decodes to fewer chars than it has bytes, so for example a 3-byte slice
            // holding one three-byte sequence yields a one-char string.
            string text = Encoding.UTF8.GetString(pool, offset, length);
            // Storing before returning is what lets the null check in each accessor skip Load on
            // the next call; without this line every call would decode again and return an equal
            // but new string.
            cache[index] = text;
            return text;
        }

        /// <summary>
        /// Slot 0 covers pool[0] through pool[13], offset 0 and 14 bytes. The next entry begins at
        /// 14 = 0 + 14, the pattern every accessor follows: its offset is the previous offset plus
        /// the previous length, so the whole table tiles pool without gaps.
        /// </summary>
        public static string Text0()
        {
            // The cache read comes first, so a null cache throws here before pool is touched; on a
            // hit Load is not called and pool is not read at all.
            return cache[0] ?? Load(0, 0, 14);
        }

        /// <summary>
        /// Reads 36 bytes, pool[14] through pool[49]. Offsets are absolute positions in pool, not
        /// distances from the previous entry, so changing Text0's length would also require moving
        /// this offset and every later one.
        /// </summary>
        public static string Text1()
        {
            return cache[1] ?? Load(1, 14, 36);
        }

        public static string Text2()
        {
            return cache[2] ?? Load(2, 50, 9);
        }

        public static string Text3()
        {
            return cache[3] ?? Load(3, 59, 9);
        }

        public static string Text4()
        {
            return cache[4] ?? Load(4, 68, 15);
        }

        public static string Text5()
        {
            return cache[5] ?? Load(5, 83, 6);
        }

        public static string Text6()
        {
            return cache[6] ?? Load(6, 89, 0);
        }

        public static string Text7()
        {
            return cache[7] ?? Load(7, 89, 13);
        }

        /// <summary>
        /// Reads 40 bytes from 102 to 141. As with every accessor, only the first call pays for
        /// decoding and later calls only read cache[8].
        /// </summary>
        public static string Text8()
        {
            return cache[8] ?? Load(8, 102, 40);
        }

        /// <summary>
        /// Reads 41 bytes from 142 to 182; its end plus one, 183, is exactly where Text10 starts.
        /// </summary>
        public static string Text9()
        {
            return cache[9] ?? Load(9, 142, 41);
        }

        public static string Text10()
        {
            return cache[10] ?? Load(10, 183, 6);
        }

        public static string Text11()
        {
            return cache[11] ?? Load(11, 189, 6);
        }

        public static string Text12()
        {
            return cache[12] ?? Load(12, 195, 8);
        }

        public static string Text13()
        {
            return cache[13] ?? Load(13, 203, 3);
        }

        public static string Text14()
        {
            return cache[14] ?? Load(14, 206, 12);
        }

        public static string Text15()
        {
            return cache[15] ?? Load(15, 218, 3);
        }

        public static string Text16()
        {
            return cache[16] ?? Load(16, 221, 9);
        }

        /// <summary>
        /// Reads 35 bytes from 230 to 264, so Text18 starts at 265.
        /// </summary>
        public static string Text17()
        {
            return cache[17] ?? Load(17, 230, 35);
        }

        public static string Text18()
        {
            return cache[18] ?? Load(18, 265, 9);
        }

        /// <summary>
        /// A single byte at 274, followed by Text20's single byte at 275. A one-byte UTF-8 slice
        /// decodes to one char when the byte is below 0x80 and to a replacement char otherwise,
        /// because a lone byte of 0x80 or above is not a complete sequence.
        /// </summary>
        public static string Text19()
        {
            return cache[19] ?? Load(19, 274, 1);
        }

        public static string Text20()
        {
            return cache[20] ?? Load(20, 275, 1);
        }

        public static string Text21()
        {
            return cache[21] ?? Load(21, 276, 12);
        }

        public static string Text22()
        {
            return cache[22] ?? Load(22, 288, 19);
        }

        public static string Text23()
        {
            return cache[23] ?? Load(23, 307, 14);
        }

        public static string Text24()
        {
            return cache[24] ?? Load(24, 321, 12);
        }

        public static string Text25()
        {
            return cache[25] ?? Load(25, 333, 12);
        }

        public static string Text26()
        {
            return cache[26] ?? Load(26, 345, 15);
        }

        public static string Text27()
        {
            return cache[27] ?? Load(27, 360, 15);
        }

        public static string Text28()
        {
            return cache[28] ?? Load(28, 375, 15);
        }

        public static string Text29()
        {
            return cache[29] ?? Load(29, 390, 15);
        }

        public static string Text30()
        {
            return cache[30] ?? Load(30, 405, 15);
        }

        /// <summary>
        /// Four bytes from 420 to 423, then Text32 takes three bytes from 424 to 426.
        /// </summary>
        public static string Text31()
        {
            return cache[31] ?? Load(31, 420, 4);
        }

        public static string Text32()
        {
            return cache[32] ?? Load(32, 424, 3);
        }

        public static string Text33()
        {
            return cache[33] ?? Load(33, 427, 14);
        }

        public static string Text34()
        {
            return cache[34] ?? Load(34, 441, 11);
        }

        public static string Text35()
        {
            return cache[35] ?? Load(35, 452, 11);
        }

        public static string Text36()
        {
            return cache[36] ?? Load(36, 463, 13);
        }

        public static string Text37()
        {
            return cache[37] ?? Load(37, 476, 18);
        }

        public static string Text38()
        {
            return cache[38] ?? Load(38, 494, 11);
        }

        public static string Text39()
        {
            return cache[39] ?? Load(39, 505, 7);
        }

        public static string Text40()
        {
            return cache[40] ?? Load(40, 512, 7);
        }

        public static string Text41()
        {
            return cache[41] ?? Load(41, 519, 9);
        }

        public static string Text42()
        {
            return cache[42] ?? Load(42, 528, 14);
        }

        public static string Text43()
        {
            return cache[43] ?? Load(43, 542, 7);
        }

        /// <summary>
        /// Reads 19 bytes from 549 to 567, which ends just before the run of equal-length entries
        /// that follows.
        /// </summary>
        public static string Text44()
        {
            return cache[44] ?? Load(44, 549, 19);
        }

        /// <summary>
        /// Text45 through Text52 are eight 18-byte slices laid end to end from 568: 568 + 8 × 18 =
        /// 712, which is where Text53 begins.
        /// </summary>
        public static string Text45()
        {
            return cache[45] ?? Load(45, 568, 18);
        }

        public static string Text46()
        {
            return cache[46] ?? Load(46, 586, 18);
        }

        public static string Text47()
        {
            return cache[47] ?? Load(47, 604, 18);
        }

        public static string Text48()
        {
            return cache[48] ?? Load(48, 622, 18);
        }

        public static string Text49()
        {
            return cache[49] ?? Load(49, 640, 18);
        }

        public static string Text50()
        {
            return cache[50] ?? Load(50, 658, 18);
        }

        public static string Text51()
        {
            return cache[51] ?? Load(51, 676, 18);
        }

        public static string Text52()
        {
            return cache[52] ?? Load(52, 694, 18);
        }

        /// <summary>
        /// Reads 19 bytes from 712 to 730; Text54 has the same length and runs from 731 to 749.
        /// </summary>
        public static string Text53()
        {
            return cache[53] ?? Load(53, 712, 19);
        }

        public static string Text54()
        {
            return cache[54] ?? Load(54, 731, 19);
        }

        public static string Text55()
        {
            return cache[55] ?? Load(55, 750, 7);
        }

        public static string Text56()
        {
            return cache[56] ?? Load(56, 757, 15);
        }

        public static string Text57()
        {
            return cache[57] ?? Load(57, 772, 15);
        }

        public static string Text58()
        {
            return cache[58] ?? Load(58, 787, 15);
        }

        public static string Text59()
        {
            return cache[59] ?? Load(59, 802, 15);
        }

        /// <summary>
        /// Reads 20 bytes from 817 to 836, so Text61 starts at 837.
        /// </summary>
        public static string Text60()
        {
            return cache[60] ?? Load(60, 817, 20);
        }

        public static string Text61()
        {
            return cache[61] ?? Load(61, 837, 9);
        }

        public static string Text62()
        {
            return cache[62] ?? Load(62, 846, 7);
        }

        public static string Text63()
        {
            return cache[63] ?? Load(63, 853, 9);
        }

        public static string Text64()
        {
            return cache[64] ?? Load(64, 862, 3);
        }

        public static string Text65()
        {
            return cache[65] ?? Load(65, 865, 9);
        }

        public static string Text66()
        {
            return cache[66] ?? Load(66, 874, 3);
        }

        public static string Text67()
        {
            return cache[67] ?? Load(67, 877, 6);
        }

        public static string Text68()
        {
            return cache[68] ?? Load(68, 883, 3);
        }

        public static string Text69()
        {
            return cache[69] ?? Load(69, 886, 9);
        }

        public static string Text70()
        {
            return cache[70] ?? Load(70, 895, 4);
        }

        public static string Text71()
        {
            return cache[71] ?? Load(71, 899, 5);
        }

        public static string Text72()
        {
            return cache[72] ?? Load(72, 904, 6);
        }

        public static string Text73()
        {
            return cache[73] ?? Load(73, 910, 8);
        }

        public static string Text74()
        {
            return cache[74] ?? Load(74, 918, 7);
        }

        public static string Text75()
        {
            return cache[75] ?? Load(75, 925, 9);
        }

        public static string Text76()
        {
            return cache[76] ?? Load(76, 934, 6);
        }

        public static string Text77()
        {
            return cache[77] ?? Load(77, 940, 11);
        }

        /// <summary>
        /// Text78 through Text82 are five 3-byte slices at 951, 954, 957, 960 and 963; the run ends
        /// at 966, which is Text83's offset.
        /// </summary>
        public static string Text78()
        {
            return cache[78] ?? Load(78, 951, 3);
        }

        public static string Text79()
        {
            return cache[79] ?? Load(79, 954, 3);
        }

        public static string Text80()
        {
            return cache[80] ?? Load(80, 957, 3);
        }

        public static string Text81()
        {
            return cache[81] ?? Load(81, 960, 3);
        }

        public static string Text82()
        {
            return cache[82] ?? Load(82, 963, 3);
        }

        public static string Text83()
        {
            return cache[83] ?? Load(83, 966, 9);
        }

        public static string Text84()
        {
            return cache[84] ?? Load(84, 975, 6);
        }

        public static string Text85()
        {
            return cache[85] ?? Load(85, 981, 8);
        }

        public static string Text86()
        {
            return cache[86] ?? Load(86, 989, 7);
        }

        public static string Text87()
        {
            return cache[87] ?? Load(87, 996, 4);
        }

        /// <summary>
        /// Reads 12 bytes from 1000 to 1011, and Text89 then reads 12 bytes from 1012 to 1023.
        /// </summary>
        public static string Text88()
        {
            return cache[88] ?? Load(88, 1000, 12);
        }

        public static string Text89()
        {
            return cache[89] ?? Load(89, 1012, 12);
        }

        public static string Text90()
        {
            return cache[90] ?? Load(90, 1024, 19);
        }

        public static string Text91()
        {
            return cache[91] ?? Load(91, 1043, 9);
        }

        /// <summary>
        /// One byte at 1052; Text93 then reads the two bytes at 1053 and 1054, which may decode to
        /// one char or two depending on whether they form a single two-byte sequence.
        /// </summary>
        public static string Text92()
        {
            return cache[92] ?? Load(92, 1052, 1);
        }

        public static string Text93()
        {
            return cache[93] ?? Load(93, 1053, 2);
        }

        public static string Text94()
        {
            return cache[94] ?? Load(94, 1055, 15);
        }

        /// <summary>
        /// Reads 29 bytes from 1070 to 1098; Text97 has the same length and runs from 1118 to 1146.
        /// </summary>
        public static string Text95()
        {
            return cache[95] ?? Load(95, 1070, 29);
        }

        public static string Text96()
        {
            return cache[96] ?? Load(96, 1099, 19);
        }

        public static string Text97()
        {
            return cache[97] ?? Load(97, 1118, 29);
        }

        public static string Text98()
        {
            return cache[98] ?? Load(98, 1147, 14);
        }

        public static string Text99()
        {
            return cache[99] ?? Load(99, 1161, 6);
        }

        public static string Text100()
        {
            return cache[100] ?? Load(100, 1167, 25);
        }

        public static string Text101()
        {
            return cache[101] ?? Load(101, 1192, 23);
        }

        public static string Text102()
        {
            return cache[102] ?? Load(102, 1215, 24);
        }

        public static string Text103()
        {
            return cache[103] ?? Load(103, 1239, 24);
        }

        /// <summary>
        /// Reads 33 bytes from 1263 to 1295, so Text105 starts at 1296.
        /// </summary>
        public static string Text104()
        {
            return cache[104] ?? Load(104, 1263, 33);
        }

        public static string Text105()
        {
            return cache[105] ?? Load(105, 1296, 5);
        }

        public static string Text106()
        {
            return cache[106] ?? Load(106, 1301, 9);
        }

        public static string Text107()
        {
            return cache[107] ?? Load(107, 1310, 7);
        }

        public static string Text108()
        {
            return cache[108] ?? Load(108, 1317, 11);
        }

        public static string Text109()
        {
            return cache[109] ?? Load(109, 1328, 30);
        }

        public static string Text110()
        {
            return cache[110] ?? Load(110, 1358, 31);
        }

        /// <summary>
        /// Reads 38 bytes from 1389 to 1426; Text112 starts at 1427.
        /// </summary>
        public static string Text111()
        {
            return cache[111] ?? Load(111, 1389, 38);
        }

        public static string Text112()
        {
            return cache[112] ?? Load(112, 1427, 17);
        }

        public static string Text113()
        {
            return cache[113] ?? Load(113, 1444, 7);
        }

        public static string Text114()
        {
            return cache[114] ?? Load(114, 1451, 14);
        }

        public static string Text115()
        {
            return cache[115] ?? Load(115, 1465, 14);
        }

        public static string Text116()
        {
            return cache[116] ?? Load(116, 1479, 9);
        }

        public static string Text117()
        {
            return cache[117] ?? Load(117, 1488, 5);
        }

        public static string Text118()
        {
            return cache[118] ?? Load(118, 1493, 16);
        }

        public static string Text119()
        {
            return cache[119] ?? Load(119, 1509, 22);
        }

        public static string Text120()
        {
            return cache[120] ?? Load(120, 1531, 14);
        }

        public static string Text121()
        {
            return cache[121] ?? Load(121, 1545, 43);
        }

        public static string Text122()
        {
            return cache[122] ?? Load(122, 1588, 10);
        }

        public static string Text123()
        {
            return cache[123] ?? Load(123, 1598, 42);
        }

        /// <summary>
        /// Reads 44 bytes from 1640 to 1683.
        /// </summary>
        public static string Text124()
        {
            return cache[124] ?? Load(124, 1640, 44);
        }

        public static string Text125()
        {
            return cache[125] ?? Load(125, 1684, 11);
        }

        public static string Text126()
        {
            return cache[126] ?? Load(126, 1695, 23);
        }

        public static string Text127()
        {
            return cache[127] ?? Load(127, 1718, 43);
        }

        public static string Text128()
        {
            return cache[128] ?? Load(128, 1761, 41);
        }

        public static string Text129()
        {
            return cache[129] ?? Load(129, 1802, 8);
        }

        public static string Text130()
        {
            return cache[130] ?? Load(130, 1810, 27);
        }

        public static string Text131()
        {
            return cache[131] ?? Load(131, 1837, 10);
        }

        public static string Text132()
        {
            return cache[132] ?? Load(132, 1847, 42);
        }

        public static string Text133()
        {
            return cache[133] ?? Load(133, 1889, 9);
        }

        public static string Text134()
        {
            return cache[134] ?? Load(134, 1898, 28);
        }

        public static string Text135()
        {
            return cache[135] ?? Load(135, 1926, 41);
        }

        public static string Text136()
        {
            return cache[136] ?? Load(136, 1967, 42);
        }

        public static string Text137()
        {
            return cache[137] ?? Load(137, 2009, 9);
        }

        public static string Text138()
        {
            return cache[138] ?? Load(138, 2018, 28);
        }

        public static string Text139()
        {
            return cache[139] ?? Load(139, 2046, 41);
        }

        public static string Text140()
        {
            return cache[140] ?? Load(140, 2087, 39);
        }

        public static string Text141()
        {
            return cache[141] ?? Load(141, 2126, 13);
        }

        public static string Text142()
        {
            return cache[142] ?? Load(142, 2139, 20);
        }

        public static string Text143()
        {
            return cache[143] ?? Load(143, 2159, 25);
        }

        public static string Text144()
        {
            return cache[144] ?? Load(144, 2184, 38);
        }

        public static string Text145()
        {
            return cache[145] ?? Load(145, 2222, 40);
        }

        public static string Text146()
        {
            return cache[146] ?? Load(146, 2262, 10);
        }

        public static string Text147()
        {
            return cache[147] ?? Load(147, 2272, 39);
        }

        /// <summary>
        /// Reads 47 bytes from 2311 to 2357; Text151 also has 47 bytes, from 2452 to 2498.
        /// </summary>
        public static string Text148()
        {
            return cache[148] ?? Load(148, 2311, 47);
        }

        public static string Text149()
        {
            return cache[149] ?? Load(149, 2358, 46);
        }

        /// <summary>
        /// Reads 48 bytes from 2404 to 2451. This and Text152, from 2499 to 2546, have the greatest
        /// length of any entry, so no single decode here reads more than 48 bytes.
        /// </summary>
        public static string Text150()
        {
            return cache[150] ?? Load(150, 2404, 48);
        }

        public static string Text151()
        {
            return cache[151] ?? Load(151, 2452, 47);
        }

        public static string Text152()
        {
            return cache[152] ?? Load(152, 2499, 48);
        }

        public static string Text153()
        {
            return cache[153] ?? Load(153, 2547, 15);
        }

        public static string Text154()
        {
            return cache[154] ?? Load(154, 2562, 37);
        }

        public static string Text155()
        {
            return cache[155] ?? Load(155, 2599, 36);
        }

        public static string Text156()
        {
            return cache[156] ?? Load(156, 2635, 38);
        }

        public static string Text157()
        {
            return cache[157] ?? Load(157, 2673, 37);
        }

        public static string Text158()
        {
            return cache[158] ?? Load(158, 2710, 38);
        }

        public static string Text159()
        {
            return cache[159] ?? Load(159, 2748, 37);
        }

        public static string Text160()
        {
            return cache[160] ?? Load(160, 2785, 11);
        }

        /// <summary>
        /// Four bytes from 2796 to 2799, then Text162 takes 2800 to 2803.
        /// </summary>
        public static string Text161()
        {
            return cache[161] ?? Load(161, 2796, 4);
        }

        public static string Text162()
        {
            return cache[162] ?? Load(162, 2800, 4);
        }

        public static string Text163()
        {
            return cache[163] ?? Load(163, 2804, 5);
        }

        public static string Text164()
        {
            return cache[164] ?? Load(164, 2809, 4);
        }

        /// <summary>
        /// Text165 through Text168 are four one-byte slices at 2813, 2814, 2815 and 2816; Text169
        /// continues at 2817.
        /// </summary>
        public static string Text165()
        {
            return cache[165] ?? Load(165, 2813, 1);
        }

        public static string Text166()
        {
            return cache[166] ?? Load(166, 2814, 1);
        }

        public static string Text167()
        {
            return cache[167] ?? Load(167, 2815, 1);
        }

        public static string Text168()
        {
            return cache[168] ?? Load(168, 2816, 1);
        }

        public static string Text169()
        {
            return cache[169] ?? Load(169, 2817, 6);
        }

        public static string Text170()
        {
            return cache[170] ?? Load(170, 2823, 6);
        }

        /// <summary>
        /// Reads 15 bytes from 2829 to 2843, so Text172 starts at 2844.
        /// </summary>
        public static string Text171()
        {
            return cache[171] ?? Load(171, 2829, 15);
        }

        public static string Text172()
        {
            return cache[172] ?? Load(172, 2844, 18);
        }

        public static string Text173()
        {
            return cache[173] ?? Load(173, 2862, 13);
        }

        public static string Text174()
        {
            return cache[174] ?? Load(174, 2875, 14);
        }

        public static string Text175()
        {
            return cache[175] ?? Load(175, 2889, 19);
        }

        public static string Text176()
        {
            return cache[176] ?? Load(176, 2908, 14);
        }

        public static string Text177()
        {
            return cache[177] ?? Load(177, 2922, 19);
        }

        public static string Text178()
        {
            return cache[178] ?? Load(178, 2941, 18);
        }

        public static string Text179()
        {
            return cache[179] ?? Load(179, 2959, 16);
        }

        public static string Text180()
        {
            return cache[180] ?? Load(180, 2975, 12);
        }

        public static string Text181()
        {
            return cache[181] ?? Load(181, 2987, 19);
        }

        public static string Text182()
        {
            return cache[182] ?? Load(182, 3006, 21);
        }

        public static string Text183()
        {
            return cache[183] ?? Load(183, 3027, 24);
        }

        public static string Text184()
        {
            return cache[184] ?? Load(184, 3051, 15);
        }

        public static string Text185()
        {
            return cache[185] ?? Load(185, 3066, 16);
        }

        public static string Text186()
        {
            return cache[186] ?? Load(186, 3082, 15);
        }

        public static string Text187()
        {
            return cache[187] ?? Load(187, 3097, 8);
        }

        public static string Text188()
        {
            return cache[188] ?? Load(188, 3105, 24);
        }

        public static string Text189()
        {
            return cache[189] ?? Load(189, 3129, 14);
        }

        public static string Text190()
        {
            return cache[190] ?? Load(190, 3143, 18);
        }

        public static string Text191()
        {
            return cache[191] ?? Load(191, 3161, 22);
        }

        /// <summary>
        /// Text192 through Text195 are four 11-byte slices starting at 3183: 3183 + 4 × 11 = 3227,
        /// the offset of Text196.
        /// </summary>
        public static string Text192()
        {
            return cache[192] ?? Load(192, 3183, 11);
        }

        public static string Text193()
        {
            return cache[193] ?? Load(193, 3194, 11);
        }

        public static string Text194()
        {
            return cache[194] ?? Load(194, 3205, 11);
        }

        public static string Text195()
        {
            return cache[195] ?? Load(195, 3216, 11);
        }

        public static string Text196()
        {
            return cache[196] ?? Load(196, 3227, 19);
        }

        public static string Text197()
        {
            return cache[197] ?? Load(197, 3246, 19);
        }

        public static string Text198()
        {
            return cache[198] ?? Load(198, 3265, 14);
        }

        public static string Text199()
        {
            return cache[199] ?? Load(199, 3279, 18);
        }

        public static string Text200()
        {
            return cache[200] ?? Load(200, 3297, 12);
        }

        public static string Text201()
        {
            return cache[201] ?? Load(201, 3309, 15);
        }

        /// <summary>
        /// Reads 26 bytes from 3324 to 3349, so Text203 starts at 3350.
        /// </summary>
        public static string Text202()
        {
            return cache[202] ?? Load(202, 3324, 26);
        }

        public static string Text203()
        {
            return cache[203] ?? Load(203, 3350, 21);
        }

        public static string Text204()
        {
            return cache[204] ?? Load(204, 3371, 24);
        }

        public static string Text205()
        {
            return cache[205] ?? Load(205, 3395, 15);
        }

        public static string Text206()
        {
            return cache[206] ?? Load(206, 3410, 16);
        }

        public static string Text207()
        {
            return cache[207] ?? Load(207, 3426, 12);
        }

        public static string Text208()
        {
            return cache[208] ?? Load(208, 3438, 12);
        }

        public static string Text209()
        {
            return cache[209] ?? Load(209, 3450, 13);
        }

        public static string Text210()
        {
            return cache[210] ?? Load(210, 3463, 12);
        }

        public static string Text211()
        {
            return cache[211] ?? Load(211, 3475, 13);
        }

        /// <summary>
        /// Six bytes from 3488 to 3493; Text213 then reads 24 bytes from 3494.
        /// </summary>
        public static string Text212()
        {
            return cache[212] ?? Load(212, 3488, 6);
        }

        public static string Text213()
        {
            return cache[213] ?? Load(213, 3494, 24);
        }

        public static string Text214()
        {
            return cache[214] ?? Load(214, 3518, 12);
        }

        public static string Text215()
        {
            return cache[215] ?? Load(215, 3530, 9);
        }

        public static string Text216()
        {
            return cache[216] ?? Load(216, 3539, 24);
        }

        public static string Text217()
        {
            return cache[217] ?? Load(217, 3563, 6);
        }

        public static string Text218()
        {
            return cache[218] ?? Load(218, 3569, 5);
        }

        public static string Text219()
        {
            return cache[219] ?? Load(219, 3574, 19);
        }

        public static string Text220()
        {
            return cache[220] ?? Load(220, 3593, 6);
        }

        public static string Text221()
        {
            return cache[221] ?? Load(221, 3599, 4);
        }

        public static string Text222()
        {
            return cache[222] ?? Load(222, 3603, 18);
        }

        public static string Text223()
        {
            return cache[223] ?? Load(223, 3621, 15);
        }

        public static string Text224()
        {
            return cache[224] ?? Load(224, 3636, 19);
        }

        public static string Text225()
        {
            return cache[225] ?? Load(225, 3655, 6);
        }

        public static string Text226()
        {
            return cache[226] ?? Load(226, 3661, 9);
        }

        public static string Text227()
        {
            return cache[227] ?? Load(227, 3670, 7);
        }

        public static string Text228()
        {
            return cache[228] ?? Load(228, 3677, 12);
        }

        public static string Text229()
        {
            return cache[229] ?? Load(229, 3689, 7);
        }

        public static string Text230()
        {
            return cache[230] ?? Load(230, 3696, 12);
        }

        public static string Text231()
        {
            return cache[231] ?? Load(231, 3708, 8);
        }

        public static string Text232()
        {
            return cache[232] ?? Load(232, 3716, 12);
        }

        /// <summary>
        /// Text233 through Text236 are four 10-byte slices from 3728 to 3767; Text237 begins at
        /// 3768 = 3728 + 40.
        /// </summary>
        public static string Text233()
        {
            return cache[233] ?? Load(233, 3728, 10);
        }

        public static string Text234()
        {
            return cache[234] ?? Load(234, 3738, 10);
        }

        public static string Text235()
        {
            return cache[235] ?? Load(235, 3748, 10);
        }

        public static string Text236()
        {
            return cache[236] ?? Load(236, 3758, 10);
        }

        public static string Text237()
        {
            return cache[237] ?? Load(237, 3768, 11);
        }

        public static string Text238()
        {
            return cache[238] ?? Load(238, 3779, 14);
        }

        public static string Text239()
        {
            return cache[239] ?? Load(239, 3793, 12);
        }

        public static string Text240()
        {
            return cache[240] ?? Load(240, 3805, 10);
        }

        public static string Text241()
        {
            return cache[241] ?? Load(241, 3815, 20);
        }

        public static string Text242()
        {
            return cache[242] ?? Load(242, 3835, 12);
        }

        public static string Text243()
        {
            return cache[243] ?? Load(243, 3847, 9);
        }

        public static string Text244()
        {
            return cache[244] ?? Load(244, 3856, 11);
        }

        public static string Text245()
        {
            return cache[245] ?? Load(245, 3867, 12);
        }

        public static string Text246()
        {
            return cache[246] ?? Load(246, 3879, 8);
        }

        public static string Text247()
        {
            return cache[247] ?? Load(247, 3887, 11);
        }

        public static string Text248()
        {
            return cache[248] ?? Load(248, 3898, 12);
        }

        public static string Text249()
        {
            return cache[249] ?? Load(249, 3910, 11);
        }

        public static string Text250()
        {
            return cache[250] ?? Load(250, 3921, 12);
        }

        public static string Text251()
        {
            return cache[251] ?? Load(251, 3933, 17);
        }

        public static string Text252()
        {
            return cache[252] ?? Load(252, 3950, 22);
        }

        /// <summary>
        /// Four bytes from 3972 to 3975, so Text254 starts at 3976.
        /// </summary>
        public static string Text253()
        {
            return cache[253] ?? Load(253, 3972, 4);
        }

        public static string Text254()
        {
            return cache[254] ?? Load(254, 3976, 10);
        }

        public static string Text255()
        {
            return cache[255] ?? Load(255, 3986, 19);
        }

        public static string Text256()
        {
            return cache[256] ?? Load(256, 4005, 24);
        }

        public static string Text257()
        {
            return cache[257] ?? Load(257, 4029, 24);
        }

        public static string Text258()
        {
            return cache[258] ?? Load(258, 4053, 13);
        }

        public static string Text259()
        {
            return cache[259] ?? Load(259, 4066, 16);
        }

        public static string Text260()
        {
            return cache[260] ?? Load(260, 4082, 16);
        }

        public static string Text261()
        {
            return cache[261] ?? Load(261, 4098, 14);
        }

        public static string Text262()
        {
            return cache[262] ?? Load(262, 4112, 16);
        }

        /// <summary>
        /// Six bytes from 4128 to 4133; Text265 also has six bytes, from 4151 to 4156.
        /// </summary>
        public static string Text263()
        {
            return cache[263] ?? Load(263, 4128, 6);
        }

        public static string Text264()
        {
            return cache[264] ?? Load(264, 4134, 17);
        }

        public static string Text265()
        {
            return cache[265] ?? Load(265, 4151, 6);
        }

        public static string Text266()
        {
            return cache[266] ?? Load(266, 4157, 18);
        }

        public static string Text267()
        {
            return cache[267] ?? Load(267, 4175, 24);
        }

        public static string Text268()
        {
            return cache[268] ?? Load(268, 4199, 17);
        }

        public static string Text269()
        {
            return cache[269] ?? Load(269, 4216, 18);
        }

        public static string Text270()
        {
            return cache[270] ?? Load(270, 4234, 12);
        }

        public static string Text271()
        {
            return cache[271] ?? Load(271, 4246, 17);
        }

        public static string Text272()
        {
            return cache[272] ?? Load(272, 4263, 16);
        }

        public static string Text273()
        {
            return cache[273] ?? Load(273, 4279, 15);
        }

        public static string Text274()
        {
            return cache[274] ?? Load(274, 4294, 16);
        }

        public static string Text275()
        {
            return cache[275] ?? Load(275, 4310, 19);
        }

        /// <summary>
        /// Text276 through Text279 are four 11-byte slices from 4329 to 4372; Text280 begins at
        /// 4373.
        /// </summary>
        public static string Text276()
        {
            return cache[276] ?? Load(276, 4329, 11);
        }

        public static string Text277()
        {
            return cache[277] ?? Load(277, 4340, 11);
        }

        public static string Text278()
        {
            return cache[278] ?? Load(278, 4351, 11);
        }

        public static string Text279()
        {
            return cache[279] ?? Load(279, 4362, 11);
        }

        public static string Text280()
        {
            return cache[280] ?? Load(280, 4373, 13);
        }

        public static string Text281()
        {
            return cache[281] ?? Load(281, 4386, 16);
        }

        public static string Text282()
        {
            return cache[282] ?? Load(282, 4402, 8);
        }

        public static string Text283()
        {
            return cache[283] ?? Load(283, 4410, 14);
        }

        public static string Text284()
        {
            return cache[284] ?? Load(284, 4424, 6);
        }

        public static string Text285()
        {
            return cache[285] ?? Load(285, 4430, 11);
        }

        public static string Text286()
        {
            return cache[286] ?? Load(286, 4441, 18);
        }

        public static string Text287()
        {
            return cache[287] ?? Load(287, 4459, 12);
        }

        public static string Text288()
        {
            return cache[288] ?? Load(288, 4471, 11);
        }

        public static string Text289()
        {
            return cache[289] ?? Load(289, 4482, 18);
        }

        public static string Text290()
        {
            return cache[290] ?? Load(290, 4500, 6);
        }

        public static string Text291()
        {
            return cache[291] ?? Load(291, 4506, 13);
        }

        public static string Text292()
        {
            return cache[292] ?? Load(292, 4519, 20);
        }

        public static string Text293()
        {
            return cache[293] ?? Load(293, 4539, 12);
        }

        public static string Text294()
        {
            return cache[294] ?? Load(294, 4551, 11);
        }

        public static string Text295()
        {
            return cache[295] ?? Load(295, 4562, 18);
        }

        public static string Text296()
        {
            return cache[296] ?? Load(296, 4580, 16);
        }

        public static string Text297()
        {
            return cache[297] ?? Load(297, 4596, 15);
        }

        public static string Text298()
        {
            return cache[298] ?? Load(298, 4611, 18);
        }

        public static string Text299()
        {
            return cache[299] ?? Load(299, 4629, 12);
        }

        public static string Text300()
        {
            return cache[300] ?? Load(300, 4641, 18);
        }

        /// <summary>
        /// Reads 23 bytes from 4659 to 4681, so Text302 starts at 4682.
        /// </summary>
        public static string Text301()
        {
            return cache[301] ?? Load(301, 4659, 23);
        }

        public static string Text302()
        {
            return cache[302] ?? Load(302, 4682, 11);
        }

        public static string Text303()
        {
            return cache[303] ?? Load(303, 4693, 20);
        }

        public static string Text304()
        {
            return cache[304] ?? Load(304, 4713, 24);
        }

        public static string Text305()
        {
            return cache[305] ?? Load(305, 4737, 16);
        }

        public static string Text306()
        {
            return cache[306] ?? Load(306, 4753, 17);
        }

        public static string Text307()
        {
            return cache[307] ?? Load(307, 4770, 14);
        }

        public static string Text308()
        {
            return cache[308] ?? Load(308, 4784, 17);
        }

        public static string Text309()
        {
            return cache[309] ?? Load(309, 4801, 18);
        }

        /// <summary>
        /// Reads 19 bytes from 4819 to 4837; lengths in this stretch alternate 19 and 18 through
        /// Text313, which ends at 4892.
        /// </summary>
        public static string Text310()
        {
            return cache[310] ?? Load(310, 4819, 19);
        }

        public static string Text311()
        {
            return cache[311] ?? Load(311, 4838, 18);
        }

        public static string Text312()
        {
            return cache[312] ?? Load(312, 4856, 19);
        }

        public static string Text313()
        {
            return cache[313] ?? Load(313, 4875, 18);
        }

        public static string Text314()
        {
            return cache[314] ?? Load(314, 4893, 17);
        }

        public static string Text315()
        {
            return cache[315] ?? Load(315, 4910, 16);
        }

        public static string Text316()
        {
            return cache[316] ?? Load(316, 4926, 12);
        }

        public static string Text317()
        {
            return cache[317] ?? Load(317, 4938, 17);
        }

        public static string Text318()
        {
            return cache[318] ?? Load(318, 4955, 17);
        }

        public static string Text319()
        {
            return cache[319] ?? Load(319, 4972, 11);
        }

        /// <summary>
        /// Reads 11 bytes from 4983 to 4993, right after Text319's 11 bytes from 4972.
        /// </summary>
        public static string Text320()
        {
            return cache[320] ?? Load(320, 4983, 11);
        }

        public static string Text321()
        {
            return cache[321] ?? Load(321, 4994, 17);
        }

        public static string Text322()
        {
            return cache[322] ?? Load(322, 5011, 12);
        }

        public static string Text323()
        {
            return cache[323] ?? Load(323, 5023, 14);
        }

        public static string Text324()
        {
            return cache[324] ?? Load(324, 5037, 11);
        }

        public static string Text325()
        {
            return cache[325] ?? Load(325, 5048, 12);
        }

        public static string Text326()
        {
            return cache[326] ?? Load(326, 5060, 14);
        }

        public static string Text327()
        {
            return cache[327] ?? Load(327, 5074, 9);
        }

        public static string Text328()
        {
            return cache[328] ?? Load(328, 5083, 12);
        }

        public static string Text329()
        {
            return cache[329] ?? Load(329, 5095, 15);
        }

        public static string Text330()
        {
            return cache[330] ?? Load(330, 5110, 9);
        }

        public static string Text331()
        {
            return cache[331] ?? Load(331, 5119, 11);
        }

        /// <summary>
        /// Reads 14 bytes from 5130 to 5143, so Text333 starts at 5144.
        /// </summary>
        public static string Text332()
        {
            return cache[332] ?? Load(332, 5130, 14);
        }

        public static string Text333()
        {
            return cache[333] ?? Load(333, 5144, 12);
        }

        public static string Text334()
        {
            return cache[334] ?? Load(334, 5156, 16);
        }

        public static string Text335()
        {
            return cache[335] ?? Load(335, 5172, 12);
        }

        public static string Text336()
        {
            return cache[336] ?? Load(336, 5184, 14);
        }

        public static string Text337()
        {
            return cache[337] ?? Load(337, 5198, 17);
        }

        public static string Text338()
        {
            return cache[338] ?? Load(338, 5215, 15);
        }

        public static string Text339()
        {
            return cache[339] ?? Load(339, 5230, 17);
        }

        public static string Text340()
        {
            return cache[340] ?? Load(340, 5247, 18);
        }

        public static string Text341()
        {
            return cache[341] ?? Load(341, 5265, 19);
        }

        /// <summary>
        /// Reads 19 bytes from 5284 to 5302, immediately before the final entry.
        /// </summary>
        public static string Text342()
        {
            return cache[342] ?? Load(342, 5284, 19);
        }

        /// <summary>
        /// Highest slot and last slice: 19 bytes from 5303 to 5321. This one call sets both minimum
        /// sizes, with pool needing 5303 + 19 = 5322 bytes and cache needing 344 slots. A new entry
        /// added after it would start at offset 5322 and need both arrays to grow.
        /// </summary>
        public static string Text343()
        {
            return cache[343] ?? Load(343, 5303, 19);
        }
    }
}
