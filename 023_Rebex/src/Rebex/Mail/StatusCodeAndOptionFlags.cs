/*
 * Declares two internal enums: a set of numeric status codes with a negative catch-all value, and
 * a set of single-bit option flags that can be combined.
 */
using System;

namespace Rebex.Mail
{
	/// <summary>
	/// Each member's name spells its value in hexadecimal, and the high byte groups the codes:
	/// Code060A is 0x060A = 1546, in group 0x06.
	/// </summary>
	internal enum StatusCode
	{
		Code0001 = 1,
		Code0003 = 3,
		Code0100 = 256,
		Code0101 = 257,
		Code0102 = 258,
		Code0103 = 259,
		Code0104 = 260,
		Code0105 = 261,
		Code0106 = 262,
		Code0107 = 263,
		Code0108 = 264,
		Code0109 = 265,
		Code010A = 266,
		Code010B = 267,
		Code010C = 268,
		Code010D = 269,
		Code010E = 270,
		Code011B = 283,
		Code011C = 284,
		Code0139 = 313,
		Code0200 = 512,
		Code0201 = 513,
		Code0300 = 768,
		Code0301 = 769,
		Code0302 = 770,
		Code0303 = 771,
		Code0304 = 772,
		Code0400 = 1024,
		Code0401 = 1025,
		Code0402 = 1026,
		Code0403 = 1027,
		Code0404 = 1028,
		Code0405 = 1029,
		Code0406 = 1030,
		Code0407 = 1031,
		Code0408 = 1032,
		Code0409 = 1033,
		Code0500 = 1280,
		Code0501 = 1281,
		Code0502 = 1282,
		Code0503 = 1283,
		Code0504 = 1284,
		Code0505 = 1285,
		Code0506 = 1286,
		Code0601 = 1537,
		Code0602 = 1538,
		Code0603 = 1539,
		Code0604 = 1540,
		Code0606 = 1542,
		Code0607 = 1543,
		Code0608 = 1544,
		Code0609 = 1545,
		Code060A = 1546,
		Code060B = 1547,
		Code060C = 1548,
		Code060D = 1549,
		Code060E = 1550,
		Code060F = 1551,
		Code0610 = 1552,
		Code0612 = 1554,
		Code0613 = 1555,
		Code0614 = 1556,
		Code0615 = 1557,
		/// <summary>
		/// This value is negative, so it cannot collide with any listed code, because all of those
		/// are positive.
		/// </summary>
		Unknown = -1
	}

	/// <summary>
	/// Every member is a distinct bit, so values combine with OR: Flag01 | Flag04 is 5, and 0 means
	/// no flag is set.
	/// </summary>
	[Flags]
	internal enum OptionFlags
	{
		Flag01 = 1,
		Flag02 = 2,
		Flag04 = 4,
		Flag08 = 8,
		Flag10 = 16,
		Flag20 = 32
	}
}
