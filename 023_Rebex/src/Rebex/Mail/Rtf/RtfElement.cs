/*
 * Abstract base for RTF elements, each required to report which element follows it.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfElement : HAS
	{
		public abstract CAS GetFollowing();

		public RtfElement(ZAS source, HGS state)
			: base(source, state)
		{
		}
	}
}
