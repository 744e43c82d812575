/*
 * Validates user edit forms and converts shared enum values into the server's own enums.
 * UserValidation.validate checks each section of a UserEditModel on its own and returns a copy
 * that carries one optional error per section. It hands the path mappings to PathValidation, which
 * checks each entry and flags repeated virtual paths. StatusDetails turns the configured FTP and
 * SFTP endpoints into a ConfiguredSettings summary. Errors are FSharpOption<string> values where
 * null means no error, so ?? picks the first error that is present.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Rebex.DorviFen.WA.Shared;

namespace Rebex.DorviFen.WA.Server.Impl
{
    /// <summary>
    /// AutoOpen lets F# code that opens the namespace use the nested classes without qualifying
    /// them with UserModel.
    /// </summary>
    [AutoOpen]
    public static class UserModel
    {
        /// <summary>
        /// Reports problems by returning a model annotated with error fields, not by throwing or
        /// returning a flag.
        /// </summary>
        public static class UserValidation
        {
            /// <summary>
            /// Does not alter the given model; it builds a new one whose error fields are computed
            /// afresh, so errors from an earlier call are replaced.
            /// </summary>
            public static UserEditModel validate(
                ServerSettings settings,
                FSharpFunc<string, bool> userNameExists,
                bool isNew,
                UserEditModel model
            )
            {
                FSharpOption<string> publicKeyError = null;
                // Any mode other than Disabled requires keys, so an empty key array under such a
                // mode gives an error.
                if (!model.publicKeyAuth.Equals(AuthenticationMode.Disabled))
                {
                    if (model.publicKeys.Length == 0)
                    {
                        publicKeyError = FSharpOption<string>.Some("At least one public key is required");
                    }
                }

                var notEmptyError = Validation.notEmpty("Username").Invoke(model.username);

                FSharpOption<string> regexError = null;
                // The pattern and uniqueness checks run only for new users, so an existing user's
                // name is only checked for emptiness. A null configured regex turns the pattern
                // check off.
                if (isNew && settings.validation.usernameRegex != null)
                {
                    regexError = Validation.regex(settings.validation.usernameRegex, "Username does not match configured expression").Invoke(model.username);
                }

                FSharpOption<string> existsError = null;
                // && short-circuits, so the lookup callback is never invoked when editing an
                // existing user.
                if (isNew && userNameExists.Invoke(model.username))
                {
                    existsError = FSharpOption<string>.Some("Username already exists");
                }

                FSharpOption<string> webAdminError = null;
                // webAdminError holds the Windows account error. A missing account under Windows
                // authentication gives a fixed message; otherwise any string returned by
                // NetTools.validateWinAccount becomes the error.
                if (model.windowsAuthActive)
                {
                    var acc = model.winAccount;
                    if (acc is not null)
                    {
                        var accValue = acc.Value;
                        webAdminError = NetTools.validateWinAccount(accValue) is string msg
                            ? FSharpOption<string>.Some(msg)
                            : null;
                    }
                    else
                    {
                        webAdminError = FSharpOption<string>.Some("Windows account is required when using Windows authentication");
                    }
                }

                FSharpOption<string> passwordError = null;
                // Only the Local password mode is checked; other modes and disabled password auth
                // leave passwordError null.
                if (!model.passwordAuth.Equals(AuthenticationMode.Disabled))
                {
                    if (model.passwordAuthMode.Equals(PasswordAuthMode.Local))
                    {
                        var password = model.password;
                        // PasswordSet keeps the stored password and needs no check, while
                        // PasswordChanged with a null value is treated like a missing password.
                        if (password.IsPasswordNotSet)
                        {
                            passwordError = FSharpOption<string>.Some("Password is not set");
                        }
                        else if (password.IsPasswordSet)
                        {
                        }
                        else if (password is PasswordValue.PasswordChanged passwordChanged)
                        {
                            if (passwordChanged.Item is null)
                            {
                                passwordError = FSharpOption<string>.Some("Password is not set");
                            }
                        }
                    }
                }

                // Priority is empty name, then pattern mismatch, then duplicate. For example, an
                // empty new username reports only the not-empty error even if the regex would also
                // fail.
                var usernameError = notEmptyError ?? regexError ?? existsError;

                // Paths go from array to F# list and back because validatePaths recurses over an
                // FSharpList.
                return new UserEditModel(
                    model.ftpEnabled,
                    model.impersonate,
                    model.isWebAdmin,
                    model.note,
                    null,
                    model.password,
                    model.passwordAuth,
                    model.passwordAuthMode,
                    passwordError,
                    ListModule.ToArray(PathValidation.validatePaths(ArrayModule.ToList(model.paths))),
                    model.publicKeyAuth,
                    model.publicKeys,
                    publicKeyError,
                    model.shell,
                    model.username,
                    usernameError,
                    model.winAccount,
                    webAdminError
                );
            }
        }

        public static class PathValidation
        {
            /// <summary>
            /// Returns a copy of the mapping with both error fields recomputed; fileAccess and
            /// rowKey are carried over unchanged.
            /// </summary>
            public static PathMapping validatePath(PathMapping pathMapping)
            {
                FSharpOption<string> virtualPathError = null;
                // Accepts "/" alone, or one or more "/segment" parts made of word characters, "~",
                // "." or "-", with an optional trailing slash. "/dir1/dir2/" passes; "dir1" and
                // "/a b" fail.
                if (!Regex.IsMatch(pathMapping.virtualPath, @"(^\/$)|^(\/[\w\~\.-]+)+[\/]?$"))
                    virtualPathError = FSharpOption<string>.Some("Please specify valid path, e.g. /dir1/dir2");
                else
                {
                    var dirs = pathMapping.virtualPath.Split('/', StringSplitOptions.RemoveEmptyEntries);
                    // The pattern lets dot-only segments through. "/dir1/.." matches it, but ".."
                    // trims to an empty string and is rejected here.
                    if (dirs.Any(s => s.Trim('.').Length == 0))
                        virtualPathError = FSharpOption<string>.Some("Please specify valid path, e.g. /dir1/dir2");
                }

                FSharpOption<string> physicalPathError = null;
                // Null, empty and whitespace-only physical paths all get the same error.
                if (string.IsNullOrWhiteSpace(pathMapping.physicalPath))
                {
                    physicalPathError = FSharpOption<string>.Some("Please specify physical path");
                }
                return new PathMapping(pathMapping.virtualPath, virtualPathError, pathMapping.physicalPath, physicalPathError, pathMapping.fileAccess, pathMapping.rowKey);
            }

            /// <summary>
            /// Recurses once per entry and keeps the order. An entry is marked duplicate when a
            /// later entry has the same virtual path, compared case-sensitively. In ["/a", "/b",
            /// "/a"], only the first "/a" gets the error and the last stays clean.
            /// </summary>
            public static FSharpList<PathMapping> validatePaths(FSharpList<PathMapping> pathMappings)
            {
                // TailOrNull is null only for the empty list, which ends the recursion.
                if (pathMappings.TailOrNull is FSharpList<PathMapping> tailPathMappings)
                {
                    var head = pathMappings.HeadOrDefault;
                    var newPathMapping = validatePath(head);
                    var duplicateError = tailPathMappings.Any(pm => string.Equals(pm.virtualPath, head.virtualPath))
                        ? FSharpOption<string>.Some("Virtual path has already been defined")
                        : null;
                    // A format error on the virtual path takes precedence over the duplicate error
                    // for the same entry.
                    return FSharpList<PathMapping>.Cons(
                        new PathMapping(
                            newPathMapping.virtualPath,
                            newPathMapping.virtualPathError ?? duplicateError,
                            newPathMapping.physicalPath,
                            newPathMapping.physicalPathError,
                            newPathMapping.fileAccess,
                            newPathMapping.rowKey
                        ),
                        validatePaths(tailPathMappings)
                    );
                }
                else
                {
                    return FSharpList<PathMapping>.Empty;
                }
            }
        }

        public static class PasswordAuthModes
        {
            /// <summary>
            /// Any tag other than Local or Windows maps to Disabled.
            /// </summary>
            public static Rebex.SftpServer.Users.PasswordAuthMode passwordAuthModeToSftpPasswordAuthMode(Rebex.DorviFen.WA.Shared.PasswordAuthMode u) =>
                u.Tag switch
                    { Rebex.DorviFen.WA.Shared.PasswordAuthMode.Tags.Local => Rebex.SftpServer.Users.PasswordAuthMode.Local,
                      Rebex.DorviFen.WA.Shared.PasswordAuthMode.Tags.Windows => Rebex.SftpServer.Users.PasswordAuthMode.Windows,
                      _ => Rebex.SftpServer.Users.PasswordAuthMode.Disabled,
                    };
        }

        public static class AuthenticationModes
        {
            /// <summary>
            /// Any tag other than Enabled or OptionalPassword maps to Disabled.
            /// </summary>
            public static Rebex.SftpServer.Users.AuthenticationMode authenticationModeToSftpAuthenticationMode(Rebex.DorviFen.WA.Shared.AuthenticationMode u) =>
                u.Tag switch
                    { Rebex.DorviFen.WA.Shared.AuthenticationMode.Tags.Enabled => Rebex.SftpServer.Users.AuthenticationMode.Enabled,
                      Rebex.DorviFen.WA.Shared.AuthenticationMode.Tags.OptionalPassword => Rebex.SftpServer.Users.AuthenticationMode.OptionalPassword,
                      _ => Rebex.SftpServer.Users.AuthenticationMode.Disabled,
                    };
        }
    }

    public static partial class StatusDetails
    {
        /// <summary>
        /// Both gives ["FTP", "FTPS"]; Implicit and ExplicitRequired give ["FTPS"]; Explicit gives
        /// ["FTP"]. Any other value throws.
        /// </summary>
        internal static FSharpList<string> FtpModeToStrings(Rebex.SftpServer.Config.RuntimeConfig.FtpMode u) =>
            u switch
                { Rebex.SftpServer.Config.RuntimeConfig.FtpMode.Both => FSharpList<string>.Cons("FTP", FSharpList<string>.Cons("FTPS", FSharpList<string>.Empty)),
                  Rebex.SftpServer.Config.RuntimeConfig.FtpMode.Implicit or Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitRequired => FSharpList<string>.Cons("FTPS", FSharpList<string>.Empty),
                  Rebex.SftpServer.Config.RuntimeConfig.FtpMode.Explicit => FSharpList<string>.Cons("FTP", FSharpList<string>.Empty),
                  _ => throw new Exception("Unexpected FTP mode"),
                };

        /// <summary>
        /// Expects serverSettings to be Some, and ignores the Unit argument. The result is always
        /// Some.
        /// </summary>
        internal static FSharpOption<Rebex.DorviFen.WA.Shared.ConfiguredSettings.ConfiguredSettings> toConfiguredSettings(FSharpOption<ServerSettings> serverSettings, Unit _)
        {
            var cfg = serverSettings.Value;
            var ftpEndpoints = cfg.dorviFenServer.ftpEndpoints
                .Select(ep => new Rebex.DorviFen.WA.Shared.ConfiguredSettings.Endpoint(
                    EndpointInfo.name(ep.binding),
                    EndpointInfo.port(ep.binding),
                    FtpModeToStrings(ep.mode)))
                .ToArray();

            var sftpEndpoints = cfg.sftpEndpoints
                .Select(ep => new Rebex.DorviFen.WA.Shared.ConfiguredSettings.Endpoint(
                    EndpointInfo.name(ep.binding),
                    EndpointInfo.port(ep.binding),
                    sftpProtocols(ep)))
                .ToArray();

            // FTP endpoints come first, then SFTP endpoints, each group in configuration order.
            var endpoints = ftpEndpoints.Concat(sftpEndpoints).ToArray();
            // The username regex here comes from cfg.dorviFenServer, not from the validation
            // section used by validate.
            return FSharpOption<Rebex.DorviFen.WA.Shared.ConfiguredSettings.ConfiguredSettings>.Some(
                new Rebex.DorviFen.WA.Shared.ConfiguredSettings.ConfiguredSettings(endpoints, cfg.dorviFenServer.usernameRegex));
        }
    }
}
