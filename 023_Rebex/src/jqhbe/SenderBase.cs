/*
 * Abstract base that forwards owner and settings to npwny, leaving CreateResult to subclasses.
 */
using jqhbe.npwnz.ckril;
using jqhbe.opxby;

namespace jqhbe
{
	internal abstract class SenderBase : npwny
	{
		public abstract feknh CreateResult();

		public SenderBase(cypif owner, qqkbf settings)
			: base(owner, settings)
		{
		}
	}
}
