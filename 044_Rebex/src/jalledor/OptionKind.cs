/*
 * Enumerates three kinds, None, Switch and Value, numbered zero to two by default.
 */
namespace jalledor
{
    public enum OptionKind
    {
        None,
        Switch,
        Value
    }
}
