/*
 * Mutable value pairing a name with whether its flag is set.
 */
namespace tzguv;

internal struct NamedFlag
{
    public string Name;
    public bool IsSet;
}
