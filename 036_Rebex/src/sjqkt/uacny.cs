using System;

namespace sjqkt
{
	/// <summary>
	/// Specifies Unix file/directory attributes. These attributes are stored part of <see cref="P:sjqkt.llaza.qxaxw"/> field.
	/// </summary>
	[Flags]
	internal enum uacny : int
	{
		/// <summary>
		/// Single-bit flags that can be combined.
		/// </summary>
		xxekh		= 0x1,

		ymjth		= 0x2,

		xoxrx		= 0x4,

		fuply		= 0x8
	}
}
