/*
 * Untyped object storage keyed by string, with get and set.
 */
namespace xaaom;

internal interface loxdq
{
    object lccdi(string key);

    void jihsx(string key, object value);
}
