/*
 * Abstract element base whose qcxix override returns the Kind each subclass declares, fixing it
 * per type.
 */
using System.Runtime;
using vegdy;

namespace xeoqy
{
	internal abstract class FixedKindElement : vgscy
	{
		public abstract ocqob Kind { get; }

		public FixedKindElement(sqyez owner, eotmg context)
			: base(owner, context)
		{
		}

		public override ocqob qcxix()
		{
			return Kind;
		}
	}
}
