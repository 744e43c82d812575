/*
 * Manages the path mappings stored on each user, where a mapping links a virtual path to a
 * physical path with file access rights, and lists them for display. Every change follows the same
 * sequence: GetUser loads the user from the IUserStore, the user's PathMappings list is edited in
 * memory, and UpsertUser writes the whole user back. Adding a mapping, or changing its physical
 * path or access, also calls SetAccess, which applies permissions on disk through the service
 * overview delegate.
 */
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.SftpServer.ConsoleApp;

namespace dorvifen
{
	public class ApplicationConfigManager
	{
		/// <summary>
		/// The complement of the zero value sets every bit, so this includes each flag
		/// FileAccessRights defines. It is the default whenever no access is given.
		/// </summary>
		private static readonly FileAccessRights AllAccess = ~default(FileAccessRights);

		private readonly IUserStore _userManager;
		/// <summary>
		/// This delegate is invoked on every SetAccess call instead of being read once, so each
		/// change sees the overview as it is at that moment.
		/// </summary>
		private readonly Func<ServiceOverview> _fServicesOverview;

		public ApplicationConfigManager(IUserStore userManager, Func<ServiceOverview> fServicesOverview)
		{
			_userManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
			_fServicesOverview = fServicesOverview ?? throw new ArgumentNullException(nameof(fServicesOverview));
		}

		public void RemovePathMappingFrom(string userName, string virtualPath)
		{
			var user = GetUser(userName);

			// Matching uses string ==, which is ordinal and case-sensitive. SingleOrDefault throws
			// if two mappings share the same virtual path.
			var pathMap = user.PathMappings.SingleOrDefault(p => p.VirtualPath == virtualPath);
			if (pathMap == null)
			{
				Log.Warning("Path map \"{VirtualPath}\" not found", virtualPath);
				return;
			}

			// The store is written only after the removal succeeds. A false result throws instead
			// of being logged as a success.
			if (user.PathMappings.Remove(pathMap))
				_userManager.UpsertUser(user);
			else throw new InvalidOperationException();

			Log.Information("Removed path map {VirtualPath}", virtualPath);
		}

		/// <summary>
		/// List user/es
		/// </summary>
		/// <param name="username">If null, list all users with details</param>
		public void List(string username)
		{
			if (username == null)
				List(_userManager.GetAllUsers());
			else
				List(new[] { GetUser(username) });
		}

		public void List(IReadOnlyCollection<User> users)
		{
			// Usernames are right-aligned to the longest one. For example, with "al" and "bobby"
			// the padding is 5, so "al" gets 3 leading spaces.
			int padding = users.Count == 0
				? 0
				: users.Max(u => u.Username.Length);
			// Casting to int? makes Max return null when no user has any mapping, and ?? 0 handles
			// that case.
			int padding2 = users.Count == 0
				? 0
				: users
					.SelectMany(u => u.PathMappings)
					.Max(p => (int?)p.VirtualPath.Length) ?? 0;

			foreach (var user in users)
				foreach (var u in user.PathMappings)
					Log.Information(
						string.Format("{0}{{Username}} {{VirtualPath,-{1}}} {{PhysicalPath}}", string.Empty.PadLeft(padding - user.Username.Length), padding2),
						user.Username, u.VirtualPath, u.PhysicalPath);
		}

		private void SetAccess(string physicalPath, FileAccessRights access)
		{
			var serviceOverview = _fServicesOverview();
			// Disk permissions are set only when the overview holds a NorlenexService. Otherwise this
			// returns silently and the mapping is still saved.
			if (!(serviceOverview.Content is NorlenexService service)) return;

			csUtils.SetAccess(service.ApplicationDirectories, physicalPath, access);
		}


		/// <summary>
		/// Adds a path mapping to a user, or changes an existing one.
		/// </summary>
		/// <param name="username"></param>
		/// <param name="virtualPath"></param>
		/// <param name="physicalPath"></param>
		/// <param name="access"></param>
		/// <param name="update">If true, an existing path mapping can be updated</param>
		public void AddOrUpdatePathMappingInto(string username, string virtualPath, string physicalPath, FileAccessRights? access, bool update)
		{
			physicalPath = csUtils.NormalizePath(physicalPath);

			var user = GetUser(username);


			// A null physicalPath means "keep the current physical path". The code then takes one
			// of three branches: add a new mapping, replace the physical path, or change only the
			// access.
			var pathMap = user.PathMappings.SingleOrDefault(p => p.VirtualPath == virtualPath);

			if (pathMap == null)//add
			{
				if(physicalPath == null)
					throw ExceptionHelper.Bookend(new ArgumentNullException(nameof(physicalPath)), "A physical path is required to add a path map.");


				// The object initializer overrides the AllAccess passed to the constructor with
				// the requested access, falling back to AllAccess.
				pathMap = new PathMapping(virtualPath, physicalPath, AllAccess) { FileAccess = access ?? AllAccess };
				// Permissions are applied before the mapping is added and saved, so an exception
				// here leaves the stored user unchanged.
				SetAccess(physicalPath, pathMap.FileAccess);
				
				user.PathMappings.Add(pathMap);
				_userManager.UpsertUser(user);
				

				Log.Information("Added path map {VirtualPath}, {PhysicalPath} in {Username}", virtualPath, physicalPath, user.Username);
				return;
			}
			
			if (physicalPath != null)//update physical path
			{
				if (!update)
					throw ExceptionHelper.Bookend(new InvalidOperationException(), 
						"Path map already exists and update is false. User: {0}, virtual path: {1}, physical path: {2}",
						username, pathMap.VirtualPath, pathMap.PhysicalPath);


				// When the physical path is replaced and no access is given, the access resets to
				// AllAccess. The previous rights are not kept.
				pathMap.FileAccess = access ?? AllAccess;
				pathMap.PhysicalPath = physicalPath;
				SetAccess(physicalPath, pathMap.FileAccess);


				_userManager.UpsertUser(user);
				Log.Information("Updated path map {VirtualPath}, {PhysicalPath} in {Username}", virtualPath, physicalPath, user.Username);
				return;
			}

			// A call with neither a physical path nor an access changes and saves nothing.
			if (access == null)
			{
				Log.Warning("Nothing done.");
				return;
			}

			pathMap.FileAccess = access.Value;
			// Access-only changes are reapplied to the mapping's existing physical path.
			SetAccess(pathMap.PhysicalPath, pathMap.FileAccess);
			_userManager.UpsertUser(user);

			Log.Information("Updated access of path map {VirtualPath}, {PhysicalPath} in {Username}", pathMap.VirtualPath, pathMap.PhysicalPath, user.Username);
		}

		private User GetUser(string username)
		{
			// A missing user ends the operation with an exception, so callers never receive null.
			if (!_userManager.TryGet(username, out var user))
			{
				throw ExceptionHelper.Bookend(new KeyNotFoundException("User " + username + " does not exist."),
					"username: {0}", username);
			}

			return user;
		}
	}
}
