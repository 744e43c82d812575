using System;
using System.Linq;
using System.Net;
using System.Text.Json.Serialization;

using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

/// <summary>
/// Represents YAML section "SshTunnelling" as for WebUI configuration.
/// </summary>
public class SshTunnellingSectionModel
{
   /// <summary>
   /// Gets or sets a value indicating whether the tunneling service should be enabled.
   /// </summary>
   public bool Enabled { get; set; }

   /// <summary>
   /// Gets or sets an array of addresses and ports to bind to for tunnels.
   /// </summary>
   public BindingSectionModel[] Bindings { get; set; } = Array.Empty<BindingSectionModel>();

   /// <summary>
   /// Converts a Yaml representation into WebUI model.
   /// </summary>
   public static SshTunnellingSectionModel FromYaml(SshTunnellingSectionYaml yaml)
   {
      // The section's Bindings must also be non-null, because Select throws on a null source.
      if (yaml is null)
         throw new ArgumentNullException(nameof(yaml));

      // Bindings keep their file order.
      return new SshTunnellingSectionModel
      {
         Bindings = yaml.Bindings.Select(BindingSectionModel.FromYaml).ToArray(),
         Enabled = yaml.Enabled,
      };
   }

   /// <summary>
   /// Converts the WebUI model into the Yaml representation.
   /// </summary>
   public SshTunnellingSectionYaml ToYaml()
   {
      // Bindings must not be null here, for example after JSON binding sets it to null, because
      // Select would throw.
      return new SshTunnellingSectionYaml
      {
         Bindings = this.Bindings.Select(b => b.ToYaml()).ToArray(),
         Enabled = this.Enabled,
      };
   }

   /// <summary>
   /// Represents an item in YAML section "Bindings", within section "SshTunnelling" as for WebUI configuration.
   /// </summary>
   public class BindingSectionModel
   {
      /// <summary>
      /// Listening IP address.
      /// </summary>
      [JsonPropertyName("ipAddress")]
      public string IPAddress { get; set; } = System.Net.IPAddress.Any.ToString();

      /// <summary>
      /// Listening port number.
      /// </summary>
      public int Port { get; set; } = 22;

      /// <summary>
      /// Converts a Yaml representation into WebUI model.
      /// </summary>
      public static BindingSectionModel FromYaml(SshTunnellingSectionYaml.BindingSectionYaml yaml)
      {
         if (yaml is null)
            throw new ArgumentNullException(nameof(yaml));

         // Address and port come from the endpoint, so the form shows the endpoint's text form of
         // the address, not the raw file value.
         var endpoint = yaml.ToEndpoint();

         return new BindingSectionModel()
         {
            IPAddress = endpoint.Address.ToString(),
            Port = endpoint.Port,
         };
      }

      /// <summary>
      /// Converts the WebUI model into the Yaml representation.
      /// </summary>
      public SshTunnellingSectionYaml.BindingSectionYaml ToYaml()
      {
         // Address text and port are written without checks here. Unlike other sections, an empty
         // address stays an empty string.
         return new SshTunnellingSectionYaml.BindingSectionYaml
         {
            Port = this.Port,
            IPAddress = this.IPAddress,
         };
      }
   }
}
