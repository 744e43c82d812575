/*
 * Declares generic per-instance value reads and writes, addressed by string key.
 */
namespace mokme;

internal interface IPropertyStore
{
    T GetValue<T>(object instance, string key);
    void SetValue<T>(object instance, string key, T value);
}
