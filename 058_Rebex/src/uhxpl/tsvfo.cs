/*
 * Manages Windows Firewall rules through WindowsFirewallHelper. gywdo replaces every rule of a
 * given name with inbound TCP allow rules, one per non-loopback endpoint, each tied to an
 * application name. Because AllowEndpoints first calls vtjgb to delete rules by name, repeated
 * calls replace rules instead of piling them up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using Serilog;
using WindowsFirewallHelper;
using WindowsFirewallHelper.Addresses;
using WindowsFirewallHelper.FirewallRules;

namespace uhxpl
{
    /// <summary>Extension of WindowsFirewallHelper.</summary>
    public static class tsvfo
    {
        // firewall rule names
        public const string visir = "Rebex Pritemex SFTP Server";
        public const string xeuxd = "Rebex Pritemex SFTP Server Installer";
        public const string wdpce = "Rebex Pritemex SFTP Server Web administration";

        /// <summary>Remove service rule from windows firewall.</summary>
        /// <param name="ruleName">Name of the firewall rule.</param>
        public static void vtjgb(string ruleName)
        {
            foreach (var r in FirewallManager.Instance.Rules.Where(p => p.Name == ruleName).ToArray())        // ToArray, because next removes it from the enumeration
            {                                                                                            
                FirewallManager.Instance.Rules.Remove(r);
            }
        }

        /// <summary>
        /// Builds an enabled inbound TCP allow rule for one port and address in the Domain, Private
        /// and Public profiles. The caller must add it to the firewall.
        /// </summary>
        private static FirewallWASRule CreateInboundRule(string ruleName, IPEndPoint ep)
        {
            FirewallWASRule fedora_server = new FirewallWASRule(ruleName, FirewallAction.Allow, FirewallDirection.Inbound, FirewallProfiles.Domain | FirewallProfiles.Private | FirewallProfiles.Public);
            fedora_server.Protocol = FirewallProtocol.TCP;

            // IPEndPoint keeps ports within 0 to 65535, so the ushort cast preserves the value.
            fedora_server.LocalPorts = new ushort[] { (ushort)ep.Port };
            fedora_server.LocalAddresses = new IAddress[] { new SingleIP(ep.Address) };
            fedora_server.IsEnable = true;

            return fedora_server;
        }

        public static void ovszd(string p0, string p1, IEnumerable<IPEndPoint> p2) { throw new NotSupportedException(); }

        /// <summary>Allows incoming TCP connections to the individual endpoints.</summary>
        /// <param name="ruleName">Name of the firewall rule</param>
        /// <param name="applicationName">Application the rules apply to.</param>
        /// <param name="endpoints">TCP endpoints.</param>
        public static void gywdo(string ruleName, string applicationName, IEnumerable<IPEndPoint> endpoints)
        {
            AllowEndpoints(ruleName, endpoints, app => app.ApplicationName = applicationName);
        }

        private static void AllowEndpoints(string ruleName, IEnumerable<IPEndPoint> endpoints, Action<FirewallWASRule> configure)
        {
            // Removal comes first, so an empty endpoint list leaves no rule under this name.
            vtjgb(ruleName);           // remove previous firewall settings

            foreach (var ep in endpoints)
            {
                Log.Information($"{global::ah.ax(44043)}{ep.Address}{global::ah.ax(44134)}{ep.Port}");

                if ((ep.Address.Equals(IPAddress.Loopback) || (ep.Address.Equals(IPAddress.IPv6Loopback))))
                {
                    continue;
                }

                var f = CreateInboundRule(ruleName, ep);
                // configure runs after the defaults are set and so can override them.
                configure.Invoke(f);
                FirewallManager.Instance.Rules.Add(f);
            }
        }
    }
}
