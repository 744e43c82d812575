/*
 * Manages inbound Windows Firewall rules through the WindowsFirewallHelper library, keyed by rule
 * name. AddApplicationRules goes through AddRules, which first deletes every rule with that name
 * via RemoveRules, then builds one TCP allow rule per non-loopback endpoint with CreateRule, lets
 * a callback finish it and registers it. A repeated call therefore replaces the set instead of
 * adding to it.
 */
using System;
using System.Linq;

namespace cujyx
{
    public static class Firewall
    {
        /// <summary>
        /// RemoveRules matches names with ordinal, case-sensitive equality, so a rule whose name
        /// differs only in letter case is not removed.
        /// </summary>
        public const string ServerRuleName = "Rebex Pritemex SFTP Server";
        public const string InstallerRuleName = "Rebex Pritemex SFTP Server Installer";
        public const string WebAdministrationRuleName = "Rebex Pritemex SFTP Server Web administration";

        public static void RemoveRules(string name)
        {
            // The matches are copied to an array first, so the live rule collection is not
            // enumerated while rules are removed from it.
            var matchingRules = WindowsFirewallHelper.FirewallManager.Instance.Rules.Where(p => p.Name == name)
                .ToArray();
            foreach (var rule in matchingRules)
            {
                WindowsFirewallHelper.FirewallManager.Instance.Rules.Remove(rule);
            }
        }

        private static WindowsFirewallHelper.FirewallRules.FirewallWASRule CreateRule(string ruleName, System.Net.IPEndPoint endpoint)
        {
            var rule = new WindowsFirewallHelper.FirewallRules.FirewallWASRule(
                ruleName,
                WindowsFirewallHelper.FirewallAction.Allow,
                WindowsFirewallHelper.FirewallDirection.Inbound,
                WindowsFirewallHelper.FirewallProfiles.Private | WindowsFirewallHelper.FirewallProfiles.Domain | WindowsFirewallHelper.FirewallProfiles.Public)
            {
                Protocol = WindowsFirewallHelper.FirewallProtocol.TCP,
                LocalPorts = new ushort[] { (ushort)endpoint.Port },
                LocalAddresses = new WindowsFirewallHelper.IAddress[]
                {
                    new WindowsFirewallHelper.Addresses.SingleIP(endpoint.Address)
                },
                IsEnable = true
            };

            return rule;
        }

        // https://github.com/falahati/WindowsFirewallHelper
        private static void AddRules(
            string ruleName,
            System.Collections.Generic.IEnumerable<System.Net.IPEndPoint> endpoints,
            System.Action<WindowsFirewallHelper.FirewallRules.FirewallWASRule> onRule)
        {
            // An empty endpoint list therefore only deletes the existing rules of this name.
            RemoveRules(ruleName);

            foreach (var endpoint in endpoints)
            {
                Serilog.Log.Information($"{af.av(378)}{endpoint.Address}{af.av(8868)}{endpoint.Port}");

                // loopback is enabled anyway
                if (endpoint.Address.Equals(System.Net.IPAddress.Loopback)
                    || endpoint.Address.Equals(System.Net.IPAddress.IPv6Loopback))
                {
                    continue;
                }

                var rule = CreateRule(ruleName, endpoint);
                // The callback runs before Add, so the fields it sets, such as the application
                // path, are part of the registered rule.
                onRule(rule);

                WindowsFirewallHelper.FirewallManager.Instance.Rules.Add(rule);
            }
        }

        public static void AddServiceRules(
            string ruleName,
            string filePath,
            System.Collections.Generic.IEnumerable<System.Net.IPEndPoint> endpoints)
        {
            throw new System.NotSupportedException();
        }

        public static void AddApplicationRules(string ruleName, string filePath, System.Collections.Generic.IEnumerable<System.Net.IPEndPoint> endpoints)
        {
            AddRules(ruleName, endpoints, rule =>
            {
                rule.ApplicationName = filePath;
            });
        }
    }
}
