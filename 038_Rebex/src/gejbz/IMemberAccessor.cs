/*
 * Reads and writes typed members of an object by string name.
 */
namespace gejbz
{
    internal interface IMemberAccessor
    {
        T GetValue<T>(object target, string name);

        void SetValue<T>(object target, string name, T value);
    }
}
