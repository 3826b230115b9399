/*
 * Turns slices of one shared UTF-8 byte buffer into strings on demand and keeps each result for
 * reuse. Each numbered accessor reads its own slot in the cache array. Only when that slot is
 * still null does it call Decode with a fixed slot number, byte offset and byte length, and Decode
 * converts the slice, stores it in the slot and returns it. The slices are packed end to end: each
 * offset equals the previous offset plus the previous length, running from 0 up to 3996. Both
 * static arrays must be assigned before the first accessor runs, with cache holding at least 345
 * slots and data at least 3996 bytes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Opcina {
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal sealed partial class StringTable {
    /// <summary>
    /// Holds the packed UTF-8 bytes for every string in the table, and nothing here assigns it, so
    /// it must be set before any accessor misses the cache. Its length must be at least 3996, the
    /// end of the last slice (3992 + 4). With a shorter array, Decode throws
    /// ArgumentOutOfRangeException for slices past its end, while slices wholly inside it still
    /// work. Bytes changed after a slot is filled do not change the string already stored there.
    /// </summary>
    internal static byte[] data;
    /// <summary>
    /// One slot per accessor, indexed by the number in the accessor's name, 0 through 344, so it
    /// needs at least 345 elements. A null slot means the string has not been decoded yet. Any
    /// non-null value is returned as is, so writing a string into a slot overrides the bytes for
    /// that index. Assigning a fresh array discards every stored string, and the next calls decode
    /// again. It must be non-null before the first call, because each accessor reads it before
    /// anything else.
    /// </summary>
    internal static string[] cache;
    /// <summary>
    /// Converts length bytes starting at offset into a string with UTF-8 and stores it in
    /// cache[index], so the next call for the same index skips the conversion. Length counts bytes,
    /// not characters: a slice holding multi-byte characters yields a string shorter than its
    /// length. Decode does not check that index matches the slice; each accessor passes its own
    /// number both for the slot it reads and for the slot written here.
    /// </summary>
    private static string Decode(Int32 index, Int32 offset, Int32 length) {
      // GetString throws ArgumentNullException when data is null. It throws
      // ArgumentOutOfRangeException when offset or length is negative or when offset + length
      // passes data.Length. Bytes that do not form valid UTF-8, such as a slice boundary that cuts
      // a multi-byte character in two, come back as the replacement character U+FFFD rather than
      // raising an error.
      String str = System.Text.Encoding.UTF8.GetString(data, offset, length);
      // The store happens before returning, so even a zero-length slice leaves a non-null empty
      // string in the slot and is not decoded twice. Nothing synchronizes this store: two threads
      // that miss the same slot together each decode the same bytes, and one of the equal results
      // ends up stored.
      cache[index] = str;
      // Returns the instance just stored, so the first caller and later cache hits on that slot
      // share one object, apart from the concurrent case above.
      return str;
    }

    /// <summary>
    /// Slot 0 reads one byte at offset 0, the first slice in data. On the first call cache[0] is
    /// null, so the ?? operator falls through to Decode(0, 0, 1). Later calls find the stored
    /// string and return it without touching data. A single byte decodes to one character in the
    /// range 0x00 to 0x7F, or to U+FFFD if its value is 0x80 or higher.
    /// </summary>
    public static string String0() { return cache[0] ?? Decode(0, 0, 1); }
    /// <summary>
    /// Starts at offset 1, right where slot 0 ends (0 + 1), and covers bytes 1 through 24. Its end,
    /// 1 + 24 = 25, is where slot 2 begins. Changing this length would require shifting the offset
    /// of every later accessor by the same amount to keep the slices contiguous.
    /// </summary>
    public static string String1() { return cache[1] ?? Decode(1, 1, 24); }
    /// <summary>
    /// The slot number appears twice, in cache[2] and as Decode's first argument. If the two
    /// differed, this accessor would read one slot and fill another, decoding again on every call
    /// and possibly overwriting the string that another accessor returns.
    /// </summary>
    public static string String2() { return cache[2] ?? Decode(2, 25, 8); }
    public static string String3() { return cache[3] ?? Decode(3, 33, 18); }
    public static string String4() { return cache[4] ?? Decode(4, 51, 22); }
    public static string String5() { return cache[5] ?? Decode(5, 73, 6); }
    public static string String6() { return cache[6] ?? Decode(6, 79, 5); }
    public static string String7() { return cache[7] ?? Decode(7, 84, 3); }
    public static string String8() { return cache[8] ?? Decode(8, 87, 8); }
    public static string String9() { return cache[9] ?? Decode(9, 95, 9); }
    public static string String10() { return cache[10] ?? Decode(10, 104, 10); }
    public static string String11() { return cache[11] ?? Decode(11, 114, 1); }
    public static string String12() { return cache[12] ?? Decode(12, 115, 8); }
    public static string String13() { return cache[13] ?? Decode(13, 123, 1); }
    public static string String14() { return cache[14] ?? Decode(14, 124, 5); }
    public static string String15() { return cache[15] ?? Decode(15, 129, 6); }
    /// <summary>
    /// Covers 31 bytes, offsets 135 through 165, and the next slice begins at 135 + 31 = 166.
    /// Because the length is a byte count, the returned string has 31 characters only if every byte
    /// is below 0x80; each multi-byte character lowers that count.
    /// </summary>
    public static string String16() { return cache[16] ?? Decode(16, 135, 31); }
    public static string String17() { return cache[17] ?? Decode(17, 166, 24); }
    public static string String18() { return cache[18] ?? Decode(18, 190, 20); }
    public static string String19() { return cache[19] ?? Decode(19, 210, 5); }
    public static string String20() { return cache[20] ?? Decode(20, 215, 8); }
    public static string String21() { return cache[21] ?? Decode(21, 223, 14); }
    public static string String22() { return cache[22] ?? Decode(22, 237, 6); }
    public static string String23() { return cache[23] ?? Decode(23, 243, 1); }
    public static string String24() { return cache[24] ?? Decode(24, 244, 6); }
    public static string String25() { return cache[25] ?? Decode(25, 250, 1); }
    public static string String26() { return cache[26] ?? Decode(26, 251, 1); }
    public static string String27() { return cache[27] ?? Decode(27, 252, 2); }
    public static string String28() { return cache[28] ?? Decode(28, 254, 2); }
    public static string String29() { return cache[29] ?? Decode(29, 256, 7); }
    public static string String30() { return cache[30] ?? Decode(30, 263, 6); }
    public static string String31() { return cache[31] ?? Decode(31, 269, 10); }
    public static string String32() { return cache[32] ?? Decode(32, 279, 7); }
    public static string String33() { return cache[33] ?? Decode(33, 286, 2); }
    public static string String34() { return cache[34] ?? Decode(34, 288, 1); }
    public static string String35() { return cache[35] ?? Decode(35, 289, 3); }
    public static string String36() { return cache[36] ?? Decode(36, 292, 32); }
    public static string String37() { return cache[37] ?? Decode(37, 324, 5); }
    public static string String38() { return cache[38] ?? Decode(38, 329, 4); }
    public static string String39() { return cache[39] ?? Decode(39, 333, 24); }
    /// <summary>
    /// A 42-byte slice from 357 to 398, ending at 399 where slot 41 starts. After the first call
    /// these 42 bytes are never read again for this slot, so the decoding cost is paid once per
    /// slot rather than once per call.
    /// </summary>
    public static string String40() { return cache[40] ?? Decode(40, 357, 42); }
    public static string String41() { return cache[41] ?? Decode(41, 399, 11); }
    public static string String42() { return cache[42] ?? Decode(42, 410, 5); }
    public static string String43() { return cache[43] ?? Decode(43, 415, 10); }
    public static string String44() { return cache[44] ?? Decode(44, 425, 7); }
    public static string String45() { return cache[45] ?? Decode(45, 432, 7); }
    public static string String46() { return cache[46] ?? Decode(46, 439, 18); }
    public static string String47() { return cache[47] ?? Decode(47, 457, 7); }
    public static string String48() { return cache[48] ?? Decode(48, 464, 8); }
    public static string String49() { return cache[49] ?? Decode(49, 472, 7); }
    public static string String50() { return cache[50] ?? Decode(50, 479, 12); }
    public static string String51() { return cache[51] ?? Decode(51, 491, 8); }
    public static string String52() { return cache[52] ?? Decode(52, 499, 11); }
    public static string String53() { return cache[53] ?? Decode(53, 510, 11); }
    public static string String54() { return cache[54] ?? Decode(54, 521, 11); }
    public static string String55() { return cache[55] ?? Decode(55, 532, 13); }
    public static string String56() { return cache[56] ?? Decode(56, 545, 5); }
    /// <summary>
    /// At 63 bytes, from 550 to 612, this is one of the longer slices. Since 550 + 63 = 613 is
    /// exactly the offset slot 58 uses, no byte of data sits between them or belongs to both.
    /// </summary>
    public static string String57() { return cache[57] ?? Decode(57, 550, 63); }
    public static string String58() { return cache[58] ?? Decode(58, 613, 46); }
    public static string String59() { return cache[59] ?? Decode(59, 659, 3); }
    public static string String60() { return cache[60] ?? Decode(60, 662, 4); }
    public static string String61() { return cache[61] ?? Decode(61, 666, 3); }
    public static string String62() { return cache[62] ?? Decode(62, 669, 5); }
    public static string String63() { return cache[63] ?? Decode(63, 674, 3); }
    public static string String64() { return cache[64] ?? Decode(64, 677, 37); }
    public static string String65() { return cache[65] ?? Decode(65, 714, 17); }
    public static string String66() { return cache[66] ?? Decode(66, 731, 15); }
    public static string String67() { return cache[67] ?? Decode(67, 746, 37); }
    public static string String68() { return cache[68] ?? Decode(68, 783, 24); }
    public static string String69() { return cache[69] ?? Decode(69, 807, 4); }
    public static string String70() { return cache[70] ?? Decode(70, 811, 5); }
    public static string String71() { return cache[71] ?? Decode(71, 816, 5); }
    public static string String72() { return cache[72] ?? Decode(72, 821, 5); }
    public static string String73() { return cache[73] ?? Decode(73, 826, 4); }
    public static string String74() { return cache[74] ?? Decode(74, 830, 3); }
    public static string String75() { return cache[75] ?? Decode(75, 833, 5); }
    public static string String76() { return cache[76] ?? Decode(76, 838, 5); }
    public static string String77() { return cache[77] ?? Decode(77, 843, 6); }
    public static string String78() { return cache[78] ?? Decode(78, 849, 3); }
    public static string String79() { return cache[79] ?? Decode(79, 852, 3); }
    public static string String80() { return cache[80] ?? Decode(80, 855, 5); }
    public static string String81() { return cache[81] ?? Decode(81, 860, 4); }
    public static string String82() { return cache[82] ?? Decode(82, 864, 6); }
    public static string String83() { return cache[83] ?? Decode(83, 870, 5); }
    /// <summary>
    /// One byte at offset 875, between slot 83 (870 + 5 = 875) and slot 85 at 876. A one-byte slice
    /// that is not plain ASCII still returns a non-null string, U+FFFD, and that string is cached
    /// like any other.
    /// </summary>
    public static string String84() { return cache[84] ?? Decode(84, 875, 1); }
    public static string String85() { return cache[85] ?? Decode(85, 876, 8); }
    public static string String86() { return cache[86] ?? Decode(86, 884, 4); }
    public static string String87() { return cache[87] ?? Decode(87, 888, 6); }
    public static string String88() { return cache[88] ?? Decode(88, 894, 13); }
    public static string String89() { return cache[89] ?? Decode(89, 907, 6); }
    public static string String90() { return cache[90] ?? Decode(90, 913, 10); }
    public static string String91() { return cache[91] ?? Decode(91, 923, 6); }
    public static string String92() { return cache[92] ?? Decode(92, 929, 13); }
    public static string String93() { return cache[93] ?? Decode(93, 942, 7); }
    public static string String94() { return cache[94] ?? Decode(94, 949, 9); }
    public static string String95() { return cache[95] ?? Decode(95, 958, 5); }
    public static string String96() { return cache[96] ?? Decode(96, 963, 10); }
    public static string String97() { return cache[97] ?? Decode(97, 973, 6); }
    public static string String98() { return cache[98] ?? Decode(98, 979, 10); }
    /// <summary>
    /// Reads bytes 989 to 992. Accessors are independent of one another: calling this one neither
    /// decodes nor needs any other slot, so the bytes of an accessor that is never called are never
    /// decoded.
    /// </summary>
    public static string String99() { return cache[99] ?? Decode(99, 989, 4); }
    public static string String100() { return cache[100] ?? Decode(100, 993, 5); }
    public static string String101() { return cache[101] ?? Decode(101, 998, 6); }
    public static string String102() { return cache[102] ?? Decode(102, 1004, 7); }
    public static string String103() { return cache[103] ?? Decode(103, 1011, 5); }
    public static string String104() { return cache[104] ?? Decode(104, 1016, 3); }
    public static string String105() { return cache[105] ?? Decode(105, 1019, 7); }
    public static string String106() { return cache[106] ?? Decode(106, 1026, 6); }
    public static string String107() { return cache[107] ?? Decode(107, 1032, 15); }
    public static string String108() { return cache[108] ?? Decode(108, 1047, 11); }
    public static string String109() { return cache[109] ?? Decode(109, 1058, 18); }
    public static string String110() { return cache[110] ?? Decode(110, 1076, 10); }
    public static string String111() { return cache[111] ?? Decode(111, 1086, 12); }
    public static string String112() { return cache[112] ?? Decode(112, 1098, 7); }
    public static string String113() { return cache[113] ?? Decode(113, 1105, 6); }
    public static string String114() { return cache[114] ?? Decode(114, 1111, 24); }
    public static string String115() { return cache[115] ?? Decode(115, 1135, 6); }
    public static string String116() { return cache[116] ?? Decode(116, 1141, 6); }
    public static string String117() { return cache[117] ?? Decode(117, 1147, 27); }
    public static string String118() { return cache[118] ?? Decode(118, 1174, 4); }
    public static string String119() { return cache[119] ?? Decode(119, 1178, 6); }
    public static string String120() { return cache[120] ?? Decode(120, 1184, 16); }
    public static string String121() { return cache[121] ?? Decode(121, 1200, 6); }
    public static string String122() { return cache[122] ?? Decode(122, 1206, 9); }
    public static string String123() { return cache[123] ?? Decode(123, 1215, 7); }
    public static string String124() { return cache[124] ?? Decode(124, 1222, 13); }
    public static string String125() { return cache[125] ?? Decode(125, 1235, 14); }
    public static string String126() { return cache[126] ?? Decode(126, 1249, 4); }
    public static string String127() { return cache[127] ?? Decode(127, 1253, 6); }
    public static string String128() { return cache[128] ?? Decode(128, 1259, 4); }
    public static string String129() { return cache[129] ?? Decode(129, 1263, 6); }
    public static string String130() { return cache[130] ?? Decode(130, 1269, 6); }
    public static string String131() { return cache[131] ?? Decode(131, 1275, 9); }
    public static string String132() { return cache[132] ?? Decode(132, 1284, 6); }
    public static string String133() { return cache[133] ?? Decode(133, 1290, 29); }
    public static string String134() { return cache[134] ?? Decode(134, 1319, 9); }
    public static string String135() { return cache[135] ?? Decode(135, 1328, 7); }
    public static string String136() { return cache[136] ?? Decode(136, 1335, 10); }
    public static string String137() { return cache[137] ?? Decode(137, 1345, 9); }
    public static string String138() { return cache[138] ?? Decode(138, 1354, 7); }
    public static string String139() { return cache[139] ?? Decode(139, 1361, 9); }
    public static string String140() { return cache[140] ?? Decode(140, 1370, 7); }
    public static string String141() { return cache[141] ?? Decode(141, 1377, 8); }
    public static string String142() { return cache[142] ?? Decode(142, 1385, 7); }
    public static string String143() { return cache[143] ?? Decode(143, 1392, 9); }
    public static string String144() { return cache[144] ?? Decode(144, 1401, 3); }
    public static string String145() { return cache[145] ?? Decode(145, 1404, 6); }
    public static string String146() { return cache[146] ?? Decode(146, 1410, 1); }
    /// <summary>
    /// Reads 59 bytes from 1411 to 1469. Slots 148 and 149 then take two bytes each, at 1470 and
    /// 1472, which brings the running offset to 1474.
    /// </summary>
    public static string String147() { return cache[147] ?? Decode(147, 1411, 59); }
    public static string String148() { return cache[148] ?? Decode(148, 1470, 2); }
    public static string String149() { return cache[149] ?? Decode(149, 1472, 2); }
    /// <summary>
    /// Length 0 at offset 1474. GetString accepts a zero count at any offset up to data.Length and
    /// returns an empty string. That result is non-null, so the slot is filled after the first call
    /// and ?? stops calling Decode from then on.
    /// </summary>
    public static string String150() { return cache[150] ?? Decode(150, 1474, 0); }
    /// <summary>
    /// Shares its starting offset 1474 with slot 150, because the zero-length slice before it takes
    /// no bytes. The two slots still hold separate entries, and this one covers 1474 to 1480.
    /// </summary>
    public static string String151() { return cache[151] ?? Decode(151, 1474, 7); }
    public static string String152() { return cache[152] ?? Decode(152, 1481, 5); }
    public static string String153() { return cache[153] ?? Decode(153, 1486, 5); }
    public static string String154() { return cache[154] ?? Decode(154, 1491, 5); }
    public static string String155() { return cache[155] ?? Decode(155, 1496, 6); }
    public static string String156() { return cache[156] ?? Decode(156, 1502, 8); }
    public static string String157() { return cache[157] ?? Decode(157, 1510, 54); }
    public static string String158() { return cache[158] ?? Decode(158, 1564, 1); }
    public static string String159() { return cache[159] ?? Decode(159, 1565, 2); }
    public static string String160() { return cache[160] ?? Decode(160, 1567, 8); }
    public static string String161() { return cache[161] ?? Decode(161, 1575, 1); }
    public static string String162() { return cache[162] ?? Decode(162, 1576, 3); }
    public static string String163() { return cache[163] ?? Decode(163, 1579, 3); }
    public static string String164() { return cache[164] ?? Decode(164, 1582, 3); }
    public static string String165() { return cache[165] ?? Decode(165, 1585, 5); }
    public static string String166() { return cache[166] ?? Decode(166, 1590, 4); }
    public static string String167() { return cache[167] ?? Decode(167, 1594, 5); }
    public static string String168() { return cache[168] ?? Decode(168, 1599, 6); }
    public static string String169() { return cache[169] ?? Decode(169, 1605, 24); }
    public static string String170() { return cache[170] ?? Decode(170, 1629, 9); }
    /// <summary>
    /// 55 bytes from 1638 through 1692, followed by slot 172 at 1638 + 55 = 1693.
    /// </summary>
    public static string String171() { return cache[171] ?? Decode(171, 1638, 55); }
    public static string String172() { return cache[172] ?? Decode(172, 1693, 3); }
    public static string String173() { return cache[173] ?? Decode(173, 1696, 6); }
    public static string String174() { return cache[174] ?? Decode(174, 1702, 4); }
    public static string String175() { return cache[175] ?? Decode(175, 1706, 25); }
    public static string String176() { return cache[176] ?? Decode(176, 1731, 13); }
    public static string String177() { return cache[177] ?? Decode(177, 1744, 51); }
    public static string String178() { return cache[178] ?? Decode(178, 1795, 6); }
    public static string String179() { return cache[179] ?? Decode(179, 1801, 10); }
    public static string String180() { return cache[180] ?? Decode(180, 1811, 9); }
    public static string String181() { return cache[181] ?? Decode(181, 1820, 4); }
    public static string String182() { return cache[182] ?? Decode(182, 1824, 4); }
    public static string String183() { return cache[183] ?? Decode(183, 1828, 9); }
    public static string String184() { return cache[184] ?? Decode(184, 1837, 6); }
    /// <summary>
    /// 47 bytes from 1843 through 1889. Once the slot is filled, later calls return the stored
    /// object itself rather than a new string built from data.
    /// </summary>
    public static string String185() { return cache[185] ?? Decode(185, 1843, 47); }
    public static string String186() { return cache[186] ?? Decode(186, 1890, 6); }
    public static string String187() { return cache[187] ?? Decode(187, 1896, 10); }
    public static string String188() { return cache[188] ?? Decode(188, 1906, 8); }
    public static string String189() { return cache[189] ?? Decode(189, 1914, 6); }
    public static string String190() { return cache[190] ?? Decode(190, 1920, 8); }
    public static string String191() { return cache[191] ?? Decode(191, 1928, 10); }
    public static string String192() { return cache[192] ?? Decode(192, 1938, 3); }
    public static string String193() { return cache[193] ?? Decode(193, 1941, 1); }
    public static string String194() { return cache[194] ?? Decode(194, 1942, 5); }
    public static string String195() { return cache[195] ?? Decode(195, 1947, 8); }
    public static string String196() { return cache[196] ?? Decode(196, 1955, 9); }
    public static string String197() { return cache[197] ?? Decode(197, 1964, 28); }
    public static string String198() { return cache[198] ?? Decode(198, 1992, 8); }
    public static string String199() { return cache[199] ?? Decode(199, 2000, 9); }
    public static string String200() { return cache[200] ?? Decode(200, 2009, 6); }
    public static string String201() { return cache[201] ?? Decode(201, 2015, 6); }
    public static string String202() { return cache[202] ?? Decode(202, 2021, 6); }
    public static string String203() { return cache[203] ?? Decode(203, 2027, 7); }
    public static string String204() { return cache[204] ?? Decode(204, 2034, 7); }
    /// <summary>
    /// Reads 62 bytes starting at 2041, and 2041 + 62 = 2103 is the offset of slot 206. If data
    /// were shorter than 2103 bytes, GetString would throw ArgumentOutOfRangeException before the
    /// store in Decode. cache[205] would then stay null, so the next call would try again.
    /// </summary>
    public static string String205() { return cache[205] ?? Decode(205, 2041, 62); }
    public static string String206() { return cache[206] ?? Decode(206, 2103, 6); }
    public static string String207() { return cache[207] ?? Decode(207, 2109, 17); }
    public static string String208() { return cache[208] ?? Decode(208, 2126, 19); }
    public static string String209() { return cache[209] ?? Decode(209, 2145, 26); }
    public static string String210() { return cache[210] ?? Decode(210, 2171, 30); }
    public static string String211() { return cache[211] ?? Decode(211, 2201, 37); }
    public static string String212() { return cache[212] ?? Decode(212, 2238, 22); }
    public static string String213() { return cache[213] ?? Decode(213, 2260, 19); }
    public static string String214() { return cache[214] ?? Decode(214, 2279, 9); }
    public static string String215() { return cache[215] ?? Decode(215, 2288, 7); }
    public static string String216() { return cache[216] ?? Decode(216, 2295, 5); }
    public static string String217() { return cache[217] ?? Decode(217, 2300, 8); }
    public static string String218() { return cache[218] ?? Decode(218, 2308, 10); }
    public static string String219() { return cache[219] ?? Decode(219, 2318, 10); }
    public static string String220() { return cache[220] ?? Decode(220, 2328, 24); }
    /// <summary>
    /// Slots 221 and 222 each take a single byte, at 2352 and 2353, and slot 223 follows at 2354.
    /// Decoding one of them never reads the other's byte, so each holds at most one character.
    /// </summary>
    public static string String221() { return cache[221] ?? Decode(221, 2352, 1); }
    public static string String222() { return cache[222] ?? Decode(222, 2353, 1); }
    public static string String223() { return cache[223] ?? Decode(223, 2354, 7); }
    public static string String224() { return cache[224] ?? Decode(224, 2361, 16); }
    public static string String225() { return cache[225] ?? Decode(225, 2377, 13); }
    public static string String226() { return cache[226] ?? Decode(226, 2390, 10); }
    public static string String227() { return cache[227] ?? Decode(227, 2400, 16); }
    public static string String228() { return cache[228] ?? Decode(228, 2416, 15); }
    public static string String229() { return cache[229] ?? Decode(229, 2431, 17); }
    public static string String230() { return cache[230] ?? Decode(230, 2448, 16); }
    public static string String231() { return cache[231] ?? Decode(231, 2464, 17); }
    public static string String232() { return cache[232] ?? Decode(232, 2481, 15); }
    /// <summary>
    /// 39 bytes at 2496. With slots 234 and 235 (14 and 25 bytes), the running offset reaches 2496
    /// + 39 + 14 + 25 = 2574, the offset of slot 236.
    /// </summary>
    public static string String233() { return cache[233] ?? Decode(233, 2496, 39); }
    public static string String234() { return cache[234] ?? Decode(234, 2535, 14); }
    public static string String235() { return cache[235] ?? Decode(235, 2549, 25); }
    public static string String236() { return cache[236] ?? Decode(236, 2574, 13); }
    public static string String237() { return cache[237] ?? Decode(237, 2587, 4); }
    public static string String238() { return cache[238] ?? Decode(238, 2591, 3); }
    public static string String239() { return cache[239] ?? Decode(239, 2594, 8); }
    public static string String240() { return cache[240] ?? Decode(240, 2602, 9); }
    public static string String241() { return cache[241] ?? Decode(241, 2611, 10); }
    public static string String242() { return cache[242] ?? Decode(242, 2621, 29); }
    public static string String243() { return cache[243] ?? Decode(243, 2650, 21); }
    public static string String244() { return cache[244] ?? Decode(244, 2671, 20); }
    public static string String245() { return cache[245] ?? Decode(245, 2691, 26); }
    public static string String246() { return cache[246] ?? Decode(246, 2717, 24); }
    public static string String247() { return cache[247] ?? Decode(247, 2741, 16); }
    public static string String248() { return cache[248] ?? Decode(248, 2757, 31); }
    public static string String249() { return cache[249] ?? Decode(249, 2788, 5); }
    public static string String250() { return cache[250] ?? Decode(250, 2793, 14); }
    public static string String251() { return cache[251] ?? Decode(251, 2807, 4); }
    public static string String252() { return cache[252] ?? Decode(252, 2811, 6); }
    public static string String253() { return cache[253] ?? Decode(253, 2817, 25); }
    public static string String254() { return cache[254] ?? Decode(254, 2842, 11); }
    public static string String255() { return cache[255] ?? Decode(255, 2853, 6); }
    public static string String256() { return cache[256] ?? Decode(256, 2859, 7); }
    public static string String257() { return cache[257] ?? Decode(257, 2866, 7); }
    public static string String258() { return cache[258] ?? Decode(258, 2873, 6); }
    public static string String259() { return cache[259] ?? Decode(259, 2879, 11); }
    public static string String260() { return cache[260] ?? Decode(260, 2890, 8); }
    public static string String261() { return cache[261] ?? Decode(261, 2898, 3); }
    public static string String262() { return cache[262] ?? Decode(262, 2901, 2); }
    public static string String263() { return cache[263] ?? Decode(263, 2903, 7); }
    public static string String264() { return cache[264] ?? Decode(264, 2910, 40); }
    public static string String265() { return cache[265] ?? Decode(265, 2950, 12); }
    /// <summary>
    /// The 64-byte span runs from 2962 to 3025, so slot 267 starts at 2962 + 64 = 3026. Inserting a
    /// new string before this point would mean raising this offset and every one after it.
    /// Appending after slot 344 leaves all existing offsets unchanged.
    /// </summary>
    public static string String266() { return cache[266] ?? Decode(266, 2962, 64); }
    public static string String267() { return cache[267] ?? Decode(267, 3026, 11); }
    public static string String268() { return cache[268] ?? Decode(268, 3037, 39); }
    public static string String269() { return cache[269] ?? Decode(269, 3076, 10); }
    public static string String270() { return cache[270] ?? Decode(270, 3086, 15); }
    public static string String271() { return cache[271] ?? Decode(271, 3101, 3); }
    public static string String272() { return cache[272] ?? Decode(272, 3104, 46); }
    public static string String273() { return cache[273] ?? Decode(273, 3150, 8); }
    public static string String274() { return cache[274] ?? Decode(274, 3158, 13); }
    public static string String275() { return cache[275] ?? Decode(275, 3171, 4); }
    public static string String276() { return cache[276] ?? Decode(276, 3175, 8); }
    public static string String277() { return cache[277] ?? Decode(277, 3183, 6); }
    public static string String278() { return cache[278] ?? Decode(278, 3189, 6); }
    public static string String279() { return cache[279] ?? Decode(279, 3195, 4); }
    public static string String280() { return cache[280] ?? Decode(280, 3199, 2); }
    public static string String281() { return cache[281] ?? Decode(281, 3201, 4); }
    public static string String282() { return cache[282] ?? Decode(282, 3205, 33); }
    public static string String283() { return cache[283] ?? Decode(283, 3238, 25); }
    public static string String284() { return cache[284] ?? Decode(284, 3263, 13); }
    public static string String285() { return cache[285] ?? Decode(285, 3276, 46); }
    public static string String286() { return cache[286] ?? Decode(286, 3322, 3); }
    public static string String287() { return cache[287] ?? Decode(287, 3325, 3); }
    public static string String288() { return cache[288] ?? Decode(288, 3328, 9); }
    public static string String289() { return cache[289] ?? Decode(289, 3337, 4); }
    public static string String290() { return cache[290] ?? Decode(290, 3341, 1); }
    public static string String291() { return cache[291] ?? Decode(291, 3342, 25); }
    public static string String292() { return cache[292] ?? Decode(292, 3367, 2); }
    public static string String293() { return cache[293] ?? Decode(293, 3369, 4); }
    public static string String294() { return cache[294] ?? Decode(294, 3373, 8); }
    public static string String295() { return cache[295] ?? Decode(295, 3381, 6); }
    public static string String296() { return cache[296] ?? Decode(296, 3387, 4); }
    public static string String297() { return cache[297] ?? Decode(297, 3391, 10); }
    public static string String298() { return cache[298] ?? Decode(298, 3401, 4); }
    public static string String299() { return cache[299] ?? Decode(299, 3405, 9); }
    public static string String300() { return cache[300] ?? Decode(300, 3414, 4); }
    public static string String301() { return cache[301] ?? Decode(301, 3418, 2); }
    public static string String302() { return cache[302] ?? Decode(302, 3420, 4); }
    public static string String303() { return cache[303] ?? Decode(303, 3424, 8); }
    public static string String304() { return cache[304] ?? Decode(304, 3432, 6); }
    public static string String305() { return cache[305] ?? Decode(305, 3438, 4); }
    public static string String306() { return cache[306] ?? Decode(306, 3442, 10); }
    public static string String307() { return cache[307] ?? Decode(307, 3452, 3); }
    public static string String308() { return cache[308] ?? Decode(308, 3455, 11); }
    public static string String309() { return cache[309] ?? Decode(309, 3466, 10); }
    /// <summary>
    /// The longest slice in the table, 76 bytes from 3476 to 3551; slot 311 begins at 3476 + 76 =
    /// 3552. Its length is still a plain byte count, and the same GetString rules apply as for the
    /// one-byte slots.
    /// </summary>
    public static string String310() { return cache[310] ?? Decode(310, 3476, 76); }
    public static string String311() { return cache[311] ?? Decode(311, 3552, 3); }
    public static string String312() { return cache[312] ?? Decode(312, 3555, 3); }
    public static string String313() { return cache[313] ?? Decode(313, 3558, 3); }
    public static string String314() { return cache[314] ?? Decode(314, 3561, 2); }
    public static string String315() { return cache[315] ?? Decode(315, 3563, 2); }
    public static string String316() { return cache[316] ?? Decode(316, 3565, 5); }
    public static string String317() { return cache[317] ?? Decode(317, 3570, 7); }
    public static string String318() { return cache[318] ?? Decode(318, 3577, 14); }
    public static string String319() { return cache[319] ?? Decode(319, 3591, 7); }
    public static string String320() { return cache[320] ?? Decode(320, 3598, 18); }
    public static string String321() { return cache[321] ?? Decode(321, 3616, 6); }
    public static string String322() { return cache[322] ?? Decode(322, 3622, 5); }
    public static string String323() { return cache[323] ?? Decode(323, 3627, 17); }
    public static string String324() { return cache[324] ?? Decode(324, 3644, 15); }
    public static string String325() { return cache[325] ?? Decode(325, 3659, 31); }
    public static string String326() { return cache[326] ?? Decode(326, 3690, 17); }
    public static string String327() { return cache[327] ?? Decode(327, 3707, 17); }
    public static string String328() { return cache[328] ?? Decode(328, 3724, 18); }
    /// <summary>
    /// Slots 326 through 329 take 17, 17, 18 and 18 bytes, carrying the offset from 3690 through
    /// 3707, 3724 and 3742 to 3760, where slot 330 begins.
    /// </summary>
    public static string String329() { return cache[329] ?? Decode(329, 3742, 18); }
    public static string String330() { return cache[330] ?? Decode(330, 3760, 3); }
    public static string String331() { return cache[331] ?? Decode(331, 3763, 12); }
    public static string String332() { return cache[332] ?? Decode(332, 3775, 19); }
    public static string String333() { return cache[333] ?? Decode(333, 3794, 19); }
    public static string String334() { return cache[334] ?? Decode(334, 3813, 29); }
    public static string String335() { return cache[335] ?? Decode(335, 3842, 26); }
    public static string String336() { return cache[336] ?? Decode(336, 3868, 27); }
    public static string String337() { return cache[337] ?? Decode(337, 3895, 10); }
    public static string String338() { return cache[338] ?? Decode(338, 3905, 26); }
    public static string String339() { return cache[339] ?? Decode(339, 3931, 27); }
    public static string String340() { return cache[340] ?? Decode(340, 3958, 7); }
    public static string String341() { return cache[341] ?? Decode(341, 3965, 5); }
    public static string String342() { return cache[342] ?? Decode(342, 3970, 6); }
    public static string String343() { return cache[343] ?? Decode(343, 3976, 16); }
    /// <summary>
    /// The final slice is four bytes from 3992 to 3995. So data must hold at least 3992 + 4 = 3996
    /// bytes, and cache at least 345 slots, for every accessor to succeed. A new string would take
    /// slot 345 at offset 3996, which needs cache to have at least 346 slots and data to grow by
    /// the new string's byte count.
    /// </summary>
    public static string String344() { return cache[344] ?? Decode(344, 3992, 4); }
  }
}
