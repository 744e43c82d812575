/*
 * Two internal enums with fixed numeric values.
 */
namespace Rebex
{
	internal enum SecurityMode
	{
		None = 0, Secure = 1, NotSecure = 2,
		/// <summary>
		/// Value 3 equals Secure (1) OR NotSecure (2) bitwise.
		/// </summary>
		Any = 3
	}

	internal enum ProductId
	{
		MailKit = 0,
		MailMime = 1,
		MailSmtp = 2
	}
}
