/*
 * Registers the admin web's services in a Castle Windsor container in two layers. RegisterCommon
 * installs the defaults: validators, the JSON web configuration provider, a runtime configuration
 * store that also acts as user manager and repository, identity stores, host key lookup and a
 * process-based server controller factory. RegisterWithWindowsService records whether the Windows
 * service is installed. Only when it is installed does it add service-specific components for
 * several of the same services. Registrations marked OnlyNewServices are skipped when their
 * service already has a component, so the order in which the two methods run decides which of
 * those implementations the container keeps.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using Microsoft.AspNetCore.Identity;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Models.Configuration;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.WebConfig;
using System.Linq;
using System.Security.Principal;

namespace Rebex.SftpServer.AdminWeb
{
	public static class ContainerExtensions
	{
		/// <summary>
		/// Kept in static fields so that every container built in this process resolves the same
		/// factory object for each mode, instead of one per container.
		/// </summary>
		private static ServerControllerFactory standaloneControllerFactory;
		private static ServerControllerFactory serviceControllerFactory;

		public static IWindsorContainer RegisterCommon(this IWindsorContainer container, WebConfiguration webConfiguration)
		{
			if (webConfiguration == null) throw new System.ArgumentNullException(nameof(webConfiguration));

			container.Register(Component.For<SftpUserPasswordValidator>()
				.UsingFactoryMethod<SftpUserPasswordValidator>(() => new SftpUserPasswordValidator(User.ValidatePassword)).LifestyleSingleton());

			container.Register(Component.For<IWebConfigurationProvider>().ImplementedBy<JsonWebConfigurationProvider>()
				.LifestyleSingleton());
			container.Register(Component.For<WebConfiguration>().Instance(webConfiguration).LifestyleSingleton());
			container.Register(Component.For<IValidator<UserEditModel>>().ImplementedBy<UserEditModelValidator>()
				.LifestyleTransient());
			container.Register(Component.For<IValidator<WebConfiguration>>().ImplementedBy<WebConfigurationValidator>()
				.LifestyleTransient());
			container.Register(Component.For<IValidator<ServerConfigurationModel>>().ImplementedBy<ServerConfigurationModelValidator>()
				.LifestyleTransient());
			
			container.Register(Component.For<RuntimeConfigurationStore>()
				.UsingFactoryMethod(kernel => new RuntimeConfigurationStore(WellKnownPaths.RuntimeConfigurationFile)).LifestyleSingleton().OnlyNewServices());

			// Both interfaces resolve to the single RuntimeConfigurationStore singleton, so user
			// edits and user lookups share one object; UserStore depends on this when it casts its
			// IUserManager to IUserRepository.
			container.Register(Component.For<IUserManager, IUserRepository>()
				.UsingFactoryMethod(kernel => kernel.Resolve<RuntimeConfigurationStore>()).LifestyleSingleton().OnlyNewServices());

			// Transient, so each resolve reads the accessor again and sees its current value;
			// AppSettings.Default is used while the accessor holds nothing.
			container.Register(Component.For<AppSettings>().UsingFactoryMethod(kernel =>
			{
				var accessor = kernel.Resolve<AppSettingsAccessor>();
				return accessor.Current == null ? AppSettings.Default : accessor.Current.Settings;
			}).LifestyleTransient());

			container.Register(Component.For<IUserStoreFactory>().UsingFactoryMethod<UserStoreFactory>(kernel =>
				new UserStoreFactory(Serilog.Log.Logger, kernel.Resolve<IUserRepository>(), kernel.Resolve<IServerConfigurationProvider>(), kernel.Resolve<SftpUserPasswordValidator>())
			).LifestyleTransient());

			container.Register(Component.For<IUserStore<User>, IUserRoleStore<User>>().ImplementedBy<UserStore>()
				.LifestyleSingleton());
			container.Register(Component.For<IRoleStore<Role>>().ImplementedBy<RoleStore>()
				.LifestyleSingleton());
			container.Register(Component.For<AntiforgeryCookieAttribute>().ImplementedBy<AntiforgeryCookieAttribute>()
				.LifestyleSingleton());

			container.Register(Component.For<ISshHostKeyLocator>().UsingFactoryMethod(kernel =>
					new SftpHostKeyLocator(WellKnownPaths.HostKeysDirectory, true, false)
			).LifestyleSingleton().OnlyNewServices());

			container.Register(Component.For<ServerControllerFactory>().UsingFactoryMethod(() =>
					standaloneControllerFactory ?? (standaloneControllerFactory = new ServerControllerFactory(path => new ProcessServerController(path)))
			).LifestyleSingleton().OnlyNewServices());

			// The validator calls this delegate later, so the SID comes from whatever
			// authentication context is current at that call; a principal that is not a
			// WindowsPrincipal yields a null SID.
			container.Register(Component.For<IPathMappingValidator>().UsingFactoryMethod(kernel =>
				new SidPathMappingValidator(() => ((kernel.Resolve<IAuthenticationContext>().Principal as WindowsPrincipal)?.Identity as WindowsIdentity)?.User)
			).LifestyleSingleton().OnlyNewServices());

			return container;
		}

		public static IWindsorContainer RegisterWithWindowsService(this IWindsorContainer container,
			bool isWin32ServiceRegistered)
		{
			container.Register(Component.For<WindowsServiceRegistration>()
				.Instance(new WindowsServiceRegistration(isWin32ServiceRegistered)).LifestyleSingleton());

			// WindowsServiceRegistration is registered in both cases so consumers can ask whether
			// the service is installed; the registrations below apply only when it is.
			if (!isWin32ServiceRegistered) return container;

			// The name argument is ignored: every controller this factory makes is a
			// WindowsServiceServerController.
			container.Register(Component.For<ServerControllerFactory>()
				.UsingFactoryMethod(() => serviceControllerFactory ?? (serviceControllerFactory = new ServerControllerFactory(name => new WindowsServiceServerController()))).LifestyleSingleton());
			container.Register(Component.For<IRoleProvider>().ImplementedBy<WindowsRoleProvider>().LifestyleSingleton());
			container.Register(Component.For<IWebConfigurationProvider>()
				.UsingFactoryMethod(kernel => new WindowsRegistryWebConfigurationProvider(kernel.Resolve<ServiceParameters>().RegistryKey)).LifestyleSingleton());
			// Built from the RuntimeConfigurationStore in the container, which RegisterCommon
			// registers, so that component must be present when this one is first resolved.
			container.Register(Component.For<IUserManager, IUserRepository>()
				.UsingFactoryMethod(
					kernel => new WindowsServiceUserManager(kernel.Resolve<RuntimeConfigurationStore>())
				).LifestyleSingleton());

			container.Register(Component.For<ISshHostKeyLocator>().UsingFactoryMethod(kernel =>
				new FirstFoundSshHostKeyLocator(new SftpHostKeyLocator(WellKnownPaths.HostKeysDirectory, true, false))
			).LifestyleSingleton());

			// As a singleton, the array of every user's mapped physical paths is collected once,
			// at first resolve; users or mappings added afterwards are not in it.
			container.Register(Component.For<IPathMappingValidator>().UsingFactoryMethod(kernel => new ServiceTryRunPathMappingValidator(kernel.Resolve<IUserRepository>().GetUsers().SelectMany(u => u.PathMappings).Select(m => m.PhysicalPath).ToArray())).LifestyleSingleton());

			return container;
		}
	}
}
