/*
 * Builds a JSON snapshot of one user's SFTP settings (authentication entries, chroot, path
 * mappings, terminal and lockout state) and returns it as text, optionally reshaped by a JMESPath
 * expression. EvalJmesPath is the public entry point: it calls PrintUsersConfig, which uses
 * ToLowerString and GetFileAccessRightsEnumeration to turn enum values into lowercase JSON
 * strings. A separate helper reads the embedded "cert.json" resource as text.
 */
using DevLab.JmesPath;
using DevLab.JmesPath.Utils;
using Newtonsoft.Json.Linq;
using Rebex.SftpServer;
using Rebex.SftpServer.Users;
using System;
using System.Reflection;

namespace dorvifen.Utils;

public static class Json
{
    public static string EvalJmesPath(UserSettings Settings, LockoutManager Lm, string? Expr = null)
    {
        var _Main = Json.PrintUsersConfig(Settings, Lm).ToString();

        // A null expression returns the whole serialized document unfiltered.
        if (Expr is null)
        {
            return _Main;
        }

        try
        {
            return new JmesPath().Transform(_Main, Expr);
        }
        catch (Exception Ex) when (Ex.Message.Contains("Error"))
        {
            ExceptionExtensions.Report(ExceptionExtensions.WithKind(Ex, ErrorKind.Error), $"An error occurred during the JMESPath operation: {Ex.Message}");
            throw;
        }
    }

    public static string GetPlainTextManifestResourceStream()
    {
        var Asm = Assembly.GetExecutingAssembly();
        // The resource is looked up in the assembly that contains this code, not the calling
        // assembly.
        return Asm.ReadManifestResource("cert.json");
    }

    private static JObject PrintUsersConfig(UserSettings Settings, LockoutManager Lm)
    {
        var Authentication = new JArray();
        dynamic Simple = new JObject();
        Simple.type = "simple";
        // The simple and password entries split one AuthenticationMode between them: with
        // PasswordAuthMode Simple, the simple entry gets it and the password entry gets None;
        // otherwise the reverse.
        Simple.mode = ToLowerString(Settings.PasswordAuthMode == PasswordAuthMode.Simple ? Settings.AuthenticationMode : AuthenticationMode.None);
        Simple.simpleAuthUsersFile = Settings.SimpleAuthUsersFile is not null;
        Simple.simpleAuthUsersFileName = Settings.SimpleAuthUsersFile?.FileName.ToString();
        Authentication.Add(Simple);

        dynamic Password = new JObject();
        Password.type = "password";
        Password.mode = ToLowerString(Settings.PasswordAuthMode == PasswordAuthMode.Simple ? AuthenticationMode.None : Settings.AuthenticationMode);
        // In Simple mode the password entry reports "advanced", so it never shows "simple" here.
        Password.passwordAuthenticationMode = ToLowerString(Settings.PasswordAuthMode == PasswordAuthMode.Simple ? PasswordAuthMode.Advanced : Settings.PasswordAuthMode);
        Password.homeDirectory = Settings.UserHomeDirectory;
        Authentication.Add(Password);

        dynamic PublicKey = new JObject();
        PublicKey.type = "publicKey";
        // Public-key mode is None unless overriding is allowed.
        PublicKey.mode = ToLowerString(Settings.AllowOverrideAuthentication ? Settings.OverrideAuthenticationMode : AuthenticationMode.None);
        PublicKey.publicKeys = new JArray();

        foreach (var Key in Settings.PublicKeys)
        {
            dynamic KeyInfo = new JObject();
            KeyInfo.keyType = Key.KeyType;
            KeyInfo.comment = Key.Comment;
            KeyInfo.fingerprint = KeyFormatter.GetFingerprint(Key, true);
            PublicKey.publicKeys.Add(KeyInfo);
        }

        Authentication.Add(PublicKey);

        dynamic Chroot = new JObject();
        Chroot.mode = Settings.EnableBasicChrootMode;
        Chroot.homeDirectory = Settings.UserHomeDirectory;

        var PathMappings = new JArray();

        foreach (var Path in Settings.PathMappings)
        {
            dynamic Mapping = new JObject();
            Mapping.VirtualPath = Path.VirtualPath;
            Mapping.PhysicalPath = Path.PhysicalPath;
            // The raw numeric value is kept alongside the decoded list of right names.
            Mapping.FileAccessNum = Path.FileAccessNum;
            Mapping.FileAccess = GetFileAccessRightsEnumeration(Path.FileAccess);
            PathMappings.Add(Mapping);
        }

        dynamic TerminalInfo = new JObject();
        // With no ShellType set, type is written as JSON null.
        TerminalInfo.type = Settings.TerminalProperties.ShellType?.ToString().ToLowerInvariant();
        TerminalInfo.shellExecutable = Settings.TerminalProperties.ShellExecutable;
        TerminalInfo.arguments = Settings.TerminalProperties.ArgumentsString;
        dynamic LockoutInfo = new JObject();

        // A user with no lockout record still gets a lockoutInfo object, with lockout set to null.
        if (Lm.Lockout(Settings.UserName) is { } Lockout)
        {
            dynamic Record = new JObject();
            // The "o" round-trip format keeps the full timestamp, and a missing RecordedUntil
            // becomes JSON null.
            Record.recordedUntil = Lockout.RecordedUntil?.ToString("o") is { } Until ? Until : JTokens.Null;
            Record.reason = ToLowerString(Lockout.Reason);
            LockoutInfo.lockout = Record;
        }
        else
        {
            LockoutInfo.lockout = JTokens.Null;
        }

        dynamic Body = new JObject();
        Body.userName = Settings.UserName;
        Body.authentication = Authentication;
        Body.chroot = Chroot;
        Body.pathMappingList = PathMappings;
        Body.terminalInfo = TerminalInfo;
        Body.lockoutInfo = LockoutInfo;

        return Body;
    }

    /// <summary>
    /// Trims the value's text and lowercases only its first character, so "PublicKey" becomes
    /// "publicKey". Whitespace-only text becomes "", and a null value returns null.
    /// </summary>
    internal static string? ToLowerString<T>(T? Value)
    {
        if (Value is null)
        {
            return null;
        }

        var Text = Value.ToString();
        Text = Text?.Trim();
        return Text is null
            ? null
            : string.IsNullOrEmpty(Text)
                ? string.Empty
                : $"{char.ToLowerInvariant(Text[0])}{Text[1..]}";
    }

    /// <summary>
    /// When Full is set, the result is just ["full"]. Otherwise, each of Navigate, View and Write
    /// that is set is added in that order, so Navigate|Write gives ["navigate","write"].
    /// </summary>
    internal static JArray GetFileAccessRightsEnumeration(FileAccessRights Rights)
    {
        var Res = new JArray();

        if (Rights.HasFlag(FileAccessRights.Full))
        {
            Impl(FileAccessRights.Full);
        }
        else
        {
            Impl(FileAccessRights.Navigate);
            Impl(FileAccessRights.View);
            Impl(FileAccessRights.Write);
        }

        return Res;

        // This local helper appends the lowercased flag name to Res only when Rights contains that
        // flag.
        void Impl(FileAccessRights Flag)
        {
            if (!Rights.HasFlag(Flag))
            {
                return;
            }

            Res.Add(Flag.ToString().ToLowerInvariant());
        }
    }
}
