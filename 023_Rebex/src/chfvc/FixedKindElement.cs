/*
 * Base element whose ekcpn result is always the constant kind each subclass declares through
 * FixedKind.
 */
namespace chfvc
{
	internal abstract class FixedKindElement : mdcxa
	{
		public abstract xuhlu FixedKind { get; }

		public FixedKindElement(ulapy owner, zompr context)
			: base(owner, context)
		{
		}

		public override xuhlu ekcpn()
		{
			return FixedKind;
		}
	}
}
