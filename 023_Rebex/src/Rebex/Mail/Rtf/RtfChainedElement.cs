/*
 * Element base where GetFollowing just returns the successor that each subclass supplies through
 * the abstract Next property.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfChainedElement : RtfElement
	{
		public abstract CAS Next
		{
			get;
		}

		public override CAS GetFollowing()
		{
			return Next;
		}

		public RtfChainedElement(ZAS source, HGS state)
			: base(source, state)
		{
		}
	}
}
