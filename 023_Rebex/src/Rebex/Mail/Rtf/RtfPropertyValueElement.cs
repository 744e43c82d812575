/*
 * Routes GetValue to the abstract Value property, so subclasses supply their value by overriding a
 * getter.
 */
namespace Rebex.Mail.Rtf
{
	/// <exclude/>
	internal abstract class RtfPropertyValueElement : RtfValueElement
	{
		/// <exclude/>
		public override THC GetValue()
		{
			return this.Value;
		}
		
		public abstract THC Value
		{
			get;
		}
		
		/// <exclude/>
		public RtfPropertyValueElement(RHC parent, DTC context) : base(parent, context)
		{
		}
	}
}
