/*
 * Returns a new vssdn from fixed values: fhzbe.SshShell, a name, a build number, a version string,
 * a framework label and gklzx.Release.
 */
namespace idwzl
{
    static class zhdmh
    {
        public static vssdn ehlzc()
        {
            return new vssdn(
                fhzbe.SshShell,
                "SshShell",
                9820,
                "8.0.9820",
                ".NET Compact Framework 3.9",
                gklzx.Release
            );
        }
    }
}
