/*
 * Gets and sets typed values on a target object by property name.
 */
namespace tzguv;

internal interface IPropertyAccessor
{
    T GetValue<T>(object target, string name);
    void SetValue<T>(object target, string name, T value);
}
