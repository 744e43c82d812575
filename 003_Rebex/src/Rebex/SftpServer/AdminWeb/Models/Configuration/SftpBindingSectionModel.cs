/*
 * Represents an SSH listener binding in the admin web UI: an address, a port, and flags for
 * whether SCP and SFTP are enabled. It can be built from YAML or from a running binding's
 * endpoint, and written back to YAML. ToEndPoint and FillDefaults substitute the default listen
 * address and port 22 when values are missing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using Rebex.Net;
using Rebex.SftpServer.Config.YamlConfig;
using IPOrHost = beldadex.HostAddress;
using SftpBindingSection = bovsh.SftpBindingSection;
using SftpBindingSectionYaml = Rebex.SftpServer.Config.YamlConfig.SshBindingSectionYaml;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class SftpBindingSectionModel
{
    public string? Address { get; set; }
    public int? Port { get; set; }
    public bool Scp { get; set; }
    public bool Sftp { get; set; }

    public EndPoint ToEndPoint()
    {
        // Null, empty or whitespace Address falls back to the server's default listen address, and
        // a null Port becomes 22.
        return (string.IsNullOrWhiteSpace(Address) ? (IPOrHost)ServerDefaults.ListenAddress : (IPOrHost)Address)
            .ToEndPoint(Port.GetValueOrDefault(22));
    }

    /// <summary>
    /// Gets the instance of the model with the <see cref="Address"/> and <see cref="Port"/> filled with defaults
    /// if they are null.
    /// </summary>
    /// <returns></returns>
    public SftpBindingSectionModel FillDefaults()
    {
        // When both values are set, the same instance is returned rather than a copy. Only null is
        // replaced here, not whitespace, so Address "" with Port null yields a new model with
        // Address "" and Port 22.
        if (Address is not null && Port is not null)
        {
            return this;
        }

        return new SftpBindingSectionModel
        {
            Address = Address ?? ServerDefaults.ListenAddress.ToString(),
            Port = Port ?? 22,
            Scp = Scp,
            Sftp = Sftp,
        };
    }

    /// <summary>
    /// Missing Scp reads as false and missing Sftp reads as true, matching the defaults a new
    /// binding has.
    /// </summary>
    public static SftpBindingSectionModel FromYaml(SftpBindingSectionYaml yaml)
    {
        if (yaml is null)
            throw new ArgumentNullException(nameof(yaml));

        return new SftpBindingSectionModel
        {
            Address = yaml.Address,
            Port = yaml.Port,
            // As the server reads a binding (058's loader): SCP only where the file turns it on.
            Scp = yaml.Scp.GetValueOrDefault(false),
            Sftp = yaml.Sftp.GetValueOrDefault(true),
        };
    }

    /// <summary>
    /// An IPEndPoint gives its address as text, and a DnsEndPoint gives its host name. Any other
    /// endpoint type throws NotSupportedException.
    /// </summary>
    public static SftpBindingSectionModel FromRuntime(SftpBindingSection model)
    {
        if (model is null)
            throw new ArgumentNullException(nameof(model));

        (string address, int port) = model.Endpoint switch
        {
            IPEndPoint ep => (ep.Address.ToString(), ep.Port),
            DnsEndPoint ep => (ep.Host, ep.Port),
            _ => throw new NotSupportedException(),
        };

        return new SftpBindingSectionModel
        {
            Address = address,
            Port = port,
            Scp = model.EnableScp,
            Sftp = model.EnableSftp,
        };
    }

    /// <summary>
    /// Scp and Sftp are always written explicitly, even when they equal the defaults FromYaml would
    /// apply. Port is passed through, so null stays null.
    /// </summary>
    public SftpBindingSectionYaml ToYaml()
    {
        return new SftpBindingSectionYaml()
        {
            Address = Address.NullIfNullOrWhiteSpace(),
            Port = Port,
            Scp = Scp,
            Sftp = Sftp,
        };
    }
}
