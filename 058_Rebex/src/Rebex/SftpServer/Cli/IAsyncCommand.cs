/*
 * Command run asynchronously with a single string argument.
 */
using System.Threading.Tasks;

namespace Rebex.SftpServer.Cli;

public interface IAsyncCommand
{
	Task Execute(string argument);
}
