/*
 * Keeps the current license text and falls back to "{}" when no license applies. The constructor
 * builds one LicenseLocationInfo per configured license directory and passes it OnLicenseFound and
 * CheckForInvalidLicense as callbacks. OnLicenseFound decodes the license bytes as UTF-8 and
 * rewrites the JSON without comments into LicenseXml, which holds JSON despite its name.
 * CheckForInvalidLicense resets that text when none of the configured license files exist. Dispose
 * releases every location.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Rebex.SftpServer.Licensing;

namespace Rebex.SftpServer.AdminWeb.Services
{
    public class LicenseProvider : IDisposable
    {
        public const string defaultLicenseJson = "{}";

        private LicenseLocationInfo[] locations;
        /// <summary>
        /// It starts as "{}", so readers get an empty JSON object until a license has been loaded.
        /// </summary>
        private string licenseXml = defaultLicenseJson;

        public LicenseProvider()
        {
            locations = ArrayUtils.ConvertAll(Appconfig.LicenseFileDirectories, path => new LicenseLocationInfo(path, true, true, OnLicenseFound, CheckForInvalidLicense));
        }

        public string LicenseXml
        {
            get => licenseXml;
            private set => licenseXml = value;
        }

        public void Dispose()
        {
            // Setting the array to null after disposal makes a second Dispose call do nothing.
            if (locations != null)
            {
                foreach (var location in locations)
                {
                    location.Dispose();
                }

                locations = null;
            }
        }

        private void OnLicenseFound(RexLicenseFileInfo license)
        {
            // Finding more than one existing file only logs an error; the license passed in is
            // still used.
            int numberOfFilesFound = Appconfig.LicenseFilePaths.Count(File.Exists);
            if (numberOfFilesFound > 1)
            {
                Serilog.Log.Error("Found multiple license files, possible error when looking up the license.");
            }

            UpdateLicenseXml(license.LicenseBytes);
        }

        private void CheckForInvalidLicense()
        {
            // The flag is true only when none of the configured paths exist, and only then is the
            // text reset. If even one file exists, the last loaded license is kept.
            bool multipleFilesWithAllProductsFound = Appconfig.LicenseFilePaths.All(file => !File.Exists(file));
            if (!multipleFilesWithAllProductsFound)
            {
                return;
            }
            LicenseXml = defaultLicenseJson;
        }

        private static string NormalizeJson(string json)
        {
            using (var reader = new StringReader(json))
            using (var jsonReader = new JsonTextReader(reader))
            {
                var stringWriter = new StringWriter();
                try
                {
                    // WriteToken copies the whole token tree from the reader. The writer subclass
                    // drops comments, so for example a commented license file comes out as the
                    // bare JSON.
                    using (var jsonWriter = new JsonTextWriterWithoutComments(stringWriter))
                    {
                        jsonWriter.WriteToken(jsonReader);
                        return stringWriter.ToString();
                    }
                }
                finally
                {
                    stringWriter.Dispose();
                }
            }
        }

        private void UpdateLicenseXml(byte[] jsonBytes)
        {
            string licenseJson = System.Text.Encoding.UTF8.GetString(jsonBytes);

            // Any failure, such as JSON that will not parse, logs the exception type and message
            // and leaves LicenseXml as "{}".
            try
            {
                LicenseXml = NormalizeJson(licenseJson);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("Failed to normalize license JSON, will use the non-normalized version. Exception type: {typeName}, Message: {message}.", ex.GetType().FullName, ex.Message);
                LicenseXml = defaultLicenseJson;
            }
        }

        #region innerclasses

        // this type is solely for removing comments in the license file
        private class JsonTextWriterWithoutComments : JsonTextWriter
        {
            public JsonTextWriterWithoutComments(TextWriter textWriter)
                : base(textWriter)
            {
            }

            /// <summary>
            /// Both the sync and async comment writers are no-ops, so comments are dropped
            /// whichever path the serializer takes.
            /// </summary>
            public override void WriteComment(string text)
            {
                // we don't care about comments
            }

            public override System.Threading.Tasks.Task WriteCommentAsync(
                string text, 
                System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                return System.Threading.Tasks.Task.CompletedTask;
            }
        }

        #endregion
    }
}
