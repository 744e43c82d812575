/*
 * Builds a new erkmp on each call from fixed values "Tls", "7.0.9119" and ".NET 9.0".
 */
namespace iygxx;

internal static class sifeh
{
    public static erkmp gwmnp()
    {
        return new erkmp(vrpwn.Security, "Tls", 9119, "7.0.9119", ".NET 9.0", hykqb.ulhgm);
    }
}
