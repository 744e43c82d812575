/*
 * Lets subclasses implement only the abstract Value property, which GetValue returns unchanged.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfValueElement : RtfElementBase
	{
		public abstract ZLJ Value { get; }

		public override ZLJ GetValue()
		{
			return Value;
		}

		public RtfValueElement(FLJ owner, XGJ state)
			: base(owner, state)
		{
		}
	}
}
