/*
 * Carries the allow and deny IP lists between the YAML configuration and the admin web form as
 * string arrays. Both arrays start empty rather than null. FromYaml rejects a null section, and
 * ToYaml hands the model's arrays straight to the YAML object.
 */
using Rebex.SftpServer.Config.YamlConfig;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class IPFilterModel
{
    public string[] Allow { get; set; } = Array.Empty<string>();
    public string[] Deny { get; set; } = Array.Empty<string>();

    public static IPFilterModel FromYaml(IPFilterYaml yaml)
    {
        if (yaml is null)
            throw new ArgumentNullException(nameof(yaml));

        return new IPFilterModel()
        {
            Allow = EnumerableHelper.ToArray<string>(yaml.Allow),
            Deny = EnumerableHelper.ToArray<string>(yaml.Deny),
        };
    }

    public IPFilterYaml ToYaml()
    {
        return new IPFilterYaml
        {
            Allow = this.Allow,
            Deny = this.Deny,
        };
    }
}
