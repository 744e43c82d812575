/*
 * Keeps the JSON text of the Data Protection key ring current by watching every configured active
 * key file and re-parsing it when it changes. The constructor starts one ActiveFileReader per path
 * and hands it two callbacks: OnFileChanged for new contents and ResetKeyRing as the second. New
 * contents go through OnFileRead, which strips JSON comments and stores the result, or falls back
 * to the empty object when parsing fails. KeyRingJson returns the last stored string, and Dispose
 * stops all readers.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.DataProtection.XmlEncryption;
using Microsoft.AspNetCore.Hosting;
using Serilog;

namespace Rebex.SftpServer.AdminWeb.Services
{
    /// <summary>
    /// Provides methods for reading and writing ASP .NET Core Data Protection key ring monitored file.
    /// </summary>
    public class DataProtectionKeyRingProvider : IDisposable
    {
        /// <summary>
        /// Empty JSON object used before any file is read, after a parse failure, and once every
        /// key file is gone.
        /// </summary>
        public const string DefaultKeyRing = "{}";

        // holds reader+fileWatcher instances for all active encryption key files
        private ActiveFileReader[] _files;

        private string _currentKeyRing = DefaultKeyRing;

        /// <summary>
        /// Initializes new instance of <see cref="DataProtectionKeyRingProvider"/>.
        /// </summary>
        public DataProtectionKeyRingProvider()
        {
            _files = DorviFenWebapiConfig.ActiveDataProtectionKeyFiles
                .Select(path => new ActiveFileReader(path, true, true, OnFileChanged, ResetKeyRing))
                .ToArray();
        }

        /// <summary>
        /// Gets content of monitored keyring file.
        /// </summary>
        public string? KeyRingJson => _currentKeyRing;

        /// <inheritdoc />
        public void Dispose()
        {
            // The null check lets Dispose run twice without failing, because the array is cleared
            // below.
            if (_files is null) return;
            foreach (var file in _files)
            {
                file.Dispose();
            }

            _files = null!;
        }

        private void OnFileChanged(ActiveFileData fileData)
        {
            // If more than one configured key file exists it logs an error, but the changed file's
            // contents are still applied.
            if (DorviFenWebapiConfig.DataProtectionKeyFiles.Count(File.Exists) > 1)
            {
                Log.Error("Failed to read data protection key file, error {Code}");
            }

            OnFileRead(fileData.Bytes);
        }

        private void ResetKeyRing()
        {
            // The ring reverts to the empty object only when none of the configured files exist;
            // if any file remains, the last parsed ring is kept.
            if (DorviFenWebapiConfig.DataProtectionKeyFiles.All(path => !File.Exists(path)))
            {
                _currentKeyRing = DefaultKeyRing;
            }
            // otherwise don't do anything, wait for resurrection of one of the files
        }

        private void OnFileRead(byte[] fileContents)
        {
            var text = Encoding.UTF8.GetString(fileContents);
            try
            {
                _currentKeyRing = TransformKeysToPlaintext(text);
            }
            catch (Exception ex)
            {
                Log.Error("Error transforming keys to plain text, {Exception}: {Error}", ex.GetType().FullName, ex.Message);
                // Any failure, such as malformed JSON, replaces the previous ring with the empty
                // object, so a bad file clears the ring instead of leaving the previous one.
                _currentKeyRing = DefaultKeyRing;
            }
        }

        private static string TransformKeysToPlaintext(string text)
        {
            using var stringReader = new StringReader(text);
            using var jsonReader = new Newtonsoft.Json.JsonTextReader(stringReader);
            using var stringWriter = new StringWriter();
            using var jsonWriter = new KeysAsPlaintextJsonWriter(stringWriter);

            jsonWriter.WriteToken(jsonReader);
            return stringWriter.ToString();
        }

        private class KeysAsPlaintextJsonWriter : Newtonsoft.Json.JsonTextWriter
        {
            public KeysAsPlaintextJsonWriter(TextWriter textWriter) : base(textWriter)
            {
            }

            // disregard comments
            public override void WriteComment(string? text)
            {
            }

            public override Task WriteCommentAsync(string? text, CancellationToken cancellationToken = default)
            {
                return Task.CompletedTask;
            }

            // pass everything else untouched
        }
    }
}
