/*
 * Holds one cached accept-every-input predicate per type, ignoring jaoyx.
 */
namespace verwq {
internal static class xgese {
public static class zoyze<T> {
public static readonly System.Func<T, verwq.jaoyx, bool> dogwy = (T input, verwq.jaoyx logInfo) => true;
}
}
}
