/*
 * Completion arguments carrying a bleqz result, with all behaviour from xpfnp.
 */
using System;

namespace gxmkg;

public class pgmpv : xpfnp
{
    internal pgmpv(bleqz value, Exception error, bool cancelled)
        : base(value, error, cancelled)
    {
    }
}
