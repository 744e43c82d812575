/*
 * Contract with a single asynchronous method that activates the configuration found at a path.
 */
using System.Threading.Tasks;

namespace Rebex.SftpServer.Core;

public interface IConfigActivator
{
    Task ActivateAsync(string path);
}
