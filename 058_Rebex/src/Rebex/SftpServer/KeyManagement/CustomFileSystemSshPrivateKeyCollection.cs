using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using Serilog;


namespace Rebex.SftpServer.KeyManagement
{
    using ILogger = Serilog.ILogger;
    /// <summary>
    /// Loads private keys from files or folders and keeps one entry per distinct public key.
    /// </summary>
    public class CustomFileSystemSshPrivateKeyCollection : RootedFileSystemSshPrivateKeyCollection
    {
        /// <summary>
        /// Keys load while the base constructor runs, so errors here are logged to the default
        /// logger, not to one passed to the other constructor.
        /// </summary>
        public CustomFileSystemSshPrivateKeyCollection(params string[] paths)
        {
            foreach (var path in paths)
                AddFromPath(path);
        }

        public CustomFileSystemSshPrivateKeyCollection(ILogger logger, params string[] paths)
            : this(paths)
        {
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        #region Public members

        public ILogger Logger { get; set; } = Log.Logger;

        // The ICollection impl. Keys will be stored in this as they are loaded from locations, allowing them to be shared
        // by multiple users as needed.
        public ICollection<SshPrivateKeyWithLocation> LoadedKeys { get; } = new List<SshPrivateKeyWithLocation>();
        #endregion

        #region Private methods
        // Adds a key or directory full of keys to this collection
        public void AddFromPath(string path)
        {
            // Folders are read one level deep. Files that fail to load are only warned about; a
            // single file given directly fails with an error.
            if (Directory.Exists(path))
            {
                var files = Directory.GetFiles(path);
                if (files.Length == 0)
                    HandleEmptyDirectory(path);

                foreach (var file in files)
                {
                    var newKey = LoadNewKeyFromLocation(file, false);
                    if (newKey == null) continue;

                    // A key counts as a duplicate when its public key bytes match; the first one
                    // loaded is kept.
                    var dupeKey = FindKeyByValue(newKey);
                    if (dupeKey != null)
                        HandleDuplicateKey(newKey, dupeKey);
                    else
                    {
                        LoadedKeys.Add(newKey);
                        HandleNewKey(newKey);
                    }
                }
            }
            else if (File.Exists(path))
            {
                var newKey = LoadNewKeyFromLocation(path, true);
                if (newKey == null) return;

                // A directly named file skips the duplicate check, so the same key can be added
                // twice.
                LoadedKeys.Add(newKey);
                HandleNewKey(newKey);
            }
        }

        /// <summary>
        /// Any load failure is handed to HandleKeyException and gives null; this method never
        /// throws.
        /// </summary>
        private SshPrivateKeyWithLocation LoadNewKeyFromLocation(string loc, bool strict)
        {
            var newKey = default(SshPrivateKeyWithLocation);
            try
            {
                newKey = SshPrivateKeyWithLocation.FromFile(loc);
                return newKey;
            }
            catch (CryptographicException e)
            {
                HandleKeyException(loc, e, strict);
                return default(SshPrivateKeyWithLocation);
            }
            catch (Exception e)
            {
                HandleKeyException(loc, e, strict);
                return default(SshPrivateKeyWithLocation);
            }
        }

        // Finds a match for a key against stored keys by value
        SshPrivateKeyWithLocation FindKeyByValue(SshPrivateKeyWithLocation key)
        {
            return LoadedKeys.FirstOrDefault(k => k.PublicKey.SequenceEqual(key.PublicKey));
        }

        // These methods can be ovverriden if needed

        protected virtual void HandleDuplicateKey(SshPrivateKeyWithLocation newKey, SshPrivateKeyWithLocation dupeKey)
        {
            // The same key loaded again from the same place is worded differently from a copy of
            // the key at another path.
            if (newKey.Location == dupeKey.Location)
            {
                Logger.Warning("Key {Key} has already been loaded from {Location}.", newKey, newKey.Location);
                return;
            }

            Logger.Warning("Key {Key} from {Location} matches an already loaded key and will be ignored.", newKey, newKey.Location);
        }

        // Special handler for new keys to allow why keys being loaded to be extended
        // in the future.
        protected virtual void HandleNewKey(SshPrivateKeyWithLocation newKey)
        {
            Logger.Debug("Key {Key} loaded from {Location}.", newKey, newKey.Location);
        }

        // Special handling for directories without any files allows them to be
        // overriden and handled in any way we need.
        protected virtual void HandleEmptyDirectory(string path)
        {
            Logger.Error("No keys found in directory {Path}.", path);
        }

        protected virtual void HandleKeyException(string path, Exception e, bool printToConsole)
        {
            var msg = "Unable to load key '{Path}'. This key will be ignored. {Message}";

            // With the flag set the failure is logged as an error, otherwise as a warning; either
            // way the key is skipped.
            if (printToConsole)
                Logger.Error(msg, path, e.Message);
            else
                Logger.Warning(msg, path, e.Message);
        }

        #endregion
    }
}    
