/*
 * Manages Windows Firewall rules through the WindowsFirewallHelper library, identifying them by
 * rule name. rofhv deletes every rule with a given name. AddRules calls it first and then adds one
 * inbound TCP allow rule per non-loopback endpoint, letting a callback finish each rule before it
 * is added. fmebp uses that callback to bind every rule to an application name. Repeating a call
 * with the same name therefore replaces the earlier rules rather than adding duplicates.
 */
#pragma warning disable 1591
namespace przdo
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Net;
    using global::System.Linq;
    using Serilog;
    using WindowsFirewallHelper;
    using WindowsFirewallHelper.FirewallRules;

    public static class ffymh
    {
        public const string bqzyb =
           "Rebex Pritemex SFTP Server";
        public const string ybomj =
            "Rebex Pritemex SFTP Server Installer";
        public const string ffbas =
           "Rebex Pritemex SFTP Server Web administration";
        public static void rofhv(string ruleName)
        {
            // The matching rules are copied with ToArray before removal so the rule collection is
            // not changed while it is being enumerated.
            var rules =
                FirewallManager
                    .Instance
                    .Rules
                    .Where(rule => rule.Name == ruleName)
                    .ToArray();

            foreach (var rule in rules)
            {
                FirewallManager
                    .Instance
                    .Rules
                    .Remove(rule);
            }
        }
        /// <summary>
        /// Builds an enabled inbound allow rule for TCP that covers the domain, private and public
        /// profiles and is limited to the single local port and address of endPoint.
        /// </summary>
        private static FirewallWASRule CreateRule(string ruleName, IPEndPoint endPoint) =>
            new FirewallWASRule(
                ruleName,
                FirewallAction.Allow,
                FirewallDirection.Inbound,
                FirewallProfiles.Domain |
                    FirewallProfiles.Private |
                    FirewallProfiles.Public)
            {
                IsEnable = true,
                Protocol =
                    FirewallProtocol.TCP,
                LocalPorts =
                    new[] { (ushort)endPoint.Port },
                LocalAddresses =
                    new IAddress[] { new global::WindowsFirewallHelper.Addresses.SingleIP(endPoint.Address) },
            };
        private static void AddRules(
            string ruleName,
            IEnumerable<IPEndPoint> endPoints,
            Action<FirewallWASRule> configure)
        {
            rofhv(ruleName);

            foreach (var endPoint in endPoints)
            {
                Log.Information(
                   $"Firewall rule {endPoint.Address}:{endPoint.Port}");

                // Loopback endpoints, IPv4 or IPv6, are logged but get no rule; if every endpoint
                // is loopback, the old rules are still removed and none are added.
                if (endPoint.Address.Equals(IPAddress.Loopback) ||
                    endPoint.Address.Equals(
                        IPAddress.IPv6Loopback))
                {
                    continue;
                }

                var rule =
                    CreateRule(
                        ruleName,
                        endPoint);

                configure(rule);

                FirewallManager
                    .Instance
                    .Rules
                    .Add(rule);
            }
        }
        public static void bdpuq(
            string ruleName,
            string serviceName,
            IEnumerable<IPEndPoint> endPoints)
        {
            throw new NotSupportedException();
        }
        public static void fmebp(
            string ruleName,
            string applicationName,
            IEnumerable<IPEndPoint> endPoints)
        {
            var application = applicationName;

            AddRules(
                ruleName,
                endPoints,
                rule =>
                    rule.ApplicationName = application
            );
        }
    }
}
#pragma warning restore
