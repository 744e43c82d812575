/*
 * Holds two fixed ServiceDefinitions, built once by the static constructor and exposed read-only
 * through zklhy and kwsgl.
 */
using DasMulli.Win32.ServiceUtils;

namespace przdo;

public static class pnpft
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly ServiceDefinition _firstDefinition;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly ServiceDefinition _secondDefinition;

    static pnpft()
    {
        // Both binary paths are built the same way from one gbjiu settings object: a leading
        // string, a path member, a separator, then mdxun applied to another member with a shared
        // argument. Each definition uses one string for both its display name and its description.
        gbjiu c = bbxgh.xjnff;
        _firstDefinition = new ServiceDefinition(global::af.av(15451),
            global::af.av(15446) + c.fqqak + global::af.av(15448) + c.mdxun(c.mxiqu, global::af.av(6412))) {
            DisplayName = global::af.av(6881),
            Description = global::af.av(6881)
        };
        _secondDefinition = new ServiceDefinition(global::af.av(15433),
            global::af.av(15446) + c.xgdqy + global::af.av(15448) + c.mdxun(c.xgonn, global::af.av(6412))) {
            DisplayName = global::af.av(6872),
            Description = global::af.av(6872)
        };
    }

    public static ServiceDefinition zklhy
    {
        get
        {
            return _firstDefinition;
        }
    }

    public static ServiceDefinition kwsgl
    {
        get
        {
            return _secondDefinition;
        }
    }
}
