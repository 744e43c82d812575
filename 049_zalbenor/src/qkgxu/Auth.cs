/*
 * Holds one shared lock object, exposed internally as SyncRoot.
 */
namespace qkgxu;

public static class Auth {

    private static readonly object syncRoot = new object();

    internal static object SyncRoot => syncRoot;
}
