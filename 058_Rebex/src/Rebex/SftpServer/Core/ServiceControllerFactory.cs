using JetBrains.Annotations;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents delegate for creating new instances of <see cref="IServiceFacade"/>.
    /// </summary>
    [PublicAPI]
    public delegate IServiceFacade ServiceControllerFactory(string serviceName);
}
