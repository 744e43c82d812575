/*
 * Reads and stores untyped property values by string name.
 */
namespace xmsdr
{
    internal interface IPropertyStore
    {
        object GetValue(string name);
        void SetValue(string name, object value);
    }
}
