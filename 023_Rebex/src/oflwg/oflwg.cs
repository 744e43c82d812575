/*
 * Abstract providers of an msosr value: PropertyValueProvider implements GetValue by returning its
 * abstract Value property, so subclasses only override Value.
 */
namespace oflwg
{
	internal abstract class ValueProviderBase : oiznk
	{
		public abstract msosr GetValue();

		public
		ValueProviderBase(vfery valuesym, nvkfn valueftp)
			: base(valuesym, valueftp)
		{

		}
	}
	internal abstract class PropertyValueProvider : ValueProviderBase
	{
		public abstract msosr Value { get; }

		public
		PropertyValueProvider(vfery valuesym, nvkfn valueftp)
			: base(valuesym, valueftp)
		{

		}
		public
		override msosr GetValue()
		{
			// Value is read anew on each call; nothing is cached here.
			return Value;
		}
	}
}
