/*
 * Registers the application's components with a Castle Windsor container and builds the container
 * used at startup. Most registrations use factory lambdas that pull their dependencies from the
 * kernel only when the component is first resolved, so their order inside the single Register call
 * does not matter. CreateContainer passes a fresh container through ktika.nphgx, adds these
 * registrations, and casts the result back to WindsorContainer. Lifestyles differ: fuabu and jrllz
 * are transient, several components are explicit singletons, and the rest keep Windsor's default
 * singleton lifestyle.
 */
namespace wypqm
{
    using System;

    public static class ContainerConfiguration
    {
        /// <summary>
        /// Works as an extension method and returns its argument, so calls can be chained;
        /// CreateContainer's cast depends on getting the same container back.
        /// </summary>
        public static global::Castle.Windsor.IWindsorContainer RegisterApplicationComponents(this global::Castle.Windsor.IWindsorContainer p0)
        {
            // Nothing is constructed here, because each factory lambda runs at resolve time. The
            // tvorn entry uses OnlyNewServices, so Windsor skips it for any service that is
            // already registered. The rrzhd factory passed to jrllz resolves zlxyf, myxgf and
            // fuabu again on every call, and since fuabu is transient, each rrzhd gets a new one.
            p0.Register(
                global::Castle.MicroKernel.Registration.Component.For<fuabu>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        fuabu>(
                        kernel => new fuabu(kernel.Resolve<zyzqr>().clflp))).LifestyleTransient(),
                global::Castle.MicroKernel.Registration.Component
                    .For<global::Rebex.SftpServer.ConsoleApp.ConsoleAppVerbHandler>(),
                global::Castle.MicroKernel.Registration.Component.For<mrotp>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        mrotp>(
                        kernel => new mrotp(
                            ktika.ndwqo<tkkii>(kernel, global::g.ad(10489)),
                            ktika.ndwqo<tkkii>(kernel, global::g.ad(13304)),
                            ktika.wizod<global::Rebex.SftpServer.ConsoleApp.ConsoleAppVerbHandler>(kernel),
                            ktika.wizod<jxyay>(kernel)))),
                global::Castle.MicroKernel.Registration.Component.For<owiim>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        owiim>(
                        kernel => new owiim(
                            ktika.ndwqo<tkkii>(kernel, global::g.ad(10489)),
                            ktika.ndwqo<tkkii>(kernel, global::g.ad(13304))))),
                global::Castle.MicroKernel.Registration.Component.For<hzhjn>(),
                global::Castle.MicroKernel.Registration.Component.For<ovwvx>().LifestyleSingleton(),
                global::Castle.MicroKernel.Registration.Component.For<fefur>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        fefur>(
                        kernel => kernel.Resolve<mwole>().ndjdk().gtlrp)),
                global::Castle.MicroKernel.Registration.Component.For<jrllz>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        jrllz>(
                        kernel => new jrllz(logger => new rrzhd(
                            logger,
                            kernel.Resolve<zlxyf>(),
                            kernel.Resolve<myxgf>(),
                            kernel.Resolve<fuabu>())))).LifestyleTransient(),
                global::Castle.MicroKernel.Registration.Component.For<tvorn>().UsingFactoryMethod(
                    new Func<
                        dksvb>(
                        () => new dksvb(vvlct.yjhmx, false, true))).OnlyNewServices().LifestyleSingleton(),
                global::Castle.MicroKernel.Registration.Component.For<ybkwa>().LifestyleSingleton(),
                global::Castle.MicroKernel.Registration.Component.For<vvbxy>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        vvbxy>(
                        kernel =>
                        {
                            // The level comes from mlrni when that value is non-null and falls
                            // back to Warning otherwise. For example, a null mlrni gives vvbxy
                            // LogEventLevel.Warning. Since vvbxy is a singleton, the level is read
                            // once, at its first resolution.
                            var level = kernel.Resolve<mwole>().ndjdk().vutsc.mlrni is { } x ? x.yyurq : global::Serilog.Events.LogEventLevel.Warning;
                            // ybkwa is a singleton, so every vvbxy shares the same instance.
                            return new vvbxy(kernel.Resolve<zlxyf>(), kernel.Resolve<ybkwa>(), level);
                        })).LifestyleSingleton(),
                global::Castle.MicroKernel.Registration.Component.For<hyzug>().UsingFactoryMethod(
                    new Func<
                        global::Castle.MicroKernel.IKernel,
                        hyzug>(
                        kernel =>
                        {
                            // hyzug keeps the default singleton lifestyle, so this flag is checked
                            // only once, when hyzug is first resolved. Changing Enabled afterwards
                            // does not switch the implementation.
                            if (ktika.wizod<jjity>(kernel).ajzlz.Enabled) return ssokg.htaxa(vvlct.dvvdw);
                            // This branch is used when ajzlz.Enabled is false.
                            return new jdafi();
                        })));
            // Returning the argument keeps the method chainable.
            return p0;
        }

        /// <summary>
        /// ktika.nphgx must return a WindsorContainer, or the cast throws InvalidCastException.
        /// </summary>
        public static global::Castle.Windsor.WindsorContainer CreateContainer() => (global::Castle.Windsor.WindsorContainer)RegisterApplicationComponents(
            ktika.nphgx(new global::Castle.Windsor.WindsorContainer()));
    }
}
