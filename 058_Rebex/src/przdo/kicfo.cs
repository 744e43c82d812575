/*
 * kicfo is the abstract base of three sealed kinds. secdi carries nothing, tcygn wraps a pviwb
 * value, and rscqi wraps a ServiceDefinition that must not be null. Callers tell the kinds apart
 * with type tests, such as the is rscqi check in bjyrc.
 */
using System;

namespace przdo;

public abstract class kicfo
{
    public const string hwtro = "SYSTEM";
    public const string fzvht = "NT Service";
}

public sealed class secdi : kicfo
{
}

public sealed class tcygn : kicfo
{
    /// <summary>
    /// Hidden from the debugger so that only the property is shown.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly pviwb _value;

    public tcygn(pviwb value)
    {
        _value = value;
    }

    public pviwb tikqf
    {
        get
        {
            return _value;
        }
    }
}

public sealed class rscqi : kicfo
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly DasMulli.Win32.ServiceUtils.ServiceDefinition _definition;

    public rscqi(DasMulli.Win32.ServiceUtils.ServiceDefinition definition)
    {
        _definition = definition ?? throw new ArgumentNullException(global::af.av(6409));
    }

    public DasMulli.Win32.ServiceUtils.ServiceDefinition stikg
    {
        get
        {
            return _definition;
        }
    }
}
