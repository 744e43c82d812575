/*
 * Wires the SFTP server's services into a Castle Windsor container: setup registers every
 * component against the container it is given and returns that same container, and CreateContainer
 * applies WithDefaults to a new container before running setup. Many components are built by
 * factory methods that resolve their own dependencies from the kernel, so ServerConfiguration and
 * HeartbeatConfiguration must be resolvable before those components are requested. The settings
 * object is registered as a fixed instance and is the source of the startup state.
 */
using System.IO;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Rebex.SftpServer;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Commands;
using AppPaths = mhtpo.AppPaths;
using ServerConfiguration = bovsh.ServerConfiguration;

namespace DorviFen;

public static class ContainerSetup
{
    /// <summary>
    /// Registers the server components and the application settings.
    /// </summary>
    public static IWindsorContainer setup(this IWindsorContainer cora, settings settings1)
    {
        // Factory-built components resolve their dependencies from the kernel on request. The
        // startup state singleton is read from the settings instance when it is first resolved.
        // Each transient heartbeat emitter takes the interval HeartbeatConfiguration holds at that
        // moment. The session coordinator singleton resolves one emitter and keeps it for its
        // lifetime. Both contrivance components receive the named channels in the order primary,
        // then secondary. OnlyNewServices keeps the host key and user manager registrations from
        // replacing ones that are already registered.
        cora.Register(new IRegistration[]
        {
            Component.For<S3Bucket>().LifestyleSingleton(),
            Component.For<settings>().Instance(settings1),
            Component.For<ProgramWideStateAtStartup>().LifestyleSingleton().UsingFactoryMethod(kernel =>
                KernelExtensions.Get<settings>(kernel).StartupState),
            Component.For<StaffHeartbeatEmitter>().UsingFactoryMethod(kernel =>
                new StaffHeartbeatEmitter(kernel.Resolve<HeartbeatConfiguration>().Interval)).LifestyleTransient(),
            Component.For<ConsoleAppVerbHandler>(),
            Component.For<UserCommand>().LifestyleTransient(),
            Component.For<ContrivanceAgent>().UsingFactoryMethod(kernel =>
                new ContrivanceAgent(KernelExtensions.GetNamed<EventChannel>(kernel, "primary"), KernelExtensions.GetNamed<EventChannel>(kernel, "secondary"), KernelExtensions.Get<ConsoleAppVerbHandler>(kernel), KernelExtensions.Get<CommandDispatcher>(kernel))),
            Component.For<ContrivanceCommitter>().UsingFactoryMethod(kernel =>
                new ContrivanceCommitter(KernelExtensions.GetNamed<EventChannel>(kernel, "primary"), KernelExtensions.GetNamed<EventChannel>(kernel, "secondary"))),
            Component.For<JsonOptions>(),
            Component.For<SessionTracker>().LifestyleSingleton(),
            Component.For<ServerEndpoint>().UsingFactoryMethod(kernel => kernel.Resolve<ServerBuilder>().Build().Endpoint),
            Component.For<TransferMonitor>().LifestyleSingleton(),
            Component.For<SessionCoordinator>().LifestyleSingleton().UsingFactoryMethod(kernel =>
                new SessionCoordinator(kernel.Resolve<AccountRegistry>(), kernel.Resolve<AuditLog>(), kernel.Resolve<StaffHeartbeatEmitter>(), kernel.Resolve<ServerConfiguration>().Server.Options)),
            RegistrationExtensions.UsingAsyncFactory<IHostKeyProvider, HostKeyStore>(Component.For<IHostKeyProvider>(),
                () => HostKeyStore.LoadAsync(AppPaths.HomeDirectory, false, true)).OnlyNewServices().LifestyleSingleton(),
            Component.For<ServerValidator>().LifestyleTransient(),
            Component.For<AccountValidator>().LifestyleTransient(),
            Component.For<PathValidator>().LifestyleTransient(),
            Component.For<ConfigurationValidator>().LifestyleTransient(),
            Component.For<VoidUserManager>().UsingFactoryMethod(kernel =>
            {
                // Each resolve builds a new manager rooted at the configured storage path, and the
                // RootProvider singleton takes one of these.
                StorageConfiguration storage = kernel.Resolve<ServerConfiguration>().Storage;
                return new StorageUserManager(storage.RootPath, UserManagerOptions.Default);
            }).OnlyNewServices().LifestyleTransient(),
            Component.For<IAccountSource>().UsingFactoryMethod<IAccountSource>(kernel =>
            {
                // With no config file on disk an empty account source is returned, so resolving
                // accounts does not depend on the file existing.
                return !File.Exists(AppPaths.ConfigFile)
                    ? new EmptyAccountSource()
                    : AccountFile.Load(AppPaths.ConfigFile);
            }),
            Component.For<IRootProvider>().UsingFactoryMethod(kernel =>
                new RootProvider(kernel.Resolve<ServerConfiguration>().Storage, kernel.Resolve<VoidUserManager>()))
                .LifestyleSingleton(),
        });
        return cora;
    }

    public static WindsorContainer CreateContainer(settings p0)
    {
        // setup returns the container it was given, so the result is whatever WithDefaults
        // produced.
        return (WindsorContainer)setup(KernelExtensions.WithDefaults(new WindsorContainer()), p0);
    }
}
