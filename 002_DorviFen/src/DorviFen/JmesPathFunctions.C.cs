/*
 * Builds a JSON description of a user account and returns it as text, optionally filtered through
 * a JMESPath query. The description covers the account's authentication methods, Windows settings,
 * path mappings, shell and last-login activity. GetUserInfo has BuildUserInfo assemble the tree,
 * serializes it, and only then applies the query. ConvertToArray turns each mapping's
 * access-rights flags into lowercase names, and GetQueryHelp reads the query help text from an
 * embedded resource.
 */
using System;
using System.Reflection;
using DevLab.JmesPath.Utils;
using JmesPath = DevLab.JmesPath.JmesPath;
using JObject = Newtonsoft.Json.Linq.JObject;
using JArray = Newtonsoft.Json.Linq.JArray;
using JToken = Newtonsoft.Json.Linq.JToken;
using Rebex.SftpServer;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.Config.RuntimeConfig;

#nullable enable
namespace dorvifen
{
    public static class JmesPathFunctions
    {
        public static string GetUserInfo(UserDefinition user, UserStateStore states, string? query = null)
        {
            string json = BuildUserInfo(user, states).ToString();
            // Without a query the whole serialized document is returned unchanged.
            if (query == null)
                return json;

            try
            {
                return new JmesPath().Transform(json, query);
            }
            catch (Exception ex) when (ex.Message.Contains("Unexpected"))
            {
                ExceptionHelper.WithMessage(ExceptionHelper.WithExitCode(ex, ExitCode.InvalidArguments), "Invalid query: " + ex.Message + ".");
                throw;
            }
        }

        public static string GetQueryHelp() => ResourceHelper.ReadEmbeddedText(Assembly.GetExecutingAssembly(), "JmesPathHelp.txt");

        static JObject BuildUserInfo(UserDefinition user, UserStateStore states)
        {
            var authMethods = new JArray();

            dynamic password = new JObject();
            password.type = "password";
            // The password entry shows the user's password authentication only in Local mode, and
            // the external entry shows it in every other mode, so at most one of them is not
            // "disabled"; for example, in Windows mode with the setting enabled, password reads
            // "disabled" and external reads the enabled value.
            password.authentication = StringHelper.ToCamelCase((user.PasswordMode == PasswordAuthMode.Local ? user.PasswordAuthentication : AuthenticationMode.Disabled).ToString());
            password.hasPassword = user.PasswordHash != null;
            // The null-conditional leaves hashAlgorithm null when no password hash is stored.
            password.hashAlgorithm = user.PasswordHash?.Algorithm.ToString();
            authMethods.Add(password);

            dynamic external = new JObject();
            external.type = "external";
            external.authentication = StringHelper.ToCamelCase((user.PasswordMode == PasswordAuthMode.Local ? AuthenticationMode.Disabled : user.PasswordAuthentication).ToString());
            // In Local mode the external entry still reports "windows" as its mode, although its
            // authentication is disabled.
            external.mode = StringHelper.ToCamelCase((user.PasswordMode == PasswordAuthMode.Local ? PasswordAuthMode.Windows : user.PasswordMode).ToString());
            external.domain = user.Domain;
            authMethods.Add(external);

            dynamic publicKey = new JObject();
            publicKey.type = "publicKey";
            publicKey.authentication = StringHelper.ToCamelCase((user.PublicKeyEnabled ? user.PublicKeyAuthentication : AuthenticationMode.Disabled).ToString());
            publicKey.keys = new JArray();
            foreach (PublicKeyInfo key in user.PublicKeys)
            {
                dynamic keyInfo = new JObject();
                keyInfo.name = key.Name;
                keyInfo.comment = key.Comment;
                keyInfo.fingerprint = KeyHelper.GetFingerprint(key, true);
                publicKey.keys.Add(keyInfo);
            }
            authMethods.Add(publicKey);

            dynamic windows = new JObject();
            windows.authentication = user.WindowsAuthentication;
            windows.domain = user.Domain;

            var mappings = new JArray();
            foreach (PathMapping mapping in user.PathMappings)
            {
                dynamic item = new JObject();
                item.virtualPath = mapping.VirtualPath;
                item.physicalPath = mapping.PhysicalPath;
                item.fileAccessNum = mapping.FileAccessNum;
                item.fileAccess = ConvertToArray(mapping.FileAccess);
                mappings.Add(item);
            }

            dynamic shell = new JObject();
            shell.type = user.Shell.Type.HasValue ? StringHelper.ToCamelCase(user.Shell.Type.Value.ToString()) : null;
            shell.command = user.Shell.Command;
            shell.arguments = user.Shell.Arguments;

            dynamic activity = new JObject();
            // Activity is looked up by user name; a user with no stored state gets a JSON null
            // lastLogin instead of an object.
            UserState? state = states.GetState(user.UserName);
            if (state == null)
            {
                activity.lastLogin = JTokens.Null;
            }
            else
            {
                dynamic login = new JObject();
                // The time uses a 24-hour "yyyy-MM-dd HH:mm:ss" format, and a missing LastLogin
                // becomes JSON null rather than an empty string.
                string? time = state.LastLogin?.ToString("yyyy-MM-dd HH:mm:ss");
                login.time = time != null ? (JToken)time : JTokens.Null;
                login.result = StringHelper.ToCamelCase(state.Status.ToString());
                activity.lastLogin = login;
            }

            dynamic result = new JObject();
            result.name = user.UserName;
            result.enabled = user.Enabled;
            result.description = user.Description;
            result.authMethods = authMethods;
            result.windows = windows;
            result.pathMappings = mappings;
            result.shell = shell;
            result.activity = activity;
            return result;
        }

        internal static JArray ConvertToArray(FileAccessRights arr)
        {
            JArray jsonArr = new JArray();
            // When every bit of All is present only "all" is emitted; otherwise each of the three
            // rights is listed separately, so Read|Write yields ["read","write"].
            if (arr.HasFlag(FileAccessRights.All))
                AddRight(FileAccessRights.All);
            else
            {
                AddRight(FileAccessRights.CreateDirectories);
                AddRight(FileAccessRights.Read);
                AddRight(FileAccessRights.Write);
            }

            return jsonArr;

            void AddRight(FileAccessRights accessRights)
            {
                if (!arr.HasFlag(accessRights))
                    return;
                // The enum name is lowercased as a whole, so CreateDirectories becomes
                // "createdirectories".
                jsonArr.Add(accessRights.ToString().ToLowerInvariant());
            }
        }
    }
}
