/*
 * Registers the server's services in a Castle Windsor container. The logger, translator and level
 * switch all come from one singleton SerilogConfig. The YAML handler and validators are built on
 * each resolve from the latest schema version. License features come from a singleton that
 * connects to the license pipe asynchronously. Transient registrations such as LicenseFeatures and
 * the config model validator read the license when they are resolved, so a later license change
 * affects only objects resolved after it.
 */
namespace Rebex.SftpServer
{
    using System;
    using Castle.MicroKernel;
    using Castle.MicroKernel.Registration;
    using Castle.Windsor;
    using Completion;
    using Completion.Templates;
    using Config.YamlConfig;
    using Config.YamlDeserialization;
    using FluentValidation;
    using Licensing;
    using UI;
    using UI.Model.Config;
    using UI.Validation;

    public static class WindsorInstaller
    {
        public static IWindsorContainer ConfigureContainer(this IWindsorContainer container)
        {
            container.Register(
                Component.For<FirewallWrapper, IFirewallWrapper>()
                    .UsingFactoryMethod(_ => new FirewallWrapper(_.Resolve<ProgramTranslator>(),
                        _.Resolve<GlobalLoggingLevelSwitch>(), _.Resolve<IClock>()))
                    .LifestyleTransient(),
                Component.For<ServerConfigurationEditor>()
                    .UsingFactoryMethod(_ =>
                    {
                        var yaml = _.Resolve<IYaml>();
                        // The validator is passed as a factory, so each use resolves a new one
                        // with the strictness and license features current at that moment.
                        return new ServerConfigurationEditor(
                            () => _.Resolve<IValidator<ServerConfigurationModel>>(),
                            yaml.Schema,
                            _.Resolve<IProgramLogger>());
                    })
                    .LifestyleTransient(),
                Component.For<IValidator<ServerConfigurationModel>>()
                    .UsingFactoryMethod(_ => new ServerConfigModelValidator(
                        _.Resolve<IYaml>().Schema.IsStrict,
                        _.Resolve<ObtainLicensedFeatures>().CurrentLicensedFeatures.DetailedPathFilterLogging))
                    .LifestyleTransient(),
                Component.For<IYaml>()
                    .UsingFactoryMethod(_ => _.Resolve<IYamlFactory>().DefaultIsolation())
                    .LifestyleTransient()
                    .OnlyNewServices(),
                Component.For<SerilogConfig>()
                    .UsingFactoryMethod(_ => new SerilogConfig(AppPaths.LoggingConfigFileName))
                    .LifestyleSingleton()
                    .OnlyNewServices(),
                Component.For<IProgramLogger, ILoggingSink>()
                    .UsingFactoryMethod(_ => _.Resolve<SerilogConfig>().Logger)
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<ProgramTranslator>()
                    .UsingFactoryMethod(_ => _.Resolve<SerilogConfig>().CompletionTranslator)
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<GlobalLoggingLevelSwitch>()
                    .UsingFactoryMethod(_ => _.Resolve<SerilogConfig>().LevelSwitch)
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<PathProvider>()
                    .Named("RebexDorviFen")
                    .UsingFactoryMethod(() => new PathProvider(AppInstances.DorviFenServer, "DorviFenServer",
                        CommandLineEntities.OptionNames.ConfigFileName)),
                Component.For<PathProvider>()
                    .Named("RebexDorviFenWA")
                    .UsingFactoryMethod(() => new PathProvider(AppInstances.PritemexUI,
                        "PritemexWebAdministration", CommandLineEntities.OptionNames.ConfigFileName)),
                Component.For<TemplateExpander>()
                    .LifestyleSingleton(),
                Component.For<ObtainLicensedFeatures, ILicenseUpdater>()
                    .UsingAsyncFactoryMethod<ObtainLicensedFeatures, ObtainLicensedFeaturesAsService>(() =>
                        ObtainLicensedFeaturesAsService.Create(AppPaths.LicensePipeName, AppPaths.LicenseFileName,
                            LicenseKeys.Default, AppInstance.SftpServer))
                    .LifestyleSingleton()
                    .OnlyNewServices(),
                Component.For<LicenseFeatures>()
                    .UsingFactoryMethod(_ => _.Resolve<ObtainLicensedFeatures>().CurrentLicensedFeatures)
                    .LifestyleTransient(),
                Component.For<IValidator<ServerConfigurationYaml>>()
                    .ImplementedBy<ServerConfigYamlValidator>()
                    .LifestyleTransient(),
                Component.For<IYamlFactory>()
                    .UsingFactoryMethod(_ => _.Resolve<YamlSchemaVersions>().Latest)
                    .OnlyNewServices()
                    .LifestyleTransient(),
                Component.For<ServerConfigurationSaveLoader>()
                    .ImplementedBy<ServerConfigurationSaveLoader>()
                    .LifestyleSingleton(),
                Component.For<ReactiveConfig>()
                    .UsingFactoryMethod(_ => _.Resolve<ServerConfigurationSaveLoader>().Configuration),
                Component.For<Func<ReactiveConfig>>()
                    .UsingFactoryMethod(_ => () => _.Resolve<ReactiveConfig>()));
            return container;
        }

        public static T Resolve<T>(this IKernel kernel)
        {
            return kernel.Resolve<T>();
        }

        public static T Resolve<T>(this IKernel kernel, string service)
        {
            return kernel.Resolve<T>(service);
        }
    }
}
