// Written from its callers: the runner's host (garrito.CliRunner: UseStartup<Startup>, Startup.RunAsDemo) and the
// controllers, hubs and filters of this folder, which no file registered. MVC with the controllers of this assembly,
// Identity's cookie sign-in over the server's users (UserStore), the antiforgery cookie that the controllers check,
// SignalR with the service hub, and the page of the "web" folder (index.html at "/"). The server's own components
// (058's UserMan over the users' database, the configuration, the service installer) come from the server's
// container setup (002's ContainerSetup), so the admin shares them with the server's verbs.
using System;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using FluentValidation;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Rebex.SftpServer.AdminWeb.Hubs;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Models.Configuration;
using Rebex.SftpServer.AdminWeb.Services;
using Rebex.SftpServer.AdminWeb.Services.Factories;
using Rebex.SftpServer.AdminWeb.Utils.Providers;
using Rebex.SftpServer.AdminWeb.Validators;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.WebConfig;

namespace Rebex.SftpServer.AdminWeb
{
	public class Startup
	{
		private static bool demo;

		/// <summary>
		/// Demo mode: the configuration is read-only (<see cref="AppMode.IsReadOnly"/>).
		/// </summary>
		public static void RunAsDemo(bool isDemo) => demo = isDemo;

		public void ConfigureServices(IServiceCollection services)
		{
			services.AddMvc(options =>
			{
				// Every action needs a signed-in user unless it allows anonymous access (Auth, License/Get).
				options.Filters.Add(new AuthorizeFilter(new AuthorizationPolicyBuilder().RequireAuthenticatedUser().Build()));
				options.Filters.AddService<AntiforgeryCookieAttribute>();
			}).AddApplicationPart(typeof(Startup).Assembly);
			services.AddAntiforgery(options => options.HeaderName = "X-XSRF-TOKEN");
			services.AddIdentityCore<User>().AddSignInManager();
			services.AddAuthentication(IdentityConstants.ApplicationScheme).AddIdentityCookies(cookies => cookies.ApplicationCookie.Configure(options =>
			{
				// The admin's client calls the API: an unsigned request is answered 401, not redirected to a page.
				options.Events = new CookieAuthenticationEvents
				{
					OnRedirectToLogin = context => { context.Response.StatusCode = 401; return System.Threading.Tasks.Task.CompletedTask; },
					OnRedirectToAccessDenied = context => { context.Response.StatusCode = 403; return System.Threading.Tasks.Task.CompletedTask; },
				};
			}));
			services.AddSignalR();
		}

		public void ConfigureContainer(IWindsorContainer container)
		{
			container.Register(
				Component.For<ServerUserManager, IUserManager, IUserRepository>().ImplementedBy<ServerUserManager>(),
				Component.For<IServerConfiguration>().ImplementedBy<ServerValidationConfiguration>(),
				Component.For<Microsoft.AspNetCore.Identity.IUserStore<User>>().ImplementedBy<UserStore>().LifestyleTransient(),
				Component.For<IAuthenticator>().ImplementedBy<ServerAuthenticator>(),
				Component.For<IPasswordLockoutService>().ImplementedBy<PasswordLockoutService>(),
				Component.For<Func<IServicesOverview>>().Instance(() => new ServicesOverview(new StandaloneServicesOverview(Environment.UserName))),
				Component.For<garrito.IUserPathValidator>().ImplementedBy<ServerUserPathValidator>(),
				Component.For<ICreateServiceController>().Instance(name => new Rebex.SftpServer.Service.ServiceController(name)),
				Component.For<AntiforgeryCookieAttribute>().LifestyleTransient(),
				Component.For<OutputSender>(),
				Component.For<ILicenseProvider, ILicenseUpdater>().ImplementedBy<ServerLicense>(),
				Component.For<IValidator<LoginData>>().ImplementedBy<LoginDataValidator>().LifestyleTransient(),
				Component.For<IValidator<UpdateLicenseModel>>().ImplementedBy<UpdateLicenseModelValidator>().LifestyleTransient(),
				Component.For<IValidator<UserEditModel>>().ImplementedBy<UserEditModelValidator>().LifestyleTransient(),
				Component.For<IValidator<UserLockoutModel>>().ImplementedBy<UserLockoutModelValidator>().LifestyleTransient(),
				Component.For<IValidator<ServerConfigurationYaml>>().ImplementedBy<ServerConfigurationYamlValidator>().LifestyleTransient(),
				// The log pages: the server's configuration as its start reads it (its log folder).
				Component.For<bovsh.ServerConfiguration>().UsingFactoryMethod(ServerConfigurationLogs.Load).LifestyleTransient(),
				// The configuration pages: the server's configuration file, and the validators of its section models.
				Component.For<AppMode, Service.AppMode.ApplicationMode>().Instance(new AppMode(demo)),
				Component.For<ConfigurationRepositoryBase, Utils.Configuration.IConfigurationRepository>().ImplementedBy<ConfigurationRepository>(),
				Component.For<Func<ServicesOverview>>().Instance(() => new ServicesOverview(new StandaloneServicesOverview(Environment.UserName))),
				Component.For<IValidator<LoggingSectionModel>>().ImplementedBy<LoggingSectionModelValidator>().LifestyleTransient(),
				Component.For<IValidator<SshShellSectionModel>>().ImplementedBy<SshShellSectionModelValidator>().LifestyleTransient(),
				Component.For<IValidator<EndpointConfigurationModel>>().ImplementedBy<EndpointConfigurationValidator>().LifestyleTransient(),
				Component.For<IValidator<SshSectionModel>>().ImplementedBy<ServerSectionValidator<SshSectionModel>>().LifestyleTransient(),
				Component.For<IValidator<SshAlgorithmsModel>>().ImplementedBy<ServerSectionValidator<SshAlgorithmsModel>>().LifestyleTransient(),
				Component.For<IValidator<UsersSectionModel>>().ImplementedBy<ServerSectionValidator<UsersSectionModel>>().LifestyleTransient());
		}

		public void Configure(IApplicationBuilder app)
		{
			// The page (web/index.html, shipped by WebAdmin.csproj) is served at "/".
			if (System.IO.Directory.Exists("web"))
			{
				var web = new Microsoft.Extensions.FileProviders.PhysicalFileProvider(System.IO.Path.GetFullPath("web"));
				app.UseDefaultFiles(new DefaultFilesOptions { FileProvider = web });
				app.UseStaticFiles(new StaticFileOptions { FileProvider = web });
			}
			app.UseRouting();
			app.UseAuthentication();
			app.UseAuthorization();
			app.UseEndpoints(endpoints =>
			{
				endpoints.MapControllers();
				endpoints.MapHub<ServiceHub>("/hubs/service");
			});
		}
	}
}
