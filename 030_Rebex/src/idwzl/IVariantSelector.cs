/*
 * Exposes a read-only Variant plus a settable IsSelected flag.
 */
namespace idwzl
{
	internal interface IVariantSelector
	{
		TerminalVariant Variant { get; }

		bool IsSelected { get; set; }
	}
}
