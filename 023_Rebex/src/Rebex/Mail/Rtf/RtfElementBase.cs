/*
 * Abstract base for RTF elements whose value callers obtain through GetValue.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfElementBase : XLJ
	{
		public abstract ZLJ GetValue();

		public RtfElementBase(FLJ owner, XGJ state)
			: base(owner, state)
		{
		}

	}
}
