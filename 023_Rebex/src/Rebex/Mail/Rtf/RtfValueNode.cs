/*
 * Abstract base for nodes that yield a BJW value through GetValue.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfValueNode : OAW
	{
		public abstract BJW GetValue();

		public RtfValueNode(PJW owner, OKW context) : base(owner, context)
		{
		}
	}
}
