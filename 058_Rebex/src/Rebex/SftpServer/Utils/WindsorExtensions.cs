/*
 * Registers the server's components with a Castle Windsor container and adds generic Resolve
 * helpers on the kernel. Most components are built by factory methods that resolve their own
 * dependencies from the kernel on demand. The user store, user validator and configuration
 * provider are rebuilt on each resolution, while the server configuration, license store, service
 * events and server manager are singletons. Several factories resolve ISrvDIManager, which this
 * method does not register, so it has to be in the container before those factories run.
 */
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Log;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Service.Validators;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Utils
{
    /// <summary>
    /// Castle DI extensions.
    /// </summary>
    public static class WindsorExtensions
    {
        /// <summary>
        /// Registrations are only declared here. Each factory runs when its component is resolved,
        /// so the order of entries inside this call does not matter.
        /// </summary>
        public static IWindsorContainer RegisterServices(this IWindsorContainer container)
        {
            // OnlyNewServices on the configuration, license store and handler registrations skips
            // them when those service types are already registered, so an earlier registration
            // wins.
            container.Register
            (
                Component.For<UserStore>()
                    .UsingFactoryMethod(kernel =>
                    {
                        // The config provider is resolved once per UserStore creation. The
                        // validator is handed over as a delegate, so each invocation of it
                        // resolves a new transient validator.
                        IAppConfigProvider config = kernel.Resolve<IAppConfigProvider>();
                        return new UserStore(

                            () => kernel.Resolve<FluentValidation.IValidator<User>>(),
                            config.Users, kernel.Resolve<IServerConfiguration>());
                    })
                    .LifestyleTransient(),

                Component.For<IValidator<User>>()
                .UsingFactoryMethod(kernel => new UserValidator(
                kernel.Resolve<IAppConfigProvider>().Users.ValidationRules,
                kernel.Resolve<IValidatedLicenseStore>().Features.WindowsAuthentication))
                .LifestyleTransient(),

                Component.For<IAppConfigProvider>()
                .UsingFactoryMethod(kernel => kernel.Resolve<ISrvDIManager>().Configuration.HandleConfig())
                .LifestyleTransient(),

                Component.For<IServerConfiguration, IConfigurationStore, IPathProvider>()
                    .UsingFactoryMethod(kernel => new ServerConfiguration(ServerDefaults.ConfigurationPath))
                    .OnlyNewServices()
                    .LifestyleSingleton(),

                Component.For<ILogProvider>()
                    .UsingFactoryMethod(kernel =>
                    {
                        // When the handler has no current configuration, logging uses
                        // LogSettings.Default. No lifestyle is set on this registration, so
                        // Windsor's default lifestyle applies.
                        ConfigurationHandler handler = kernel.Resolve<ConfigurationHandler>();
                        LogSettings settings = handler.Current?.Logging ?? LogSettings.Default;
                        // The path provider resolves to the same singleton ServerConfiguration
                        // that also serves IServerConfiguration.
                        return new LogProvider(kernel.Resolve<IPathProvider>(), settings);
                    }),

                Component.For<LogUpdater>()
                    .Named(ServiceConsts.LogToFile)
                    .UsingFactoryMethod(() =>
                    new LogUpdater(LogTarget.File, ServiceConsts.LogFileName)),

                Component.For<LogUpdater>()
                    .Named(ServiceConsts.LogToEventvwr)
                    .UsingFactoryMethod(() =>
                    new LogUpdater(LogTarget.EventLog, ServiceConsts.EventLogSource)),

                Component.For<ServiceEvents>()
                    .LifestyleSingleton(),

                Component.For<IValidatedLicenseStore, ILicenseStore>()
                    .UsingFactoryMethod(kernel => new LicenseStore(ServerDefaults.LicensePath, ServerDefaults.LicenseKeyPath, ProductInfo.Code))
                    .LifestyleSingleton()
                    .OnlyNewServices(),

                Component.For<IValidator<ServerConfigurationYaml>>()
                    .ImplementedBy<ServerConfigurationValidator>()
                    .LifestyleTransient(),

                Component.For<ConfigurationHandler>()
                    .UsingFactoryMethod(kernel => kernel.Resolve<ISrvDIManager>().Configuration)
                    .OnlyNewServices()
                    .LifestyleTransient(),

                Component.For<ServerManager>()
                    .ImplementedBy<ServerManager>()
                    .LifestyleSingleton(),

                Component.For<ServerContext>()
                    .UsingFactoryMethod(kernel => kernel.Resolve<ServerManager>().Current),
                Component.For<System.Func<ServerContext>>()
                    .UsingFactoryMethod(kernel => () => kernel.Resolve<ServerManager>().Current)
            );

            // Returns the same container so further registrations can be chained.
            return container;
        }

        /// <summary>
        /// Resolves a service from a service container without the need to cast the return type.
        /// </summary>
        /// <typeparam name="T">The type of the service.</typeparam>
        /// <param name="kernel">The current service container.</param>
        public static T Resolve<T>(this IKernel kernel) => kernel.Resolve<T>();


        /// <summary>
        /// Resolves a service from a service container without the need to cast the return type.
        /// </summary>
        /// <typeparam name="T">The type of the service.</typeparam>
        /// <param name="kernel">The current service container.</param>
        /// <param name="name">The name of the service.</param>
        public static T Resolve<T>(this IKernel kernel, string name) => kernel.Resolve<T>(name);
    }
}
