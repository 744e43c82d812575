/*
 * Internal enum choosing among All, To, Cc and Bcc; default(AddressSelector) is All.
 */
namespace Ews
{
	internal enum AddressSelector
	{
		All,
		To,
		Cc,
		Bcc
	}
}
