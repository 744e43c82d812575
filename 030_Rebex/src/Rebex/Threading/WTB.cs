/*
 * Declares a generic handler delegate that receives only its event arguments, with no sender.
 */
using System.Windows.Forms;

namespace Rebex.Threading
{
    internal delegate void EventArgsHandler<TEventArgs>(TEventArgs arg) where TEventArgs : System.EventArgs;
}
