/*
 * Declares an internal interface with a single method returning a System.Drawing.SizeF.
 */
using System.Drawing;

namespace Rebex.TerminalEmulation
{
    internal interface HPR
    {
        SizeF B();
    }
}
