/*
 * Stores and retrieves untyped object values by string name.
 */
namespace gnyis;
internal interface IPropertyStore
{
    object GetValue(string name);
    void SetValue(string name, object value);
}
