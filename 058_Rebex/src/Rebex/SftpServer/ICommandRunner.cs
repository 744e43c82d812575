/*
 * Runs one command given as a string and completes through the returned Task.
 */
using System.Threading.Tasks;

namespace Rebex.SftpServer
{
    public interface ICommandRunner
    {
        Task RunAsync(string command);
    }
}
