/*
 * Registers the program's components in a Windsor container, mostly through factory methods.
 * Several singletons are taken from properties of one udkch instance. The uvpli license holder is
 * a singleton. Pieces that depend on it, such as krbig and the lfjbk validator, are transient, so
 * each resolve reads uvpli.ykhop afresh. The two tgxqb components are told apart only by name.
 */
using System;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

#nullable enable

namespace przdo
{
    public static class rrilw
    {
        /// <summary>
        /// This is an extension method, so registration chains on the container. Entries marked
        /// OnlyNewServices are skipped when their service is already registered, so an earlier
        /// registration of that service wins.
        /// </summary>
        public static IWindsorContainer wdsjq(this IWindsorContainer p0)
        {
            // moqbx gets a factory for its validator rather than an instance, so the validator,
            // and the license features it reads, are resolved only when moqbx calls it. analy is
            // rebuilt on each resolve from vhhck.xnzzb(). vhhck in turn comes from yasty.cgrly,
            // and the container caches neither.
            p0.Register(Component.For<mheoe, ojisc>()
                    .UsingFactoryMethod(k => new mheoe(k.Resolve<dcvie>(), k.Resolve<eudib>(), k.Resolve<afpvu>()))
                    .LifestyleTransient(),
                Component.For<moqbx>()
                    .UsingFactoryMethod(k => new moqbx(
                        () => k.Resolve<IValidator<lfjbk>>(),
                        k.Resolve<analy>().ujzlb,
                        k.Resolve<trdmj>()))
                    .LifestyleTransient(),
                Component.For<IValidator<lfjbk>>()
                    .UsingFactoryMethod(k => new tnvcd(k.Resolve<analy>().ujzlb.wcchs, k.Resolve<uvpli>().ykhop.rouau))
                    .LifestyleTransient(),
                Component.For<analy>()
                    .UsingFactoryMethod(k => k.Resolve<vhhck>().xnzzb())
                    .LifestyleTransient()
                    .OnlyNewServices(),
                Component.For<udkch>()
                    .UsingFactoryMethod(_ => new udkch(bbxgh.lwvud))
                    .LifestyleSingleton()
                    .OnlyNewServices(),
                Component.For<trdmj, cnvhp>()
                    .UsingFactoryMethod(k => k.Resolve<udkch>().ozexo)
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<dcvie>()
                    .UsingFactoryMethod(k => k.Resolve<udkch>().fnwyx)
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<eudib>()
                    .UsingFactoryMethod(k => k.Resolve<udkch>().gdquh)
                    .OnlyNewServices()
                    .LifestyleSingleton(),
                Component.For<tgxqb>()
                    .Named(przdo.tOzQ.cSgu)
                    .UsingFactoryMethod(() => new tgxqb(pnpft.zklhy, przdo.tOzQ.LFWc, dremj.enycr)),
                Component.For<tgxqb>()
                    .Named(przdo.tOzQ.hTFk)
                    .UsingFactoryMethod(() => new tgxqb(pnpft.kwsgl, przdo.tOzQ.dWU, dremj.enycr)),
                Component.For<wvgic>()
                    .LifestyleSingleton(),
                ghcuu.obait<uvpli, fzlef>(Component.For<uvpli, cgjsw>(), () => fzlef.xlyls(bbxgh.ydhsw, bbxgh.fitmg, lcrkq.ysfpe))
                    .LifestyleSingleton()
                    .OnlyNewServices(),
                Component.For<krbig>()
                    .UsingFactoryMethod(k => k.Resolve<uvpli>().ykhop)
                    .LifestyleTransient(),
                Component.For<IValidator<ServerConfigurationYaml>>()
                    .ImplementedBy<qvunm>()
                    .LifestyleTransient(),
                Component.For<vhhck>()
                    .UsingFactoryMethod(k => k.Resolve<yasty>().cgrly)
                    .OnlyNewServices()
                    .LifestyleTransient(),
                Component.For<jogof>()
                    .ImplementedBy<jogof>()
                    .LifestyleSingleton(),
                Component.For<hhodz>()
                    .UsingFactoryMethod(k => k.Resolve<jogof>().xkypu),
                Component.For<Func<hhodz>>()
                    .UsingFactoryMethod<Func<hhodz>>(k => k.Resolve<hhodz>)
                );
            // Returning the container lets registration calls be chained.
            return p0;
        }

        public static T khzbo<T>(this IKernel p0)
        {
            return p0.Resolve<T>();
        }

        /// <summary>
        /// Resolves a component by name, as the two tgxqb entries under tOzQ.cSgu and tOzQ.hTFk
        /// require.
        /// </summary>
        public static T avfjl<T>(this IKernel p0, string p1)
        {
            return p0.Resolve<T>(p1);
        }
    }
}
