/*
 * Declares three public enums with fixed numbers: DiagnosticOption runs 1–19 with no zero member,
 * ThreadingOption 0–7, and EventOptions is a flags set on bits 0, 1, 4, 11 and 16 (1, 2, 16, 2048,
 * 65536).
 */
using System;
using System.Buffers;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Common
{
public enum DiagnosticOption
{
	Option1 = 1,
	Option2 = 2,
	Option3 = 3,
	Option4 = 4,
	Option5 = 5,
	Option6 = 6,
	Option7 = 7,
	Option8 = 8,
	Option9 = 9,
	Option10 = 10,
	Option11 = 11,
	Option12 = 12,
	Option13 = 13,
	Option14 = 14,
	Option15 = 15,
	Option16 = 16,
	Option17 = 17,
	Option18 = 18,
	Option19 = 19
}

public enum ThreadingOption
{
	Option0 = 0,
	Option1 = 1,
	Option2 = 2,
	Option3 = 3,
	Option4 = 4,
	Option5 = 5,
	Option6 = 6,
	Option7 = 7
}

[Flags]
public enum EventOptions
{
	Bit0 = 1 << 0,

	Bit1 = 1 << 1,

	Bit4 = 1 << 4,

	Bit11 = 1 << 11,

	Bit16 = 1 << 16
}
}
