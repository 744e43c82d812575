// Written from its callers (ContainerSetup.setup; ConsoleAppVerbHandler.Service resolves the installer): registers
// the svc verbs' service installer for the server's service definition, the earlier service name and the screen.
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Rebex.SftpServer.Service;
using ServiceInstaller = qgyzs.ServiceInstaller;

namespace DorviFen;

public static partial class ContainerSetup
{
    static partial void RegisterServiceInstaller(IWindsorContainer container)
    {
        container.Register(Component.For<ServiceInstaller>().UsingFactoryMethod(() =>
            new ServiceInstaller(WindowsServices.ServerService, "GlobalSFTPServerSetup", new ScreenConsoleOutput())).LifestyleTransient());
    }
}
