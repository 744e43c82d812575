/*
 * Generic get and set of named properties on any owner object.
 */
namespace gnyis
{
    internal interface IPropertyAccessor
    {
        T GetValue<T>(object owner, string name);

        void SetValue<T>(object owner, string name, T value);
    }
}
