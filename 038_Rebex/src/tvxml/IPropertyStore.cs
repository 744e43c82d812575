/*
 * Untyped property store that gets and sets object values by name.
 */
namespace tvxml
{
    internal interface IPropertyStore
    {
        object GetValue(string name);
        void SetValue(string name, object value);
    }
}
