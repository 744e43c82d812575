/*
 * Completion arguments carrying a bleqz result, with all behaviour from xpfnp.
 */
using System;

namespace gxmkg;

public class wtbke : xpfnp
{
    internal wtbke(bleqz value, Exception error, bool cancelled)
        : base(value, error, cancelled)
    {
    }
}
