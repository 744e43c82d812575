/*
 * Wraps a Telnet connection as a terminal shell that inherits the Telnet timeout.
 */
namespace Rebex.Net
{
   internal class ZSB : Rebex.TerminalEmulation.Shell
   {
      internal ZSB(ISocketFactory socketFactory, Telnet telnet) : base(new GTB(socketFactory, telnet))
      {
         base.Timeout = telnet.Timeout;
      }
   }
}
