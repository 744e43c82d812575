/*
 * Value nodes that answer GetValue by returning the Value property that subclasses supply.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfFixedValueNode : RtfValueNode
	{
		public abstract BJW Value
		{
			get;
		}

		public RtfFixedValueNode(PJW owner, OKW context) : base(owner, context)
		{
		}

		public override BJW GetValue()
		{
			return Value;
		}
	}
}
