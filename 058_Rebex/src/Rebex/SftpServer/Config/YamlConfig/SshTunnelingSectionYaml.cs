/*
 * Holds the SSH tunneling section of the YAML configuration, which is an enabled flag plus an
 * optional array of bindings that each carry an IP address string and a nullable port. CloneOrNull
 * is the only way to copy it. It returns a copy with freshly built binding objects only when the
 * section is enabled and has at least one binding, and null otherwise, so callers can read null as
 * "nothing to bind".
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace Rebex.SftpServer.Config.YamlConfig;

[Obsolete]
[global::System.Reflection.Obfuscation(Feature="-rename", Exclude=true, StripAfterObfuscation=false)]
public class SshTunnelingSectionYaml
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool enabled;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BindingSectionYaml[]? bindings;

    public SshTunnelingSectionYaml()
    { }

    /// <summary>
    /// Private, so copies are made only through CloneOrNull; each binding is rebuilt with the
    /// BindingSectionYaml copy constructor, so later edits to the source's bindings do not reach
    /// the copy.
    /// </summary>
    private SshTunnelingSectionYaml(SshTunnelingSectionYaml other)
    {
        this.Enabled = other.Enabled;
        this.Bindings = other.Bindings?
            .Select(x => new BindingSectionYaml(x))
            .ToArray();
    }

    /// <summary>
    /// Example: Enabled true with Bindings set to an empty array returns null, and Enabled false
    /// with two bindings also returns null.
    /// </summary>
    public static SshTunnelingSectionYaml? CloneOrNull(SshTunnelingSectionYaml? other)
    {
        if (other is null || !other.Enabled)
            return null;

        if (other.Bindings is null)
            return null;

        if (other.Bindings.Length == 0)
            return null;

        return new(other);
    }

    public bool Enabled
    {
        get => enabled;
        set => enabled = value;
    }

    public BindingSectionYaml[]? Bindings
    {
        get => bindings;
        set => bindings = value;
    }

    public class BindingSectionYaml
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? ipAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? port;

        public BindingSectionYaml()
        { }

        /// <summary>
        /// Copies both values field by field; the copy has no link back to other.
        /// </summary>
        public BindingSectionYaml(BindingSectionYaml other)
        {
            this.IPAddress = other.IPAddress;
            this.Port = other.Port;
        }

        /// <summary>
        /// IP address to bind at.
        /// </summary>
        [YamlDotNet.Serialization.YamlMember(Alias = "ipAddress")]
        public string? IPAddress
        {
            get => ipAddress;
            set => ipAddress = value;
        }

        /// <summary>
        /// Port to bind at.
        /// </summary>
        public int? Port
        {
            get => port;
            set => port = value;
        }
    }
}
