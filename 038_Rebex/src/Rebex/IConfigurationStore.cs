/*
 * Declares a store that gets and sets values by name, where values are untyped and may be null.
 */
namespace Rebex;

internal interface IConfigurationStore
{
    object? GetValue(string name);
    void SetValue(string name, object? value);
}
