/*
 * Registers services in a Castle Windsor container through two extension methods, each returning
 * the same container so calls can be chained. wgzyi registers the admin web's shared singletons,
 * one transient FluentValidation validator per model, the identity stores, the antiforgery cookie
 * filter, and factories for authentication, admin accounts and authorization. yfstp always
 * registers a tmmig carrying the interactive flag. Only in interactive mode does it also register
 * its own amzcu, qnudz, identity, authentication and etkqg components. Several wgzyi registrations
 * use OnlyNewServices, so if yfstp has already registered amzcu, snuoo, dylmi, hloct or etkqg,
 * those earlier registrations are kept.
 */
using System;
using System.Linq;
using System.Security.Principal;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using Microsoft.AspNetCore.Identity;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Models.Configuration;
using Rebex.SftpServer.WebConfig;
using Serilog;

namespace rnvax
{
  /// <summary>
  /// Dependency injection container initialization.
  /// </summary>
  public static class oukfp
  {
    /// <summary>
    /// Registers admin web related services in <see cref="IWindsorContainer"/>.
    /// </summary>
    /// <param name="container">Dependency injection container.</param>
    /// <param name="webConfig">Web config.</param>
    public static IWindsorContainer wgzyi(this IWindsorContainer container, WebConfiguration webConfig)
    {
      // Rejects a null config up front because it is registered below as a singleton instance that
      // other components resolve.
      if (webConfig == null)
        throw new ArgumentNullException(nameof(webConfig));

      // A single Register call adds everything. Validators are transient, so each resolution gets
      // a new one. tbptn comes from cukzv.mhfxs, and ddlqc falls back to ddlqc.smycv when
      // qxckt.gytkw or its sgnlk is null.
      container.Register(
        // --- main
        Component.For<tbptn>()
          .UsingFactoryMethod<tbptn>(() => cukzv.mhfxs)
          .LifestyleSingleton(),
        Component.For<WebConfiguration>()
          .Instance(webConfig)
          .LifestyleSingleton(),

        // --- configuration validators
        Component.For<IValidator<EndpointConfigurationModel>>()
          .ImplementedBy<vxznh>()
          .LifestyleTransient(),
        Component.For<IValidator<LoginData>>()
          .ImplementedBy<ovrzg>()
          .LifestyleTransient(),
        Component.For<IValidator<LoggingSectionModel>>()
          .ImplementedBy<uvmpo>()
          .LifestyleTransient(),
        Component.For<IValidator<SshAlgorithmsModel>>()
          .ImplementedBy<mhpif>()
          .LifestyleTransient(),
        Component.For<IValidator<SshSectionModel>>()
          .ImplementedBy<hffoo>()
          .LifestyleTransient(),
        Component.For<IValidator<SshShellSectionModel>>()
          .ImplementedBy<piepw>()
          .LifestyleTransient(),
        Component.For<IValidator<UpdateLicenseModel>>()
          .ImplementedBy<douqr>()
          .LifestyleTransient(),
        Component.For<IValidator<UserEditModel>>()
          .ImplementedBy<nhogw>()
          .LifestyleTransient(),
        Component.For<IValidator<UsersSectionModel>>()
          .ImplementedBy<yswev>()
          .LifestyleTransient(),
        Component.For<IValidator<UserLockoutModel>>()
          .ImplementedBy<ktpqd>()
          .LifestyleTransient(),
        Component.For<IValidator<WebConfiguration>>()
          .ImplementedBy<ieofs>()
          .LifestyleTransient(),

        // --- Identity
        Component.For<snuoo, dylmi>()
          .UsingFactoryMethod(k => k.Resolve<erdlv>().gphqu)
          .LifestyleSingleton()
          .OnlyNewServices(),

        Component.For<ddlqc>()
          .UsingFactoryMethod(k => k.Resolve<qxckt>().gytkw?.sgnlk ?? ddlqc.smycv)
          .LifestyleTransient(),

        Component.For<jggtv>()
          .UsingFactoryMethod(k => new cfebo(
            Log.Logger,
            k.Resolve<dylmi>(),
            k.Resolve<uottr>(),
            k.Resolve<tbptn>()))
          .LifestyleTransient(),

        Component.For<IUserStore<cukzv>, IUserRoleStore<cukzv>>()
          .ImplementedBy<jldsg>()
          .LifestyleSingleton(),
        Component.For<IRoleStore<fbpae>>()
          .ImplementedBy<sgxcd>()
          .LifestyleSingleton(),

        // --- Antiforgery cookie filter
        Component.For<cwwsx>()
          .ImplementedBy<cwwsx>()
          .LifestyleSingleton(),

        // --- Authentication
        guvjz.vwhqy<hloct, ccgnr>(Component.For<hloct>(), () => ccgnr.dkddd(dharo.pazsr, true, false))
          .LifestyleSingleton()
          .OnlyNewServices(),

        // --- Admin accounts
        Component.For<amzcu>()
          .UsingFactoryMethod<amzcu>(() => name => new ijvbv(name))
          .LifestyleSingleton()
          .OnlyNewServices(),

        // --- Authorization
        Component.For<teccn>()
          .UsingFactoryMethod(k =>
          {
            // A null gytkw or a null wncmg yields a fresh isifq, whose qimfv is later handed to
            // ufkdu.
            isifq authHandler = k.Resolve<qxckt>().gytkw?.wncmg ?? new isifq();
            qmxyv admin = k.Resolve<qmxyv>();
            // adminSid is set only when the admin's zuwye is a giskm; any other value, including
            // null, leaves it null.
            giskm? adminPrincipal = admin.zuwye as giskm;
            tmiyo? adminSid = adminPrincipal is null ? null : rripo.bxphi(adminPrincipal.xxgrf);

            // With no admin SID, every check goes through PermitAllAuthorizer. Because this
            // registration is transient, the choice is made again on each resolution.
            return adminSid == null
              ? new PermitAllAuthorizer()
              : new ufkdu(authHandler.qimfv, adminSid);
          })
          .OnlyNewServices()
          .LifestyleTransient(),

        Component.For<etkqg>()
          .UsingFactoryMethod(k => new qfvey(() => k.Resolve<qmxyv>().zuwye is giskm principal ? rripo.axibg(principal.xxgrf) : null))
          .LifestyleSingleton()
          .OnlyNewServices(),

        // Register SecurityHelper
        Component.For<yvepr>()
          .LifestyleSingleton());

      // Returning the container allows chaining, for example container.wgzyi(config).yfstp(false).
      return container;
    }

    /// <summary>
    /// Registers service control related services in <see cref="IWindsorContainer"/>.
    /// </summary>
    /// <param name="container">Dependency injection container.</param>
    /// <param name="isInteractive">Indicates if the service control service is running in non-service mode.</param>
    public static IWindsorContainer yfstp(this IWindsorContainer container, bool isInteractive)
    {
      // tmmig is registered in both modes and holds the flag passed in.
      container.Register(
        Component.For<tmmig>()
          .Instance(new tmmig(isInteractive))
          .LifestyleSingleton()
      );

      // The rest is registered only in interactive mode. Here etkqg becomes a wpown holding the
      // PhysicalPath of every zksno mapping of every user returned by dylmi.lvzie, collected when
      // the singleton is first created.
      if (isInteractive)
      {
        // The amzcu factory ignores the account name and returns a new aaxxe on each call. hloct
        // reads .Result of the same ccgnr.dkddd call that wgzyi passes to guvjz.vwhqy, and wraps
        // it in domau.
        container.Register(
          Component.For<amzcu>()
            .UsingFactoryMethod<amzcu>(() => name => new aaxxe())
            .LifestyleSingleton(),

          Component.For<qnudz>()
            .ImplementedBy<apmvi>()
            .LifestyleSingleton(),

          // --- Identity
          Component.For<snuoo, dylmi>()
            .UsingFactoryMethod(k => new qyerb(k.Resolve<erdlv>().gphqu))
            .LifestyleSingleton(),

          // --- Authentication
          Component.For<hloct>()
            .UsingFactoryMethod(k => new domau(ccgnr.dkddd(dharo.pazsr, true, false).Result))
            .LifestyleSingleton(),

          // --- Authorization
          Component.For<etkqg>()
            .UsingFactoryMethod(k => new wpown(k.Resolve<dylmi>().lvzie()
              .SelectMany(user => user.zksno)
              .Select(mapping => mapping.PhysicalPath)
              .ToArray()))
            .LifestyleSingleton()
        );
      }

      return container;
    }

    /// <summary>
    /// This fallback authorizer is used when no admin SID is found: xcsjx returns true for every
    /// user and every sid, including a null sid.
    /// </summary>
    private class PermitAllAuthorizer : teccn
    {
      public bool xcsjx(cukzv user, tmiyo? sid) => true;
    }
  }
}
