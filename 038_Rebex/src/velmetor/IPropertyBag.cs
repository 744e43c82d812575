/*
 * Untyped values stored and fetched by name.
 */
namespace velmetor
{
	internal interface IPropertyBag
	{
		object GetValue(string name);

		void SetValue(string name, object value);
	}
}
