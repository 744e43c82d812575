/*
 * Declares GetValue, which every concrete subclass must implement to return its THC value.
 */
namespace Rebex.Mail.Rtf
{
	/// <exclude/>
	internal abstract class RtfValueElement : DHC
	{
		public abstract THC GetValue();
		
		/// <exclude/>
		public RtfValueElement(RHC parent, DTC context) : base(parent, context)
		{
		}
	}
}
