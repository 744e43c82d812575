using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JetBrains.Annotations;
using Rebex.SftpServer.Config.RuntimeConfig;
using Serilog;

namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  /// <summary>
  /// Reads configurations stored in the Filezilla FileZilla Server.xml file.
  /// </summary>
  [PublicAPI]
  public class FilezillaConfigReader
  {
    private const string configFileName = @"FileZilla Server.xml";
    private const string defaultConfigPath = @"c:\Program Files (x86)\FileZilla Server";

    private readonly XDocument xDocument;
    private readonly string configPath;
    private readonly Users users;

    /// <summary>
    /// Creates an instance of the <see cref="FilezillaConfigReader"/> that gets configuration
    /// from the specified Filezilla XML configuration file.
    /// </summary>
    /// <param name="configPath">The path to the Filezilla XML configuration file.</param>
    /// <param name="users">the users provider to use.</param>
    public FilezillaConfigReader(string configPath, Users users)
    {
      // Checked before loading so a null path fails with the parameter name rather than inside the
      // XML loader.
      if (configPath == null) throw new ArgumentNullException(nameof(configPath));
      // The whole file is parsed here, so malformed XML fails at construction, not at import.
      xDocument = XDocument.Load(configPath);
      this.configPath = configPath;
      this.users = users ?? throw new ArgumentNullException(nameof(users));
    }

    /// <summary>
    /// Identifies the Filezilla XML configuration file from the specified path or the path to that
    /// configuration file.
    /// </summary>
    /// <param name="configPath">
    /// The path to the Filezilla XML configuration file or the path to a directory with
    /// the <c>FileZilla Server.xml</c> file in it.
    /// </param>
    /// <returns>The resolved configuration path.</returns>
    /// <exception cref="ArgumentException">
    /// The configuration file was not found at the expected location in the provided path.
    /// </exception>
    public static string ResolveConfigPath([CanBeNull] string configPath)
    {
      // A null, empty or whitespace path falls back to the default install directory.
      if (string.IsNullOrWhiteSpace(configPath))
      {
        configPath = defaultConfigPath;
      }

      // A directory gets the standard file name appended; a file path passes through unchanged.
      if (Directory.Exists(configPath))
      {
        configPath = Path.Combine(configPath, configFileName);
      }

      // Existence is checked only after resolution, so a directory without the file also fails
      // here.
      if (!File.Exists(configPath))
      {
        throw ExceptionLogger.Log(new ArgumentException("Filezilla configuration not found at " + configPath));
      }

      return configPath;
    }

    /// <summary>
    /// Reads the configuration and imports users to the server configuration.
    /// </summary>
    public void ImportUsersAndGroups()
    {
      const string sourceDesc = "Filezilla config";
      Log.Information(sourceDesc, configPath);

      var groups = GroupNode.ExtractGroups(xDocument);
      if (groups.Length == 0)
      {
        Log.Warning("");
        return;
      }

      // Only entries with IncludeUsers are imported; sorting by name keeps the listing order
      // stable.
      var gUsers = groups.Where(g => g.IncludeUsers).OrderBy(g => g.Name).ToArray();
      if (gUsers.Length == 0) Log.Warning("No Filezilla users found.");

      var gAdmins = groups.Where(g => !g.IncludeUsers).OrderBy(g => g.Name).ToArray();
      if (gAdmins.Length != 0)
      {
        Log.Warning("Ignoring {Count} groups marked as admin.", gAdmins.Length);
        foreach (var a in gAdmins) Log.Information("  {group}", a.Name);
      }

      // Returning here, after the admin listing, still reports ignored admin entries when no users
      // remain.
      if (gUsers.Length == 0) return;

      // Entries whose name already exists in the user store are skipped, never overwritten.
      var ignoredUsers = gUsers.Where(IsExistingUser).ToArray();
      if (ignoredUsers.Length != 0)
      {
        Log.Warning("Ignoring {Count} users with invalid path mappings...", ignoredUsers.Length);
        foreach (var u in ignoredUsers) Log.Information("  {group}", u.Name);
      }

      // GroupNode does not override equality, so this removes exactly the instances found above.
      gUsers = gUsers.Except(ignoredUsers).ToArray();
      if (gUsers.Length == 0)
      {
        Log.Warning("No valid users found.");
        return;
      }

      // GetAlias throws on a hash that isn't 128 characters, so one bad entry stops the import
      // before anything is saved.
      var userAliases = gUsers.Select(gu => gu.GetAlias()).ToArray();

      Log.Information("Found {Count} users.", userAliases.Length);
      foreach (var userAlias in userAliases)
      {
        Log.Information("User {user}:", userAlias.Username);
        foreach (var mapping in userAlias.PhysicalMapping)
        {
          Log.Information("  {source}=>{target} ({rights})", mapping.VirtualPath, mapping.PhysicalPath,
            PathMapping.SerializeFileAccessRights(mapping.FileAccess));
        }
      }

      Log.Warning(messageTemplate: "Always review the configuration before using it in production!");

      // Nothing is written to the user store unless the listing is confirmed.
      if (!CliEnv.Confirm("", null)) return;

      foreach (var userAlias in userAliases) this.users.Add(userAlias);

      Log.Information("Successfully imported {Count} users!", userAliases.Length);
    }

    /// <summary>
    /// The cast throws InvalidCastException if the users store does not implement
    /// IUsersDataProvider.
    /// </summary>
    private bool IsExistingUser(GroupNode group) => ((IUsersDataProvider)users).UserExists(group.Name);
  }
}
