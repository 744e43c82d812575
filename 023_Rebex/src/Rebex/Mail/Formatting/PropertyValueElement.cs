/*
 * Subclasses expose their value through the abstract Value property, and GetValue returns it
 * unchanged, so both give the same result.
 */
namespace Rebex.Mail.Formatting
{
	internal abstract class PropertyValueElement : ValueElement
	{
		public abstract ElementValue Value
		{
			get;
		}

		public PropertyValueElement(ElementModel model, FormattingOptions formatting) : base(model, formatting)
		{

		}

		public override ElementValue GetValue()
		{
			return Value;
		}
	}
}
