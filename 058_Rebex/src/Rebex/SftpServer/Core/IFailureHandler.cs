using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Rebex.SftpServer.Core;

/// <summary>
/// Extension mechanism for handling failures
/// </summary>
[PublicAPI]
public interface IFailureHandler {
    /// <summary>
    /// Performs operations on a failure
    /// </summary>
    Task HandleAsync(string message);
}
