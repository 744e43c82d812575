/*
 * Creates the operation that runs a command string within a shell session.
 */
using System.Security.Principal;

namespace xaaom {
	internal interface ICommandFactory {
		ICommandOperation Create(xaaom.IShellSession session, string command, xaaom.lzphq options);
	}
}
