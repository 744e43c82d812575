/*
 * Exposes a read-only Variant plus a settable IsForced flag.
 */
namespace idwzl
{
	internal interface IVariantOwner
	{
		TerminalVariant Variant { get; }

		bool IsForced { get; set; }
	}
}
