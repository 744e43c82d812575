// Written from its caller, ServerHost.StartPluginsAsync: loads the server's plugins, the
// IServerPlugin components registered in the container, in their registration order.
using System;
using System.Threading.Tasks;
using Castle.MicroKernel;

namespace DorviFen;

public class ServerValidator
{
    private readonly IKernel _kernel;

    public ServerValidator(IKernel kernel)
    {
        _kernel = kernel ?? throw new ArgumentNullException(nameof(kernel));
    }

    public Task<IServerPlugin[]> LoadPluginsAsync()
    {
        return Task.FromResult(_kernel.ResolveAll<IServerPlugin>());
    }
}
