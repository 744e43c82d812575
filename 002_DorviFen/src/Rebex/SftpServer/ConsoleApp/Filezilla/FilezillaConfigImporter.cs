/*
 * Imports user accounts from a FileZilla Server XML configuration into the server's user store.
 * The constructor loads the XML once. Do then parses the users from it and drops inactive ones,
 * along with any the store already reports as existing. It converts the rest to runtime users,
 * logs each user's path mappings, and adds them to the store only after the operator confirms.
 * Nothing is written to the store until every remaining user has converted, so a conversion
 * exception leaves the store untouched.
 */
using System.Xml.Linq;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.Security.Cryptography;
using Serilog;
using Serilog.Events;

namespace Rebex.SftpServer.ConsoleApp.Filezilla;

public class FilezillaConfigImporter {
  private const           string DefaultConfigName = "FileZilla Server.xml";
  private const           string DefaultDir        = @"c:\Program Files (x86)\FileZilla Server";
  private readonly        XDocument InputDoc;
  private readonly        string    configPath;
  private readonly        IUsers    users;

  public FilezillaConfigImporter(string configPath, IUsers users) {
    if (configPath is null) {
      throw new ArgumentNullException(nameof(configPath));
    }

    // Loading here means a missing or malformed file fails at construction, before Do runs.
    InputDoc          = XDocument.Load(configPath);
    this.configPath   = configPath;
    this.users        = users ?? throw new ArgumentNullException(nameof(users));
  }

  /// <summary>
  /// Resolves the path to an existing file. Null or blank becomes the default file name relative to
  /// the working directory, and a directory gets the default name appended, so C:\fz becomes
  /// C:\fz\FileZilla Server.xml. Anything that still isn't a file throws.
  /// </summary>
  public static string ValidateInputPath(string? path) {
    var doc = path;
    if (string.IsNullOrWhiteSpace(doc)) {
      doc = DefaultConfigName;
    }
    if(Directory.Exists(doc)) {
        doc = Path.Combine(doc, DefaultConfigName);
    }
    if (!File.Exists(doc)) {
      throw ExceptionHelper.Prepare(new ArgumentException(nameof(path) + ": could not find " + doc));
    }
    return doc;
  }

  public void Do() {
    Log.Information("Will import users from {ConfigPath} ...", this.configPath);
    var importedUsers  = FilezillaUser.FromXmlList(InputDoc);
    if (importedUsers.Length == 0) {
      Log.Warning("No users found in config.");
      return;
    }
    // Sorted by name so the log output comes out in a stable order.
    var activeUsers    = importedUsers.Where(u => u.Active).OrderBy(u => u.UserName).ToArray();
    if (activeUsers.Length == 0)
      Log.Warning("No active users found in config.");
    var inactiveUsers = importedUsers.Where(u => !u.Active).OrderBy(u => u.UserName).ToArray();
    if (inactiveUsers.Length != 0) {
      Log.Warning("Found {Count} inactive users, ignoring them:", inactiveUsers.Length);

      foreach (FilezillaUser user in inactiveUsers)
        Log.Information("  user {Username}", user.UserName);
    }

    if (activeUsers.Length == 0)
      return;

    // Active users whose name the store's UserExists accepts are collected here and removed from
    // the import below.
    FilezillaUser[] filteredUsers = activeUsers.Where(u => ValidateCredentialsPresent(u)).ToArray();
    if (filteredUsers.Length != 0) {
      Log.Warning("Found {Count} users without stored credentials, ignoring them:", filteredUsers.Length);

      foreach (FilezillaUser user in filteredUsers)
        Log.Information("  user {Username}", user.UserName);
    }

    activeUsers = activeUsers.Except(filteredUsers).ToArray();

    if (activeUsers.Length == 0)
    {
      Log.Warning("No active users remaining to import.");
      return;
    }

    // Conversion throws for a user with no password, no mappings, or a password that isn't 128
    // characters long.
    var validatedUsers = activeUsers.Select(u => u.ToRuntimeUser()).ToArray();

    Log.Information("There are {Count} users, going to add them to the server's config", validatedUsers.Length);

    
    foreach (var user in validatedUsers)
    {
      Log.Information("  user {Username}", user.UserName);
      foreach (var mapping in user.PathMappings)
      {
        Log.Information("    {VirtualPath}->{PhysicalPath} {FileAccess}",mapping.VirtualPath,mapping.PhysicalPath, PathMapping.SerializeFileAccessRights(mapping.FileAccess));
      }
    }

    Log.Warning("The server has to be restarted for the imported users to take effect.");
    
    // Declining the prompt returns with the store unchanged.
    if(!Src.RequestYesNo("Perform the import?", null))
      return;
    foreach (var user in validatedUsers)
      users.AddUser(user);
    Log.Information("Imported {Count} users. Everyone should have access to the same files and folders like in their FileZilla Server account.", validatedUsers.Length);
  }

  private bool ValidateCredentialsPresent(FilezillaUser arg) => users.UserExists(arg.UserName);
}
