/*
 * Registers the application's services in a Castle Windsor container and models license state. The
 * registration extension builds most components through factory methods and derives several
 * singletons from one shared scpaw instance. fngpu records a license with its validation error and
 * keeps a validated copy only when the check passes. The tasnz interface turns two license
 * properties into features, a status, a description and an exception.
 */
#nullable enable

using System;
using FluentValidation;
using FluentValidation.Results;
using Rebex.SftpServer;
using Rebex.SftpServer.Licensing;

namespace qdhhk
{
    public static class xkhbq
    {
        /// <summary>
        /// All components go into a single Register call, and the same container is returned so
        /// calls can be chained. Entries marked OnlyNewServices are skipped for services that
        /// already have a registration, so an earlier registration wins.
        /// </summary>
        public static Castle.Windsor.IWindsorContainer mrpxt(this Castle.Windsor.IWindsorContainer container) {
            // A new kdddj is built on each resolve. scpaw is created once from kugac.ipkzm, and
            // the raflm/mpakj, pfpof and nmcru singletons are read from its properties, so they
            // share that object's state. uqeds is transient and is rebuilt through btfye.cfpja()
            // on every resolve. mzevs has no lifestyle here, so the container default applies, and
            // Func<mzevs> resolves it again on each call.
            container.Register(Castle.MicroKernel.Registration.Component.For<kdddj, naeyw>()
                .UsingFactoryMethod(kernel => new kdddj(kernel.Resolve<pfpof>(), kernel.Resolve<nmcru>(), kernel.Resolve<mvpwb>()))
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component.For<zkdmo>()
                .UsingFactoryMethod(kernel =>
                {
                    var settings = kernel.Resolve<uqeds>();
                    // A method group is passed instead of a resolved validator, so each call gives
                    // zkdmo a fresh transient ajuku built from the current settings and license
                    // features.
                    Func<FluentValidation.IValidator<iukro>> validatorFactory = kernel.Resolve<FluentValidation.IValidator<iukro>>;
                    return new zkdmo(validatorFactory, settings.wpvho, kernel.Resolve<raflm>());
                })
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component
                .For<FluentValidation.IValidator<iukro>>()
                .UsingFactoryMethod(kernel => new ajuku(kernel.Resolve<uqeds>().wpvho.cmlii, kernel.Resolve<tasnz>().posmx.bxluo))
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component
                .For<uqeds>()
                .UsingFactoryMethod(kernel => kernel.Resolve<btfye>().cfpja())
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component.For<scpaw>()
                .UsingFactoryMethod(kernel => new scpaw(kugac.ipkzm))
                .LifestyleSingleton()
                .OnlyNewServices(), Castle.MicroKernel.Registration.Component
                .For<raflm, mpakj>()
                .UsingFactoryMethod(kernel => kernel.Resolve<scpaw>().mejuy)
                .OnlyNewServices()
                .LifestyleSingleton(), Castle.MicroKernel.Registration.Component.For<pfpof>()
                .UsingFactoryMethod(kernel => kernel.Resolve<scpaw>().axoum)
                .OnlyNewServices()
                .LifestyleSingleton(), Castle.MicroKernel.Registration.Component
                .For<nmcru>()
                .UsingFactoryMethod(kernel => kernel.Resolve<scpaw>().ggapa)
                .OnlyNewServices()
                .LifestyleSingleton(), Castle.MicroKernel.Registration.Component
                .For<hkfsp>()
                .Named(global::ag.aw(4674))
                .UsingFactoryMethod(() => new hkfsp(uwble.wvjea, global::ag.aw(5024), rkocu.luqzy)), Castle.MicroKernel.Registration.Component
                .For<hkfsp>()
                .Named(global::ag.aw(5040))
                .UsingFactoryMethod(() => new hkfsp(uwble.qiyld, global::ag.aw(5039), rkocu.luqzy)), Castle.MicroKernel.Registration.Component
                .For<jojcd>()
                .LifestyleSingleton(), yflqi.mcqfy<tasnz, luxxa>(Castle.MicroKernel.Registration.Component.For<tasnz, ybfhq>(), () => luxxa.wpqqv(kugac.huiom, kugac.lacpv, nzowo.lpckq))
                .LifestyleSingleton()
                .OnlyNewServices(), Castle.MicroKernel.Registration.Component.For<lczqp>()
                .UsingFactoryMethod(kernel => kernel.Resolve<tasnz>().posmx)
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component
                .For<IValidator<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml>>()
                .ImplementedBy<qplsp>()
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component
                .For<btfye>()
                .UsingFactoryMethod(kernel => kernel.Resolve<qnlwf>().bmxcu)
                .OnlyNewServices()
                .LifestyleTransient(), Castle.MicroKernel.Registration.Component
                .For<sgerw>().ImplementedBy<sgerw>()
                .LifestyleSingleton(), Castle.MicroKernel.Registration.Component
                .For<mzevs>()
                .UsingFactoryMethod(kernel => kernel.Resolve<sgerw>().ytzkx), Castle.MicroKernel.Registration.Component
                .For<Func<mzevs>>()
                .UsingFactoryMethod(kernel => new Func<mzevs>(kernel.Resolve<mzevs>)));
            return container;
        }

        /// <summary>
        /// Generic shorthand for kernel.Resolve&lt;T&gt;; ewrip below does the same for a component
        /// looked up by key.
        /// </summary>
        public static T dfhpe<T>(this Castle.MicroKernel.IKernel kernel) {
            return kernel.Resolve<T>();
        }

        public static T ewrip<T>(this Castle.MicroKernel.IKernel kernel, string key) {
            return kernel.Resolve<T>(key);
        }
    }

    /// <summary>
    /// ucwcb holds the license that was checked, yxxwt holds it only if it passed, and kgihs holds
    /// the validation error, which is null on success.
    /// </summary>
    public readonly struct fngpu
    {
        public readonly LicenseData? ucwcb;
        public readonly LicenseData? yxxwt;
        public readonly string? kgihs;
        public fngpu(LicenseData license) {
            string? error = license.Validate(uhcjd.xwole);
            kgihs = error;
            ucwcb = license;
            // A non-null error means validation failed, so the valid-license slot stays null while
            // the license itself is kept.
            if (error != default)
            {
                yxxwt = default;
                return;
            }
            yxxwt = license;
        }

        fngpu(string error) {
            // This is the error-only state that xhkgd creates. A null message is rejected so the
            // instance always has an error to report.
            kgihs = error ?? throw new ArgumentNullException(global::ag.aw(4997));
            ucwcb = default;
            yxxwt = default;
        }

        /// <summary>
        /// Runs validation again on the stored license. An error-only instance has no license, so
        /// it is returned unchanged with its message.
        /// </summary>
        public fngpu aykyf() {
            if (ucwcb == null)
            {
                return this;
            }
            return new fngpu(ucwcb);
        }

        public static fngpu xhkgd(string error) {
            return new fngpu(error);
        }
    }

    public interface tasnz
    {
        private static readonly lczqp emptyFeatures;
        public lczqp posmx {
            get {
                // With no valid license, or when Features() returns null, every such caller gets
                // the same shared empty lczqp created in the static constructor.
                var license = ValidLicense;
                if (license != null)
                {
                    var features = license.Features();
                    if (features != null)
                    {
                        return features;
                    }
                }
                return emptyFeatures;
            }
        }
        public zkpjn ecgey() {
            var license = LicenseData;
            zkpjn status;
            if (license != null)
            {
                status = license.ValidateGetStatus(uhcjd.xwole);
            }
            else
            {
                // A missing license maps straight to zkpjn.qpfiu without validation.
                status = zkpjn.qpfiu;
            }
            return status;
        }

        public string? rthek() {
            var status = ecgey();
            return LicenseData.LicenseStatusDescription(status);
        }

        public void eytki() {
            var description = rthek();
            // A null description counts as success. Any other text is wrapped in a
            // ValidationException, passed through xtxzb.vciqx and thrown.
            if (description != default) throw xtxzb.vciqx<System.ComponentModel.DataAnnotations.ValidationException>(new System.ComponentModel.DataAnnotations.ValidationException(description));
        }
        
        static tasnz() => emptyFeatures = new lczqp();

        event EventHandler<fngpu> fzqsx;

        LicenseData? LicenseData { get; }
        LicenseData? ValidLicense { get; }
    }
}
