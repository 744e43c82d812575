/*
 * A single Enabled bit; None, the zero value, has that bit clear.
 */
using System;
namespace tvxml
{
    [Flags]
    internal enum ProcessingFlags
    {
        None = 0,
        Enabled = 1,
    }
}
