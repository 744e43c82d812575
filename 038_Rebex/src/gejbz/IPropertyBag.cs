/*
 * Gets and sets untyped property values by string name.
 */
namespace gejbz
{
    internal interface IPropertyBag
    {
        object GetProperty(string name);

        void SetProperty(string name, object value);
    }
}
