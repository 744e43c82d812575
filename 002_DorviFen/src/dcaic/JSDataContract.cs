/*
 * Serializes the runtime configuration, plus the user record looked up through vfsys, into one
 * JSON object, and can reshape that object with a JmesPath expression. PritemexQuery is the entry
 * point: it calls pritemexJSContract to assemble the object, turns it into text, and then either
 * returns the text or passes it to the JmesPath transform. pritemexJSContract builds each section
 * on its own and attaches them all to the root at the end. Enum values go through
 * pritemexSanitizeEnum to get a lower-camel form, and path access rights go through
 * pritemexConvertFileAccessFlagsToJsonObjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevLab.JmesPath;
using DevLab.JmesPath.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebex.SftpServer;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.Terminal;
using System.Reflection;
using Rebex.SftpServer.Config;

namespace dcaic
{
    /// <summary>
    /// Builds a JSON view of the DorviFen runtime configuration and
    /// optionally evaluates a JmesPath expression against it.
    /// </summary>
    public static class JSDataContract
    {
        /// <summary>
        /// Builds the configuration JSON and, when a JmesPath expression
        /// is given, returns the result of applying it.
        /// </summary>
        /// <param name="jpath">A JmesPath expression that transforms the JSON.</param>
        /// <returns>
        /// The configuration JSON, or the transformed JSON when an expression is given.
        /// </returns>
        public static string PritemexQuery(RuntimeConfig rtconfig, VFileHandler vfsys, string jpath = null)
        {
            string json = pritemexJSContract(rtconfig, vfsys).ToString();

            // A null expression returns the untransformed text; an empty string is not null, so it
            // is still passed on to the transform.
            if (jpath is null)
                return json;

            try
            {
                JmesPath jmesQuery = new JmesPath();
                string transformedJson = jmesQuery.Transform(json, jpath);
                return transformedJson;
            }
            catch (Exception ex) when (ex.Message.Contains("Invalid token"))
            {
                // The filter matches only exceptions whose message contains "Invalid token". Those
                // are logged with a quoting hint and rethrown with "throw;", so the caller keeps
                // the original stack. Every other exception passes up without being logged here.
                BLog.ConsoleEx(BLog.WithSource(ex, LogSource.Query), $"[ERROR] Invalid JmesPath token. Ensure the " +
                    $"JmesPath string is double-quoted (--jmes \"VALUE\"). " +
                    $"- from {ex.Message}");
                throw;
            }
        }

        public static string GetVersion()
        {
            // GetExecutingAssembly yields the assembly that holds this class, so the version read
            // is this library's and not the calling program's.
            Assembly assembly = Assembly.GetExecutingAssembly();
            return assembly.PritemexGetVersion("Version");
        }

        private static JObject pritemexJSContract(RuntimeConfig rtconfig, VFileHandler vfsys)
        {
            // Collects the three auth-method entries in the order MainPassAPI, PasswordLocalFile,
            // KeySFTP; this becomes the AuthMethods array of the root.
            JArray topLevelArray = new JArray();

            // MainPassAPI (password-based auth through the API)
            JObject passApiJson = new JObject();
            passApiJson.Add("Type", "MainPassAPI");
            // Only one of the two password entries shows the configured MainPassAPI_AuthMode. With
            // PasswordAuthMode set to ApiRequest, this entry gets it and the local-file entry gets
            // "keyOnly". With any other mode the two are swapped.
            passApiJson.Add("AuthMode", 
                pritemexSanitizeEnum((rtconfig.PasswordAuthMode == PasswordAuthMode.ApiRequest) 
                    ? rtconfig.MainPassAPI_AuthMode : AuthenticationMode.KeyOnly));
            passApiJson.Add("Enabled", rtconfig.PasswordApi != null);
            // When PasswordApi is null, ?. short-circuits the whole chain, so ApiUrl becomes JSON
            // null, matching Enabled false.
            passApiJson.Add("ApiUrl", rtconfig.PasswordApi?.Url.ToString());
            topLevelArray.Add(passApiJson);

            // PasswordLocalFile (local file with passwords)
            JObject passFileJson = new JObject();
            passFileJson.Add("Type", "PasswordLocalFile");
            passFileJson.Add("AuthMode", 
                pritemexSanitizeEnum((rtconfig.PasswordAuthMode == PasswordAuthMode.ApiRequest) 
                    ? AuthenticationMode.KeyOnly : rtconfig.MainPassAPI_AuthMode));
            // Under ApiRequest this entry reports "localFile" rather than the active mode; under
            // any other mode it reports the active mode itself.
            passFileJson.Add("Mode", (rtconfig.PasswordAuthMode == PasswordAuthMode.ApiRequest) 
                ?  pritemexSanitizeEnum(PasswordAuthMode.LocalFile) : pritemexSanitizeEnum(rtconfig.PasswordAuthMode));
            passFileJson.Add("LocalFile", rtconfig.LocalPasswordFilePath);
            topLevelArray.Add(passFileJson);

            // KeySFTP (key-based auth into SFTP server)
            JObject keyFilesApiJson = new JObject();
            keyFilesApiJson.Add("Type", "KeySFTP");
            // With key auth disabled, the entry reports "keyOnly" whatever KeyAuthMode holds.
            keyFilesApiJson.Add("AuthMode", pritemexSanitizeEnum(rtconfig.KeyAuthEnabled ? rtconfig.KeyAuthMode : AuthenticationMode.KeyOnly));
            JArray keyApisArray = new JArray();
            keyFilesApiJson.Add("KeyApis", keyApisArray);
            // Adds one object per KeyApis entry, in list order; an empty list leaves "KeyApis" as
            // an empty array.
            foreach (var keyApi in rtconfig.KeyApis)
            {
                JObject keyApiJson = new JObject();
                keyApiJson.Add("Name", keyApi.Name);
                keyApiJson.Add("Url", KeyApiFormatter.FormatUrl(keyApi, true));
                keyApisArray.Add(keyApiJson);
            }
            topLevelArray.Add(keyFilesApiJson);

            // SystemDefaults
            JObject defaultsJson = new JObject();
            // This value is added as is, not passed through pritemexSanitizeEnum like the other auth
            // modes.
            defaultsJson.Add("AuthMode", rtconfig.PasswordDefaultOnNoAPI);
            defaultsJson.Add("LocalFile", rtconfig.LocalPasswordFilePath);

            // VirtualPathsArray
            JArray pritemexFormattedMappingsArr = new JArray();
            foreach (var mapping in rtconfig.PathMappings)
            {
                JObject mappingJson = new JObject();
                mappingJson.Add("VirtualPath", mapping.VirtualPath);
                mappingJson.Add("PhysicalPath", mapping.PhysicalPath);
                // Each mapping carries both the raw numeric access value and the token list
                // derived from its FileAccess flags.
                mappingJson.Add("FileAccessNum", mapping.FileAccessNum);
                mappingJson.Add("FileAccess", 
                    pritemexConvertFileAccessFlagsToJsonObjects(mapping.FileAccess));
                pritemexFormattedMappingsArr.Add(mappingJson);
            }

            // ShellOptions
            JObject shellJson = new JObject();
            // A null ShellType short-circuits, so Type is JSON null; otherwise the whole name is
            // lower-cased, unlike pritemexSanitizeEnum, which lowers only the first character.
            shellJson.Add("Type", rtconfig.ShellOptions.ShellType?.ToString().ToLowerInvariant());
            shellJson.Add("RealShell", rtconfig.ShellOptions.RealShell);
            shellJson.Add("RealShellArgs", rtconfig.ShellOptions.RealShellArgs);

            // SFTPUserInfo
            JObject loginJson = new JObject();
            // The record is looked up by the configured Username; a null result writes
            // "fallbackLogin": null instead of an object.
            FileUserInfo fui = vfsys.FileUserInfos(rtconfig.Username);

            if (fui == null)
            {
                loginJson.Add("fallbackLogin", JTokens.Null);
            }
            else
            {
                JObject fui_sftpprofiecreds = new JObject();
                // The "o" round-trip format gives an ISO 8601 timestamp. The cast to JToken is
                // needed so both branches of the conditional share one type.
                string firstAccess = fui.FirstAccess?.ToString("o");
                fui_sftpprofiecreds.Add("FirstAccess", firstAccess != null ? (JToken)firstAccess : JTokens.Null);
                fui_sftpprofiecreds.Add("LockoutReason", 
                    pritemexSanitizeEnum(fui.LockoutReason));
                loginJson.Add("fallbackLogin", fui_sftpprofiecreds);
            }

            // Sections reach the root only here, so the order of these Add calls fixes the key
            // order of the output.
            JObject orderedJson = new JObject();
            orderedJson.Add("Username", rtconfig.Username);
            orderedJson.Add("AuthMethods", topLevelArray);
            orderedJson.Add("SystemDefaults", defaultsJson);
            orderedJson.Add("VirtualPathsArray", pritemexFormattedMappingsArr);
            orderedJson.Add("ShellOptions", shellJson);
            orderedJson.Add("SFTPUserInfo", loginJson);

            return orderedJson;
        }

        /// <summary>
        /// Lowers only the first character of the trimmed text: " ApiRequest " becomes "apiRequest"
        /// and "KeyOnly" becomes "keyOnly". A null value or a null ToString gives null, and
        /// whitespace-only text gives an empty string, so s[0] is never read on empty text. Accepts
        /// any T, not only enums.
        /// </summary>
        internal static string pritemexSanitizeEnum<T>(T value)
        {
            if (value is null)
                return null;

            var s = value.ToString()?.Trim();
            if (s is null)
                return null;
            if (string.IsNullOrWhiteSpace(s))
                return "";

            return char.ToLowerInvariant(s[0]) + s.Substring(1);
        }

        /// <summary>
        /// Convert a Rebex.SftpServer.FileAccessRights flags value into a
        /// compact JArray of literal, lowercase permission tokens.
        /// When every right is set, only the token for all rights is returned.
        /// </summary>
        internal static JArray pritemexConvertFileAccessFlagsToJsonObjects(FileAccessRights rights)
        {
            var result = new JArray();

            // HasFlag is true only when every bit of All is set, so a partial set falls through to
            // the individual checks.
            if (rights.HasFlag(FileAccessRights.All))
            {
                result.Add(FileAccessRights.All.ToString().ToLowerInvariant());
                return result;
            }

            // Tokens come out in Delete, List, Read order. A value that is not All and has none of
            // these three bits gives an empty array.
            if ((rights & FileAccessRights.Delete) != 0)
                result.Add(FileAccessRights.Delete.ToString().ToLowerInvariant());
            if ((rights & FileAccessRights.List) != 0)
                result.Add(FileAccessRights.List.ToString().ToLowerInvariant());
            if ((rights & FileAccessRights.Read) != 0)
                result.Add(FileAccessRights.Read.ToString().ToLowerInvariant());

            return result;
        }
    }
}
