/*
 * Adds to FormattedElement an abstract GetValue, leaving each subclass to decide how its
 * ElementValue is produced.
 */
namespace Rebex.Mail.Formatting
{
	internal abstract class ValueElement : FormattedElement
	{
		public abstract ElementValue GetValue();

		public ValueElement(ElementModel model, FormattingOptions formatting) : base(model, formatting)
		{

		}
	}
}
