/*
 * Defines a flag enum and a two-option enum.
 */
namespace Rebex.Exchange
{
	using Rebex;
	using Rebex.Net;
	using Rebex.Mail;
	using System;
	[Flags]
	internal enum EwsFlagValue
	{
		None = 0,
		Value1 = 1,
		Value2 = 2,
		/// <summary>
		/// Value3 equals Value1 | Value2.
		/// </summary>
		Value3 = 3,
		Value4 = 4,
		Value5 = 5,
		Value6 = 6
	}
	internal enum EwsChoice
	{
		First,
		Second
	}
}
