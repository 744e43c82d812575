/*
 * Reads and writes a named, typed property on any target object.
 */
namespace ojdnq;
internal interface IPropertyAccessor
{
    T GetProperty<T>(object target, string name);

    void SetProperty<T>(object target, string name, T value);
}
