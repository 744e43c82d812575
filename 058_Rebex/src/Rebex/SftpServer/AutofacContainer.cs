/*
 * Registers the server's Castle Windsor components on the given container and returns that same
 * container, so calls can be chained. Configuration flows from ConfigurationLoader:
 * LoadedConfiguration is its Configuration, and ServerConfig is that value's ToValue(). The
 * validator, the trace-file unit of work and the system event logger each read parts of
 * ServerConfig when they are resolved. A single OnConnectionCallback instance serves three
 * interfaces, and the SFTP host takes its disconnect logger from that instance. Two small
 * extension methods forward Resolve calls on the kernel.
 */
using System;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using Rebex.SftpServer.Cmd;
using Rebex.SftpServer.CmdServer.Setting;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Licensing;
using Rebex.SftpServer.Licensing.Contract;
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Providers;

namespace Rebex.SftpServer
{
    public static class AutofacContainer
    {
        public static IWindsorContainer RegisterCastleWindsor(this IWindsorContainer builder)
        {
            // All components go in one Register call. The two AccountList registrations share a
            // service type, so callers must pick one by name through the named Resolve below.
            // SystemEventProviderUnitOfWork and its Func factory both come from the singleton
            // ClientEventProviderUnitOfWork's ProviderFactory. OnlyNewServices skips any listed
            // service type that already has a registration, so an earlier registration of that
            // service wins.
            builder.Register(
                Component
                    .For<TraceFileLoggingImpactUnitOfWork>()
                    .UsingFactoryMethod(ctx =>
                    {
                        // ServerConfig is transient, so every resolve calls ConfigurationLoader's
                        // Configuration.ToValue() again rather than reusing one snapshot.
                        ServerConfig serverConfig = ctx.Resolve<ServerConfig>();
                        // The validator is passed as a delegate over ctx.Resolve. Each call of
                        // that delegate therefore resolves a new transient validator, whose limits
                        // come from the ServerConfig current at that moment.
                        return new TraceFileLoggingImpactUnitOfWork(
                            new Func<IValidator<ServerConfigYaml>>(ctx.Resolve<IValidator<ServerConfigYaml>>),
                            serverConfig.YamlConfig,
                            ctx.Resolve<NotificationServer>()
                        );
                    })
                    .LifestyleTransient(),
                Component
                    .For<IValidator<ServerConfigYaml>>()
                    .UsingFactoryMethod(ctx => new ServerConfigValidator(ctx.Resolve<ServerConfig>().YamlConfig.AvailableLimitConfiguration, ctx.Resolve<ILicenseHandler>().AvailableFeatures.WindowsAuthentication))
                    .LifestyleTransient(),
                Component
                    .For<ServerConfig>()
                    .UsingFactoryMethod(ctx => ctx.Resolve<ConfigurationLoader>().Configuration.ToValue())
                    .LifestyleTransient(),
                Component
                    .For<NotificationServer, IConnectionLogger, IDisconnectLogger>()
                    .UsingFactoryMethod(ctx => new OnConnectionCallback(ClientSetting.NotificationSettings))
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component
                    .For<ISftpHost>()
                    .UsingFactoryMethod(ctx =>
                    {
                        LoadedConfiguration configuration = ctx.Resolve<LoadedConfiguration>();
                        // If the loaded configuration has no Value, or that Value has no
                        // ServerOptions, the host falls back to ServerOptions.Default. No
                        // lifestyle is set on this registration, so Windsor's default, singleton,
                        // applies and the options are read only on the first resolve.
                        ServerOptions options = configuration.Value?.ServerOptions ?? ServerOptions.Default;
                        return new SftpHost(ctx.Resolve<IDisconnectLogger>(), options);
                    }),
                Component
                    .For<AccountList>()
                    .Named(v.am(21254))
                    .UsingFactoryMethod(() => new AccountList(OperationModes.Machine, v.am(21280))),
                Component
                    .For<AccountList>()
                    .Named(v.am(21264))
                    .UsingFactoryMethod(() => new AccountList(OperationModes.Default, v.am(21299))),
                Component
                    .For<FileSystemRoot>()
                    .LifestyleSingleton(),
                Component
                    .For<ILicenseHandler, ILicenseProvider>()
                    .UsingFactoryMethod(ctx => new DiskLicenseProvider(ClientSetting.LicensePath, ClientSetting.LicenseFolder, LicenseKeys.PublicKey))
                    .LifestyleSingleton()
                    .OnlyNewServices(),
                Component
                    .For<IValidator<ServerConfigurationYaml>>()
                    .ImplementedBy(typeof(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYamlValidator))
                    .LifestyleTransient(),
                Component
                    .For<LoadedConfiguration>()
                    .UsingFactoryMethod(ctx => ctx.Resolve<ConfigurationLoader>().Configuration)
                    .OnlyNewServices()
                    .LifestyleTransient(),
                Component
                    .For<ClientEventProviderUnitOfWork>()
                    .ImplementedBy(typeof(ClientEventProviderUnitOfWork))
                    .LifestyleSingleton(),
                Component
                    .For<SystemEventProviderUnitOfWork>()
                    .UsingFactoryMethod(ctx => ctx.Resolve<ClientEventProviderUnitOfWork>().ProviderFactory),
                Component
                    .For<Func<SystemEventProviderUnitOfWork>>()
                    .UsingFactoryMethod(ctx => new Func<SystemEventProviderUnitOfWork>(() => ctx.Resolve<ClientEventProviderUnitOfWork>().ProviderFactory)),
                Component
                    .For<ISystemEventLogger>()
                    .UsingFactoryMethod(ctx => new SystemEventLogger(ctx.Resolve<ServerConfig>().ParameterConfiguration, ctx.Resolve<IEventLogWriter>()))
                    .LifestyleSingleton()
            );
            return builder;
        }

        /// <summary>
        /// This only resolves. Whether the result is shared depends on the lifestyle given at
        /// registration, not on this call.
        /// </summary>
        public static T ResolveSingleton<T>(this Castle.MicroKernel.IKernel ctx)
        {
            return ctx.Resolve<T>();
        }

        /// <summary>
        /// Forwards to the kernel's named resolve, for example to pick one of the two AccountList
        /// registrations.
        /// </summary>
        public static T Resolve<T>(this Castle.MicroKernel.IKernel ctx, string name)
        {
            return ctx.Resolve<T>(name);
        }
    }
}
