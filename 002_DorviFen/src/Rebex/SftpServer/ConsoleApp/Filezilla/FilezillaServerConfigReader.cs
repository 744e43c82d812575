/*
 * Finds and loads a FileZilla Server XML configuration, picks the accounts worth importing and,
 * after a yes/no prompt, writes them as users into the JSON-backed user manager. ParseConfigPath
 * resolves the path first, the constructor loads the document at once, and ReadAndImportConfig
 * does the filtering, logging and storing in one pass. Accounts with no permission, and accounts
 * whose name the user manager already defines, are reported and skipped.
 */
namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    using Rebex.SftpServer.Users;
    using Serilog;

    using static Rebex.SftpServer.ConsoleApp.Filezilla.ExtensionClass;

    public class FilezillaServerConfigReader
    {
        // either a full path to the XML file ("C:\Program Files (x86)\FileZilla Server\FileZilla Server.xml")
        // or a path to a directory otherwise ("C:\Program Files (x86)\FileZilla Server")
        private const string DEFAULT_PATH = @"c:\Program Files (x86)\FileZilla Server";
        private const string XML_FILENAME = "FileZilla Server.xml";

        /// <summary>
        /// Loaded in the constructor, so a missing or malformed file fails there rather than during
        /// import.
        /// </summary>
        private readonly XDocument doc;
        private readonly string path;
        private readonly UserManagerFromJson usermgr;

        public FilezillaServerConfigReader(string configPath, UserManagerFromJson users)
        {
            if (configPath is null)
            {
                throw new ArgumentNullException(nameof(configPath));
            }

            this.doc = XDocument.Load(configPath);
            this.path = configPath;
            // The users argument is checked only after the file has been loaded.
            this.usermgr = users ?? throw new ArgumentNullException(nameof(users));
        }

        public static string ParseConfigPath(string path)
        {
            // A null, empty or whitespace path falls back to the default install directory.
            if (string.IsNullOrWhiteSpace(path))
            {
                path = DEFAULT_PATH;
            }

            // An existing directory gets the XML file name appended, so C:\FZ becomes
            // C:\FZ\FileZilla Server.xml; any other path is used unchanged.
            if (Directory.Exists(path))
            {
                path = Path.Combine(path, XML_FILENAME);
            }

            // Throws instead of returning, so a returned path pointed at an existing file when it
            // was checked.
            if (!System.IO.File.Exists(path))
            {
                throw new ArgumentException("FileZilla configuration XML cannot be found on path " + path).DumpToConsole(exitCode: null);
            }

            return path;
        }

        public void ReadAndImportConfig()
        {
            Log.Information("Processing FileZilla Server configuration file {path}", this.path);

            var exportedFilezillaUsers = FilezillaAccount.Create(this.doc);

            if (exportedFilezillaUsers.Length == 0)
            {
                Log.Warning("No FileZilla users found; aborting");
                return;
            }

            FilezillaAccount[] allowedUsers = exportedFilezillaUsers.Where(u => u.AnyPermitted).OrderBy(u => u.Name).ToArray();
            // The return is deferred to the later check so the ignored accounts are still listed
            // before stopping.
            if (allowedUsers.Length == 0) Log.Warning("No users allowed; nothing to import - aborting");
            FilezillaAccount[] ignoredUsers = exportedFilezillaUsers.Where(u => !u.AnyPermitted).OrderBy(u => u.Name).ToArray();

            if (ignoredUsers.Length != 0)
            {
                Log.Warning("{def_count} users with no permissions ignored:", ignoredUsers.Length);
                foreach (var normalUser in ignoredUsers) Log.Information(" - {username}", normalUser.Name);
            }

            if (allowedUsers.Length == 0) return;

            // Accounts whose name the user manager already reports as defined are listed here and
            // then dropped, so they are not imported.
            FilezillaAccount[] wildCardUsers = allowedUsers.Where(u => ((IUserManager)this.usermgr).IsUserDefined(u.Name)).ToArray();

            if (wildCardUsers.Length != 0)
            {
                Log.Warning("{def_count} default user templates ignored:", wildCardUsers.Length);
                foreach (var normalUser in wildCardUsers) Log.Information(" - {username}", normalUser.Name);
            }

            allowedUsers = allowedUsers.Except(wildCardUsers).ToArray();
            // Checked again because dropping those names can leave the list empty.
            if (allowedUsers.Length == 0)
            {
                Log.Warning("No users allowed; nothing to import - aborting");
                return;
            }

            // Conversion happens before the prompt so every user and mapping, with its access
            // rendered as text, is shown before the user agrees.
            User[] toImport = allowedUsers.Select(ns => ns.ToUser()).ToArray();

            Log.Information("Found {count} importable users", toImport.Length);
            foreach (var fu in toImport)
            {
                Log.Information(" - {username}", fu.Username);
                foreach (var map in fu.PathMappings)
                {
                    Log.Information("   - {VirtualPath} is mapped to {PhysicalPath} with {Access} access", map.VirtualPath, map.PhysicalPath, Rebex.SftpServer.Config.RuntimeConfig.PathMapping.SerializeFileAccessRights(map.FileAccess));
                }
            }

            Log.Warning("IMPORTANT NOTE: owner/user's PUBLIC KEYS from Filezilla are NOT imported. You MUST provide it manually or use another authentication method instead.");

            // Declining returns without storing anything; accepting adds or updates each user in
            // name order.
            if (!ConsoleRoutines.PromptForYesNo("Do you want to store imported users into your SFTP JSON users file?", null)) return;
            foreach (var fu in toImport)
            {
                this.usermgr.AddOrUpdateUser(fu);
            }

            Log.Information("Imported {count} users; data stored to JSON; exiting", toImport.Length);
        }
    }
}
