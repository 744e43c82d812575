using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Rebex.SftpServer;
using Rebex.SftpServer.AdminWeb;
using Rebex.SftpServer.AdminWeb.Cli;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.WebConfig;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace garrito
{
    /// <summary>
    /// Logger factory.
    /// </summary>
    public class ConfigKeyPathLoggerFactory : roxem
    {
        private readonly IEnumerable<string> configKeyPath;
        /// <summary>
        /// Creates <see cref="ConfigKeyPathLoggerFactory"/> instance.
        /// </summary>
        /// <param name="configKeyPath">Json property path.</param>
        public ConfigKeyPathLoggerFactory(
            IEnumerable<string> configKeyPath)
        {
            this.configKeyPath = configKeyPath ?? throw new ArgumentNullException(nameof(configKeyPath));
        }
        /// <summary>
        /// Creates <see cref="Serilog.ILogger"/> instance.
        /// </summary>
        /// <param name="logger"><see cref="Serilog.ILogger"/> instance to be wrapped.</param>
        /// <param name="outputProperties">Property values to be outputed of logged messages.</param>
        public fkdom gzlcd(Serilog.ILogger logger, params string[] outputProperties) =>
            new pwipq(
                new hldnq(logger, outputProperties),
                configKeyPath);
    }
    /// <summary>
    /// Call backs for <see cref="cjuja"/>.
    /// </summary>
    public class NullProgramCallbacks : cjuja
    {
        /// <inheritdoc />
        public Task dryce(string programName) => Task.CompletedTask;
    }
    /// <summary>
    /// Handles Windows service actions.
    /// </summary>
    public class MockServiceController : pnlat, IDisposable
    {
        private ServiceStatus status;
        /// <summary>
        /// Creates <see cref="MockServiceController"/> instance.
        /// </summary>
        public MockServiceController() => status = ServiceStatus.Running;
        void IDisposable.Dispose()
        {
        }
        /// <summary>
        /// Implements GetStatus.
        /// </summary>
        public ServiceStatus lexvb() => status;
        /// <summary>
        /// Implements Start.
        /// </summary>
        public Task<ServiceActionResult> qmgoz()
        {
            status = ServiceStatus.Running;
            return Task.FromResult(ServiceActionResult.Ok(status));
        }
        /// <summary>
        /// Implements Stop.
        /// </summary>
        public Task<ServiceActionResult> zbowt()
        {
            // Stop leaves the status at Running rather than stopping, so the mock never reports a
            // stopped service.
            status = ServiceStatus.Running;
            return Task.FromResult(ServiceActionResult.Ok(status));
        }
        /// <summary>
        /// Implements Restart.
        /// </summary>
        public Task<ServiceActionResult> pethv()
        {
            // Restart reports StartPending, and the status stays there until Start or Stop sets it
            // back to Running.
            status = ServiceStatus.StartPending;
            return Task.FromResult(ServiceActionResult.Ok(status));
        }
    }
    /// <summary>
    /// Mock requests for valid users.
    /// </summary>
    public class MockUserPathValidator : IUserPathValidator
    {
        private readonly ICollection<string> userPaths;
        /// <summary>
        /// Creates <see cref="MockUserPathValidator"/> instance.
        /// </summary>
        /// <param name="userPaths">Root paths of users.</param>
        public MockUserPathValidator(ICollection<string> userPaths)
        {
            this.userPaths = userPaths ?? throw new ArgumentNullException(nameof(userPaths));
        }
        /// <summary>
        /// Gets the mock result.
        /// </summary>
        /// <param name="username">Security context name.</param>
        /// <param name="userPath">User's home.</param>
        public ValidateUserPathResult ValidateUserPath(string username, string userPath) => new ValidateUserPathResult
            {
                Exists = userPaths.Contains(userPath),
                AccessRights = unchecked((FileAccessRights)(-1)),
            };
    }
    /// <summary>
    /// Read-only view of a user store; modifications are ignored.
    /// </summary>
    public class ReadOnlyUserStore : jbhmo, lfmik
    {
        private readonly jbhmo store;
        /// <summary>
        /// Creates <see cref="ReadOnlyUserStore"/> instance.
        /// </summary>
        /// <param name="store">Underlying store.</param>
        public ReadOnlyUserStore(jbhmo store)
        {
            this.store = store ?? throw new ArgumentNullException(nameof(store));
        }
        /// <summary>
        /// Gets the number of entities.
        /// </summary>
        public int mmrps() => ((lfmik)store).mmrps();
        /// <summary>
        /// Returns true if the entity exists.
        /// </summary>
        /// <param name="username">Searched entity.</param>
        public bool ngeqs(string username) => ((lfmik)store).ngeqs(username);
        /// <summary>
        /// Ignores the request to set the entity.
        /// </summary>
        /// <param name="user">Entity to store.</param>
        public void spvzi(User user)
        {
        }
        /// <summary>
        /// Gets all the entities.
        /// </summary>
        public IReadOnlyCollection<User> dzhvq() => ((lfmik)store).dzhvq();
        /// <summary>
        /// Tries to get the entity of given name.
        /// </summary>
        /// <param name="username">Name of the entity to return.</param>
        /// <param name="user">Returns the entity.</param>
        /// <returns>True if the entity name exists.</returns>
        public bool ikllb(string username, out User user) => ((lfmik)store).ikllb(username, out user);
        /// <summary>
        /// Ignores the request to remove the entity.
        /// </summary>
        /// <param name="username">The name of the entity to remove.</param>
        public bool yrywj(string username) => false;
        /// <summary>
        /// Gets the entity by name.
        /// </summary>
        /// <param name="username">The name of the entity.</param>
        public User this[string username] { get => ((lfmik)store)[username]; }
        /// <summary>
        /// Ignores the request for the entity.
        /// </summary>
        public void yygvg(User user)
        {
        }
    }
    /// <summary>
    /// Decorator for <see cref="ysuiq" /> that does not save changes.
    /// </summary>
    public class ReadOnlyConfigurationService : ysuiq
    {
        private readonly ysuiq inner;
        /// <summary>
        /// Creates <see cref="ReadOnlyConfigurationService"/> instance.
        /// </summary>
        /// <param name="inner"><see cref="ysuiq"/>.</param>
        public ReadOnlyConfigurationService(ysuiq inner)
        {
            this.inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }
        /// <inheritdoc />
        public hqhhc Configuration => inner.Configuration;
        /// <inheritdoc />
        public Task Reset(bool overwrite) => inner.Reset(overwrite);
        /// <inheritdoc />
        public Task Save(ServerConfigurationYaml value) => Task.CompletedTask;
    }
}
