/*
 * Converts between server-side values (SFTP server enums, Serilog levels, SSH keys, certificates
 * and private-key load outcomes) and the shared model types, and builds the list of SSH algorithms
 * grouped by family and strength. Each converter is a static function that reads its input and
 * builds a new model, so calls need no particular order and share no state. The exceptions are a
 * fresh Guid per public-key model and the clock read for certificate validity flags. Enum-to-model
 * mappings throw on values they do not list, while most reverse mappings fall back to a default
 * value. Private-key info reuses the certificate converter, and certificate info reuses the key
 * helpers for blobs and fingerprints.
 */
namespace Rebex.DorviFen.WA.Server.Shared
{
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    public static partial class SharedExtensions
    {
        /// <summary>
        /// F# callers must qualify members, for example LockoutConverter.ToLockout, while the
        /// AutoOpen attribute on the enclosing class makes the nested converter classes visible
        /// once the namespace is opened.
        /// </summary>
        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class LockoutConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.LockoutType<string> ToLockout(global::System.DateTime p0)
            {
                // The time keeps whole seconds only, so fractional seconds are dropped, and the
                // value is formatted in whatever Kind it arrives with, without any conversion to
                // UTC. In a custom format string ':' is the current culture's time separator,
                // while '-' is copied literally.
                string a = p0.ToString("yyyy-MM-dd HH:mm:ss");
                // A lock built here always carries Some text, so this path never produces a lock
                // without a timestamp.
                return global::Rebex.DorviFen.WA.Shared.LockoutType<string>.NewLock(global::Microsoft.FSharp.Core.FSharpOption<string>.Some(a));
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class ShellDefaultsConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.ShellDefaults ToShellDefaults(global::Rebex.DorviFen.WA.Server.Shared.ShellDefaultsSettings p0)
            {
                // Reading Value on a Nullable that has no value throws InvalidOperationException,
                // so the settings must have ShellType set before they are converted. The two
                // boolean flags are copied unchanged.
                global::System.Nullable<global::Rebex.SftpServer.Terminal.ShellType> a = p0.ShellType;
                return new global::Rebex.DorviFen.WA.Shared.ShellDefaults(global::Rebex.DorviFen.WA.Server.Shared.SharedExtensions.ShellTypeConverter.ToShellType(a.Value), p0.CommandPromptAtBottom, p0.HandoverInSubsystemMode);
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class ShellTypeConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.ShellType ToShellType(global::Rebex.SftpServer.Terminal.ShellType p0)
            {
                // The three listed members map one to one. Any other value, such as an integer
                // cast to the enum, throws instead of being guessed.
                switch (p0)
                {
                    case global::Rebex.SftpServer.Terminal.ShellType.NoShell:
                        return global::Rebex.DorviFen.WA.Shared.ShellType.NoShell;
                    case global::Rebex.SftpServer.Terminal.ShellType.Legacy:
                        return global::Rebex.DorviFen.WA.Shared.ShellType.Legacy;
                    case global::Rebex.SftpServer.Terminal.ShellType.Terminal:
                        return global::Rebex.DorviFen.WA.Shared.ShellType.Terminal;
                    default:
                        throw new global::System.Exception("Unknown shell type");
                }
            }

            public static global::Rebex.SftpServer.Terminal.ShellType ToTerminalShellType(global::Rebex.DorviFen.WA.Shared.ShellType p0)
            {
                // This reverse mapping switches on the union case tag. Tag 1 and tag 2 select
                // Legacy and Terminal, and every other tag falls back to NoShell instead of
                // throwing, unlike ToShellType.
                switch (p0.Tag)
                {
                    case 1:
                        return global::Rebex.SftpServer.Terminal.ShellType.Legacy;
                    case 2:
                        return global::Rebex.SftpServer.Terminal.ShellType.Terminal;
                    default:
                        return global::Rebex.SftpServer.Terminal.ShellType.NoShell;
                }
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class PublicKeyConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.PublicKeyModel ToPublicKeyModel(global::Rebex.DorviFen.WA.Server.Shared.SshKey p0)
            {
                // Passing null as the parameter name means the thrown exception carries no
                // parameter name.
                global::System.ArgumentNullException.ThrowIfNull(p0, null);
                global::Rebex.Net.SshHostKeyAlgorithm a = p0.HostKeyAlgorithm;
                // Enum ToString gives the member name, or the plain number for a value the enum
                // does not define.
                string c = a.ToString();
                string b = p0.Comment;
                global::Microsoft.FSharp.Core.FSharpOption<string> d;
                // A null comment becomes None rather than Some(null), so the model never holds an
                // option that wraps null.
                if (b == null)
                {
                    d = null;
                }
                else
                {
                    d = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(b);
                }
                // A new Guid is drawn on every call, so converting the same key twice yields two
                // models with different ids. The last field is always None here.
                return new global::Rebex.DorviFen.WA.Shared.PublicKeyModel(c, d, global::Rebex.DorviFen.WA.Server.Shared.KeyUtils.FormatOpenSshPublicKey(p0, true), global::Rebex.DorviFen.WA.Server.Shared.KeyValidator.Validate(p0), p0.KeySize, global::System.Guid.NewGuid(), (global::Microsoft.FSharp.Core.FSharpOption<string>)null);
            }

            public static global::Rebex.DorviFen.WA.Server.Shared.SshKey ToPublicKey(global::Rebex.DorviFen.WA.Shared.PublicKeyModel p0)
            {
                global::Rebex.DorviFen.WA.Server.Shared.SshKey a;
                byte[] b;
                string c = p0.serializedKey;
                // The serialized key text is turned back into UTF-8 bytes and parsed, so
                // round-tripping depends on serializedKey holding the same OpenSSH text that
                // FormatOpenSshPublicKey produced.
                b = global::System.Text.Encoding.UTF8.GetBytes(c);
                a = global::Rebex.DorviFen.WA.Server.Shared.KeyUtils.ParseOpenSshPublicKey(new global::System.ReadOnlySpan<byte>(b));
                global::Rebex.DorviFen.WA.Server.Shared.SshKey e = a;
                global::Microsoft.FSharp.Core.FSharpOption<string> d = p0.comment;
                string f;
                // The comment from the model always overwrites whatever comment the parser found,
                // and None clears it to null.
                if ((object)d == null)
                {
                    f = null;
                }
                else
                {
                    f = d.Value;
                }
                e.Comment = f;
                // e and a refer to the same object, so the comment assigned through e is present
                // on the returned key.
                return a;
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class PublicKeyAlgorithmConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.PublicKeyAlgorithmInfo ToPublicKeyAlgorithmInfo(global::Rebex.DorviFen.WA.Server.Shared.AsymmetricKeyPair p0)
            {
                global::Rebex.Security.Certificates.KeyAlgorithm a = p0.GetKeyAlgorithm();
                // The raw enum values 2 and 3 both map to ECDSA. Values not listed yield
                // UnknownPublicKeyAlgorithm rather than an exception, so new algorithms degrade
                // gracefully.
                switch (a)
                {
                    case (global::Rebex.Security.Certificates.KeyAlgorithm)0:
                        return global::Rebex.DorviFen.WA.Shared.PublicKeyAlgorithmInfo.RSA;
                    case (global::Rebex.Security.Certificates.KeyAlgorithm)1:
                        return global::Rebex.DorviFen.WA.Shared.PublicKeyAlgorithmInfo.DSA;
                    case (global::Rebex.Security.Certificates.KeyAlgorithm)2:
                    case (global::Rebex.Security.Certificates.KeyAlgorithm)3:
                        return global::Rebex.DorviFen.WA.Shared.PublicKeyAlgorithmInfo.ECDSA;
                    case (global::Rebex.Security.Certificates.KeyAlgorithm)4:
                        return global::Rebex.DorviFen.WA.Shared.PublicKeyAlgorithmInfo.Ed25519;
                    default:
                        return global::Rebex.DorviFen.WA.Shared.PublicKeyAlgorithmInfo.UnknownPublicKeyAlgorithm;
                }
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static partial class PrivateKeyLoadResultConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResult ToPrivateKeyLoadResult(global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Server.Shared.SshPrivateKey, global::Microsoft.FSharp.Core.FSharpOption<string>> p0, string p1, global::Rebex.DorviFen.WA.Server.Shared.PrivateKeyLoadOutcome p2)
            {
                // The outcome is tested by type in a fixed order: error, then whole file, then
                // single entry. p1 is passed through unchanged into every result.
                if ((object)p2 is global::Rebex.DorviFen.WA.Server.Shared.PrivateKeyLoadError a)
                {
                    global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey> b = global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey>.Empty;
                    string c = a.Message;
                    // An error result always has Some message and an empty key list.
                    return new global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResult(p1, global::Microsoft.FSharp.Core.FSharpOption<string>.Some(c), b);
                }
                if ((object)p2 is global::Rebex.DorviFen.WA.Server.Shared.PrivateKeyFile d)
                {
                    global::Rebex.DorviFen.WA.Server.Shared.PrivateKeyEntry[] e = d.Keys;
                    // A null Keys array throws an ArgumentNullException named "array".
                    if (e == null)
                    {
                        throw new global::System.ArgumentNullException("array");
                    }
                    global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey[] f = new global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey[e.Length];
                    global::Microsoft.FSharp.Core.FSharpOption<string> g = null;
                    // Each entry is converted in array order through ToResultKey with the same
                    // function p0, so result keys keep the file's order. An empty Keys array gives
                    // an empty list with no error message.
                    for (int h = 0; h < f.Length; h++)
                    {
                        f[h] = ToResultKey(p0, e[h]);
                    }
                    return new global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResult(p1, g, global::Microsoft.FSharp.Collections.ArrayModule.ToList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey>(f));
                }
                if ((object)p2 is global::Rebex.DorviFen.WA.Server.Shared.PrivateKeyEntry i)
                {
                    // A single entry becomes a one-element list with no error message.
                    global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey j = ToResultKey(p0, i);
                    global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey> l = global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey>.Cons(j, global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResultKey>.Empty);
                    return new global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResult(p1, (global::Microsoft.FSharp.Core.FSharpOption<string>)null, l);
                }
                // Any outcome of another type, including null, reaches this throw.
                throw new global::System.Exception("Not supported");
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class PasswordAuthModeConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.PasswordAuthMode ToPasswordAuthMode(global::Rebex.SftpServer.Users.PasswordAuthMode p0)
            {
                // Only the three listed modes are mapped, and any other value throws.
                switch (p0)
                {
                    case global::Rebex.SftpServer.Users.PasswordAuthMode.Local:
                        return global::Rebex.DorviFen.WA.Shared.PasswordAuthMode.Local;
                    case global::Rebex.SftpServer.Users.PasswordAuthMode.WindowsNetwork:
                        return global::Rebex.DorviFen.WA.Shared.PasswordAuthMode.WindowsNetwork;
                    case global::Rebex.SftpServer.Users.PasswordAuthMode.WindowsInteractive:
                        return global::Rebex.DorviFen.WA.Shared.PasswordAuthMode.WindowsInteractive;
                    default:
                        throw new global::System.Exception("Not supported");
                }
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class LogLevelConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel ToLogEventLevel(global::Serilog.Events.LogEventLevel p0)
            {
                // Each Serilog level maps to the shared level of the same meaning, except Error,
                // which maps to ErrorLevel. A value outside the six throws.
                switch (p0)
                {
                    case global::Serilog.Events.LogEventLevel.Verbose:
                        return global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel.Verbose;
                    case global::Serilog.Events.LogEventLevel.Debug:
                        return global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel.Debug;
                    case global::Serilog.Events.LogEventLevel.Information:
                        return global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel.Information;
                    case global::Serilog.Events.LogEventLevel.Warning:
                        return global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel.Warning;
                    case global::Serilog.Events.LogEventLevel.Error:
                        return global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel.ErrorLevel;
                    case global::Serilog.Events.LogEventLevel.Fatal:
                        return global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel.Fatal;
                    default:
                        throw new global::System.Exception("unknown log level");
                }
            }

            public static global::Serilog.Events.LogEventLevel ToSerilogLevel(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LogEventLevel p0)
            {
                // Tags 0 and 2 to 5 are listed explicitly, and every other tag falls to Debug, so
                // this direction never throws.
                switch (p0.Tag)
                {
                    case 0:
                        return global::Serilog.Events.LogEventLevel.Verbose;
                    case 2:
                        return global::Serilog.Events.LogEventLevel.Information;
                    case 3:
                        return global::Serilog.Events.LogEventLevel.Warning;
                    case 4:
                        return global::Serilog.Events.LogEventLevel.Error;
                    case 5:
                        return global::Serilog.Events.LogEventLevel.Fatal;
                    default:
                        return global::Serilog.Events.LogEventLevel.Debug;
                }
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static partial class PrivateKeyInfoConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.PrivateKeyInfo ToPrivateKeyInfo(string p0, global::Rebex.DorviFen.WA.Server.Shared.SshPrivateKey p1)
            {
                // The key is checked for null before any member is read. Passing null as the name
                // leaves the exception without a parameter name.
                global::System.ArgumentNullException.ThrowIfNull(p1, null);
                string a;
                string b = global::System.Convert.ToBase64String(((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).GetPublicKeyBlob());
                // The public line is the algorithm name, a space and the Base64 public key blob.
                // For example, the name "x" with blob bytes 01 02 03 gives "x AQID".
                a = ((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).AlgorithmName + " " + b;
                global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.CertificateInfo> c = null;
                global::Microsoft.FSharp.Core.FSharpOption<string> d = null;
                global::Rebex.DorviFen.WA.Server.Shared.SshCertificate e = ((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).GetCertificate();
                // A key without a certificate yields an empty certificate list and no certificate
                // text. A key with a certificate yields its formatted text together with the infos
                // from CertificateConverter.
                if ((object)e == null)
                {
                    c = global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.CertificateInfo>.Empty;
                    d = null;
                }
                else
                {
                    // b is reused as a scratch variable. The Base64 blob is already stored in a,
                    // so overwriting b here loses nothing.
                    b = FormatCertificate(e);
                    c = global::Rebex.DorviFen.WA.Server.Shared.SharedExtensions.CertificateConverter.ToCertificateInfos(e);
                    d = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(b);
                }
                b = ((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).Comment;
                global::Microsoft.FSharp.Core.FSharpOption<string> h;
                // As with public keys, a null comment becomes None.
                if (b == null)
                {
                    h = null;
                }
                else
                {
                    h = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(b);
                }
                global::Microsoft.FSharp.Core.FSharpOption<string> f = h;
                int g = ((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).KeySize;
                // The fingerprint uses a fixed hash algorithm value, and the true flag is passed
                // to Format. b now holds the fingerprint text, which is passed as the last
                // constructor argument.
                b = ((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).Fingerprint.Format((global::Rebex.Security.Certificates.SignatureHashAlgorithm)4, true);
                // The constructor arguments are positional, so the order matters: certificate
                // infos, certificate text, comment, key size, algorithm name, p0, public line,
                // fingerprint.
                return new global::Rebex.DorviFen.WA.Shared.PrivateKeyInfo(c, d, f, g, ((global::Rebex.DorviFen.WA.Server.Shared.SshKey)p1).AlgorithmName, p0, a, b);
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static partial class CertificateConverter
        {
            internal static global::Rebex.Security.Certificates.ValidationResult Validate(global::Rebex.DorviFen.WA.Server.Shared.ServerCertificate p0)
            {
                // Any exception thrown by Validate is caught and turned into a result with a fixed
                // status value, so ToCertificateInfo can still build an info for a certificate
                // whose validation fails.
                try
                {
                    return p0.Validate();
                }
                catch (global::System.Exception)
                {
                    return new global::Rebex.Security.Certificates.ValidationResult((global::Rebex.Security.Certificates.ValidationStatus)4294967360L);
                }
            }

            public static global::Rebex.DorviFen.WA.Shared.CertificateInfo ToCertificateInfo(global::Rebex.DorviFen.WA.Server.Shared.ServerCertificate p0)
            {
                // Validation runs first, and its Valid flag and Status feed the validity fields of
                // the info.
                global::Rebex.Security.Certificates.ValidationResult a = Validate(p0);
                byte[] b = p0.GetRawCertData();
                string c = p0.GetSubjectName().ToString();
                string d;
                global::Rebex.Security.Certificates.SignatureHashAlgorithm e = p0.GetSignatureHashAlgorithm();
                d = e.ToString();
                string f = p0.GetIssuerName().ToString();
                string g = p0.GetIssuerName().GetCommonName();
                // The usages keep the order in which GetUsages returns them.
                global::Microsoft.FSharp.Collections.FSharpList<string> h = global::Microsoft.FSharp.Collections.ArrayModule.ToList<string>(p0.GetUsages());
                // BitConverter.ToString renders the hash as uppercase hex pairs joined by '-', for
                // example bytes 0A FF become "0A-FF".
                string i = global::System.BitConverter.ToString(p0.GetCertHash());
                string j = global::System.Convert.ToBase64String(global::Rebex.DorviFen.WA.Server.Shared.KeyUtils.GetPublicKeyBlob(p0, global::Rebex.DorviFen.WA.Server.Shared.PublicKeyBlobFormat.Der));
                global::Rebex.DorviFen.WA.Shared.PublicKeyInfo k = global::Rebex.DorviFen.WA.Server.Shared.SharedExtensions.PublicKeyInfoConverter.FromCertificate(p0);
                // Two fingerprints are computed over the raw certificate bytes with two different
                // hashing algorithm ids, both in hex format.
                string l = global::Rebex.DorviFen.WA.Server.Shared.KeyUtils.ComputeFingerprint(b, (global::Rebex.Security.Cryptography.HashingAlgorithmId)1, global::Rebex.DorviFen.WA.Server.Shared.FingerprintFormat.Hex);
                string m = global::Rebex.DorviFen.WA.Server.Shared.KeyUtils.ComputeFingerprint(b, (global::Rebex.Security.Cryptography.HashingAlgorithmId)3, global::Rebex.DorviFen.WA.Server.Shared.FingerprintFormat.Hex);
                bool n = a.Valid;
                global::Microsoft.FSharp.Core.FSharpOption<string> o;
                // An error text exists only for an invalid certificate, and it is the status
                // enum's ToString.
                if (a.Valid)
                {
                    o = null;
                }
                else
                {
                    global::Rebex.Security.Certificates.ValidationStatus p = a.Status;
                    o = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(p.ToString());
                }
                string t = j;
                global::Microsoft.FSharp.Collections.FSharpList<string> u = h;
                global::Rebex.DorviFen.WA.Shared.PublicKeyInfo v = k;
                global::System.DateTime q = p0.GetEffectiveDate();
                // The dates stored in the info are converted to UTC.
                global::System.DateTime w = q.ToUniversalTime();
                // DateTime.Compare compares ticks without regard to Kind, so the returned
                // effective and expiration dates are compared directly with local DateTime.Now.
                // The effective date is read again for the not-yet-valid flag.
                bool x = global::System.DateTime.Compare(p0.GetEffectiveDate(), global::System.DateTime.Now) > 0;
                global::System.DateTime r = p0.GetExpirationDate();
                // The constructor arguments are positional: the expired flag is computed inline,
                // the two fingerprints go in l then m, and the validity flag and error text come
                // last.
                return new global::Rebex.DorviFen.WA.Shared.CertificateInfo(t, u, v, w, x, r.ToUniversalTime(), global::System.DateTime.Compare(p0.GetExpirationDate(), global::System.DateTime.Now) < 0, c, i, d, f, g, l, m, n, o);
            }
        }

        [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
        public static class AuthenticationModeConverter
        {
            public static global::Rebex.DorviFen.WA.Shared.AuthenticationMode ToAuthenticationMode(global::Rebex.SftpServer.Users.AuthenticationMode p0)
            {
                // The three listed modes map by name, and any other value throws.
                switch (p0)
                {
                    case global::Rebex.SftpServer.Users.AuthenticationMode.Disabled:
                        return global::Rebex.DorviFen.WA.Shared.AuthenticationMode.Disabled;
                    case global::Rebex.SftpServer.Users.AuthenticationMode.Enabled:
                        return global::Rebex.DorviFen.WA.Shared.AuthenticationMode.Enabled;
                    case global::Rebex.SftpServer.Users.AuthenticationMode.Required:
                        return global::Rebex.DorviFen.WA.Shared.AuthenticationMode.Required;
                    default:
                        throw new global::System.Exception("Not supported");
                }
            }
        }
    }

    public static partial class SshAlgorithms
    {
        /// <summary>
        /// The families are appended in the fixed order Encryption, Kex, Mac, HostKey, and within
        /// each family ConvertSuite orders entries Modern, Intermediate, Weak.
        /// </summary>
        public static global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> GetAllAlgorithms()
        {
            // ListCollector is a struct that is appended to in place through the local variable,
            // and AddManyAndClose both adds the last family and returns the finished list.
            global::Microsoft.FSharp.Core.CompilerServices.ListCollector<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> a = default(global::Microsoft.FSharp.Core.CompilerServices.ListCollector<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>);
            global::System.Collections.Generic.IEnumerable<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> b = ConvertSuite(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily.Encryption, global::Rebex.DorviFen.Common.Data.AlgorithmSuites.Encryption);
            a.AddMany(b);
            global::System.Collections.Generic.IEnumerable<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> c = ConvertSuite(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily.Kex, global::Rebex.DorviFen.Common.Data.AlgorithmSuites.Kex);
            a.AddMany(c);
            global::System.Collections.Generic.IEnumerable<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> d = ConvertSuite(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily.Mac, global::Rebex.DorviFen.Common.Data.AlgorithmSuites.Mac);
            a.AddMany(d);
            global::System.Collections.Generic.IEnumerable<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> e = ConvertSuite(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily.HostKey, global::Rebex.DorviFen.Common.Data.AlgorithmSuites.HostKey);
            return a.AddManyAndClose(e);
        }

        /// <summary>
        /// CreateAlgorithmFactory is given the family and a strength and returns the function that
        /// ArrayModule.Map applies to each algorithm name.
        /// </summary>
        internal static global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> ConvertSuite(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily p0, global::Rebex.DorviFen.WA.Server.Shared.AlgorithmSuite p1)
        {
            global::Microsoft.FSharp.Core.CompilerServices.ListCollector<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> a = default(global::Microsoft.FSharp.Core.CompilerServices.ListCollector<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>);

            // Each strength tier is looked up by its reserved suite name and tagged in the order
            // Modern, Intermediate, Weak. Entries of "__ALL" that already appear in the modern or
            // intermediate tier are not added again as Weak.
            string[] modern = p1.GetAlgorithms("__MODERN");
            // The Modern tier is added first, and the order of names within each tier follows
            // GetAlgorithms.
            a.AddMany(global::Microsoft.FSharp.Collections.ArrayModule.Map(CreateAlgorithmFactory(p0, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmStrength.Modern), modern));

            string[] intermediate = p1.GetAlgorithms("__INTERMEDIATE");
            a.AddMany(global::Microsoft.FSharp.Collections.ArrayModule.Map(CreateAlgorithmFactory(p0, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmStrength.Intermediate), intermediate));

            // For example, a modern tier {A}, an intermediate tier {B} and "__ALL" {A, B, C} give
            // A Modern, B Intermediate and C Weak. IndexOf uses string equality, which is
            // case-sensitive, and a name listed in both modern and intermediate still appears
            // twice.
            string[] all = global::System.Array.FindAll(p1.GetAlgorithms("__ALL"), x => global::System.Array.IndexOf(modern, x) < 0 && global::System.Array.IndexOf(intermediate, x) < 0);
            // Everything left in "__ALL" is tagged Weak; entries that also appear in the modern or
            // intermediate tiers were skipped above.
            return a.AddManyAndClose(global::Microsoft.FSharp.Collections.ArrayModule.Map(CreateAlgorithmFactory(p0, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmStrength.Weak), all));
        }
    }

    public static class AccountLockoutPolicyDefaults
    {
        public static global::Rebex.DorviFen.WA.Shared.ServerConfiguration.AccountLockoutPolicyModel DefaultPolicy
        {
            get
            {
                // The getter delegates to StartupDefaults on every read and keeps no value of its
                // own.
                return global::Rebex.DorviFen.WA.Server.Shared.StartupDefaults.AccountLockoutPolicy;
            }
        }
    }

    public static class ResultExtensions
    {
        public static global::Microsoft.FSharp.Core.FSharpResult<T, string> ToResult<T>(global::Rebex.DorviFen.WA.Server.Shared.OperationResult<T> p0)
        {
            // IsSuccess decides which accessor is called, so GetData is read only on success and
            // GetError only on failure.
            if (p0.IsSuccess)
            {
                return global::Microsoft.FSharp.Core.FSharpResult<T, string>.NewOk(p0.GetData());
            }
            return global::Microsoft.FSharp.Core.FSharpResult<T, string>.NewError(p0.GetError());
        }
    }
}
