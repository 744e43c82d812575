/*
 * Generic pair: dvzbn returns a T for an object and a string name; dvncf takes the same pair plus
 * a T.
 */
namespace cnfbi;

internal interface zivjv
{
    public T dvzbn<T>(object instance, string name);

    public void dvncf<T>(object instance, string name, T value);
}
