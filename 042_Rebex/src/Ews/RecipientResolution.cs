/*
 * Internal enum with None at 0, Resolve at 1 and ResolveWithContacts at 2.
 */
namespace Ews
{
	internal enum RecipientResolution
	{
		None,
		Resolve,
		ResolveWithContacts
	}
}
