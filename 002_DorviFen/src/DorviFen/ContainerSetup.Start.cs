// Built in place of ContainerSetup.cs (left out: it registers some 25 components, S3Bucket,
// ContrivanceAgent, SessionCoordinator, HostKeyStore, StorageUserManager and others, that no file of
// the project declares and that nothing resolves). This one registers what the start and its verb
// handler resolve: the settings, the verb handler, the user verbs over 058's user manager and user
// store (with the lockout service over the same database), the licence checker, the plugin loader, the server configuration (from data/config.yaml) and,
// through ContainerSetup.Plugin.cs, the SFTP server plugin.
using System.IO;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using LiteDB;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Commands;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.YamlConfig;
using ServerConfiguration = bovsh.ServerConfiguration;
using AppPaths = mhtpo.AppPaths;
using User = Rebex.SftpServer.Users.User;

namespace DorviFen;

/// <summary>
/// Wires the start's components into one Windsor container; CreateContainer is the single entry
/// that applies the defaults first.
/// </summary>
public static partial class ContainerSetup
{
    /// <summary>
    /// Registers the components and the application settings. Registrations without a lifestyle
    /// call use Windsor's default, which is singleton.
    /// </summary>
    public static IWindsorContainer setup(this IWindsorContainer container, settings appSettings)
    {
        container.Register(new IRegistration[]
        {
            Component.For<settings>().Instance(appSettings),
            Component.For<ConsoleAppVerbHandler>(),
            Component.For<UserStoreCommand>().LifestyleTransient(),
            Component.For<UserMan>().LifestyleTransient(),
            // The users' database of the data directory, which is made on first use. Shared: the server, its verbs and
            // the web admin (003) open it side by side, each operation under LiteDB's lock.
            Component.For<ILiteDatabase>().UsingFactoryMethod(() =>
            {
                Directory.CreateDirectory(AppPaths.DataDirectory);
                return new LiteDatabase(new ConnectionString(AppPaths.UsersDatabasePath) { Connection = ConnectionType.Shared });
            }),
            Component.For<IUserStore>().UsingFactoryMethod(kernel => new LiteDbUserStore(kernel.Resolve<ILiteDatabase>())),
            // The users' locks and logon histories, in the same database; the policy is the configuration's
            // security.accountLockoutPolicy.
            Component.For<ISecurityInfoProvider, IUserDatabase>().UsingFactoryMethod(kernel => new LiteDbLockoutStore(kernel.Resolve<ILiteDatabase>())),
            Component.For<LockoutConfig>().UsingFactoryMethod(kernel => kernel.Resolve<ServerConfiguration>().Alp),
            Component.For<ILockoutService>().ImplementedBy<LockoutService>(),
            Component.For<UsersConfig>(),
            // User names are not restricted by a pattern, and no Windows accounts are checked here.
            Component.For<IValidator<User>>().UsingFactoryMethod(() => new UserValidator(null, false)).LifestyleTransient(),
            Component.For<ILicenseChecker>().ImplementedBy<LicenseChecker>().LifestyleTransient(),
            Component.For<ServerValidator>().LifestyleTransient(),
            // The configuration file of the data directory (data/config.yaml); without one, the defaults of every
            // section. DefaultRunOptions is what the run verb reads.
            Component.For<ServerConfiguration>().UsingFactoryMethod(() => File.Exists(AppPaths.ConfigPath)
                ? ServerConfigurationYamlLoader.Load(AppPaths.ConfigPath)
                : new ServerConfiguration { Alp = LockoutConfig.Default }),
        });
        // The svc verbs' service installer (ContainerSetup.Service.cs).
        RegisterServiceInstaller(container);
        // The SFTP server plugin that the run verb starts (ContainerSetup.Plugin.cs).
        RegisterServerPlugin(container);
        // Returns the same container so registration can be chained.
        return container;
    }

    static partial void RegisterServiceInstaller(IWindsorContainer container);

    static partial void RegisterServerPlugin(IWindsorContainer container);

    public static WindsorContainer CreateContainer(settings appSettings)
    {
        return (WindsorContainer)setup(KernelExtensions.WithDefaults(new WindsorContainer()), appSettings);
    }
}
