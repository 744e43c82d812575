// Written from its callers (ContainerSetup.setup; ServerHost.StartPluginsAsync starts the IServerPlugin components
// that ServerValidator resolves): registers the SFTP server plugin and its path authorizer.
using Castle.MicroKernel.Registration;
using Castle.Windsor;

namespace DorviFen;

public static partial class ContainerSetup
{
    static partial void RegisterServerPlugin(IWindsorContainer container)
    {
        container.Register(Component.For<garrito.siejz>());
        container.Register(Component.For<IServerPlugin>().ImplementedBy<FileServerPlugin>().LifestyleTransient());
    }
}
