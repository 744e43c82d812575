/*
 * Two-valued internal enum whose zero value, and so its default, is None.
 */
namespace Ews
{
	internal enum AttachmentInlining
	{
		None,
		All
	}
}
