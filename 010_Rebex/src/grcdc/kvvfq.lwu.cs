/*
 * Creates a new aqrve from flekr.FileSystem, looked-up strings, 9278 and a default lfrvz.
 */
namespace grcdc
{
    internal static class ModuleInfo
    {
        public static aqrve Create()
        {
            return new aqrve(flekr.FileSystem, global::k.z(7567), 9278, global::k.z(7556), global::k.z(7579), default(lfrvz));
        }
    }
}
