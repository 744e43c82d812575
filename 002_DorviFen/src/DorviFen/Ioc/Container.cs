/*
 * Registers the application's services with a Windsor container. Most components are built by
 * factory lambdas that resolve configuration, settings and other services from the kernel when the
 * component is requested. The secrets client is an in-memory handler when the configuration file
 * is missing and a validated file-based handler otherwise. Components without an explicit
 * lifestyle get Windsor's default, which is singleton. CreateAndConfigureContainer adds facilities
 * first and then applies these registrations.
 */
using System.IO;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Rebex.SftpServer.ConsoleApp;

namespace DorviFen.Ioc
{
    public static class Container
    {
        /// <summary>
        /// Returns the container it was given, so callers can chain further configuration.
        /// </summary>
        public static IWindsorContainer ConfigureContainer(this IWindsorContainer container)
        {
            // Factory lambdas run at resolve time, not here, so a registration's order in this
            // list doesn't matter.
            container.Register(
                Component.For<IdleTimingOutFileSystemProvider>()
                    .UsingFactoryMethod(kernel => new IdleTimingOutFileSystemProvider(kernel.Resolve<ISecretsClient>().Configuration))
                    .LifestyleTransient(),
                Component.For<ConsoleAppVerbHandler>(),
                Component.For<NetworkServer>()
                    .UsingFactoryMethod(kernel => new NetworkServer(
                        ContainerExtensions.GetValue<PortSetting>(kernel, "httpsPort"),
                        ContainerExtensions.GetValue<PortSetting>(kernel, "httpPort"),
                        ContainerExtensions.ResolveLazily<ConsoleAppVerbHandler>(kernel),
                        ContainerExtensions.ResolveLazily<IManagementCommandHandler>(kernel))),
                Component.For<SftpServer>()
                    .UsingFactoryMethod(kernel => new SftpServer(
                        ContainerExtensions.GetValue<PortSetting>(kernel, "httpsPort"),
                        ContainerExtensions.GetValue<PortSetting>(kernel, "httpPort"))),
                Component.For<AccountRepository>(),
                Component.For<IdentityProvider>().LifestyleSingleton(),
                Component.For<MappingConfiguration>()
                    .UsingFactoryMethod(kernel => kernel.Resolve<ConfigurationReader>().Read().Mapping),
                Component.For<LogActionFactory>()
                    .UsingFactoryMethod<LogActionFactory>(builderILogAction)
                    .LifestyleTransient(),
                RegistrationExtensions.UsingAsyncFactory<IServerKeys, ServerKeys>(
                        Component.For<IServerKeys>(),
                        () => ServerKeys.LoadAsync(Constants.ServerKeysPath, false, true))
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<Stats>().LifestyleSingleton(),
                Component.For<IHttpManagementClient>()
                    .UsingFactoryMethod(kernel =>
                    {
                        // The accessor is resolved on every build, and the client is transient, so
                        // each resolved client takes the endpoint from the configuration current
                        // at that moment.
                        var configuration = kernel.Resolve<IConfigurationAccessor>().Configuration;
                        return new HttpManagementClient(configuration.ManagementEndpoint,
                            HttpDefaults.Timeout);
                    })
                    .OnlyNewServices()
                    .LifestyleTransient(),
                Component.For<ISecretsClient>().UsingFactoryMethod<ISecretsClient>(buildSecretsClient),
                Component.For<IManagementDraterior>()
                    .UsingFactoryMethod(kernel => new ManagementDraterior(
                        kernel.Resolve<IConfigurationAccessor>().Configuration,
                        kernel.Resolve<IHttpManagementClient>()))
                    .LifestyleSingleton()
            );
            return container;
        }

        /// <summary>
        /// The delegate resolves its three dependencies each time it builds a LogAction, so each
        /// action gets a fresh transient IdleTimingOutFileSystemProvider.
        /// </summary>
        private static LogActionFactory builderILogAction(IKernel k)
        {
            LogActionFactory l = new LogActionFactory(logger => new LogAction(logger,
                k.Resolve<IClientConfiguration>(),
                k.Resolve<IFileSystemUtils>(),
                k.Resolve<IdleTimingOutFileSystemProvider>()));

            return l;
        }
        /// <summary>
        /// The file check runs when ISecretsClient is first resolved, not when the container is
        /// built.
        /// </summary>
        private static ISecretsClient buildSecretsClient(IKernel kernel)
        {
            if (!File.Exists(Constants.ConfigurationFileName))
            {
                var c = new InMemoryConfigurationHandler();
                return c;
            }
            var c1 = ConfigurationHandler.BuildAndValidateConfiguration(Constants.ConfigurationFileName);

            return c1;
        }
        
        
        public static WindsorContainer CreateAndConfigureContainer()
        {
            var container = new WindsorContainer();
            // Facilities go in before the registrations, so the registrations can rely on whatever
            // the facilities add.
            return (WindsorContainer)ContainerExtensions.AddFacilities(container).ConfigureContainer();
        }        
    }
}
