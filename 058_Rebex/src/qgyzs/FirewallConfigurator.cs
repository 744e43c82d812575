/*
 * Maintains Windows Firewall inbound TCP allow rules for a set of IP endpoints, grouped under a
 * rule name. AddServiceRules passes AddRules a callback that binds each rule to a service name.
 * AddRules first deletes every existing rule with that name, then creates one rule per
 * non-loopback endpoint and adds it through the shared FirewallManager instance. The rule name is
 * the only link between adding and removing, so calling again with the same name replaces the
 * earlier set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceProcess;
using DasMulli.Win32.ServiceUtils;
using WindowsFirewallHelper;
using WindowsFirewallHelper.Addresses;
using WindowsFirewallHelper.FirewallRules;
using Serilog;
using Rebex.SftpServer.Cli;

namespace qgyzs;

public static class FirewallConfigurator
{
  public const string ServerRuleName = "Rebex Pritemex SFTP Server";
  public const string InstallerRuleName = "Rebex Pritemex SFTP Server Installer";
  public const string WebAdminRuleName = "Rebex Pritemex SFTP Server Web administration";

  public static void RemoveRules(string name)
  {
    // ToArray takes a snapshot first, so removing rules does not modify the collection while it is
    // being enumerated.
    var rules = WindowsFirewallHelper.FirewallManager.Instance.Rules.Where(r => r.Name == name).ToArray();
    foreach (var rule in rules)
    {
      WindowsFirewallHelper.FirewallManager.Instance.Rules.Remove(rule);
    }
  }

  private static FirewallWASRule CreateRule(string ruleName, IPEndPoint endpoint)
  {
    // The rule applies to the public, private and domain profiles, so it holds whichever network
    // profile is active.
    var rule = new FirewallWASRule(ruleName, FirewallAction.Allow, FirewallDirection.Inbound, FirewallProfiles.Public | FirewallProfiles.Private | FirewallProfiles.Domain);
    rule.Protocol = FirewallProtocol.TCP;
    rule.LocalPorts = new ushort[] { (ushort)endpoint.Port };
    // Limits the rule to the endpoint's own address as well as its port, so each bound address
    // gets its own rule.
    rule.LocalAddresses = new IAddress[] { new SingleIP(endpoint.Address) };
    rule.IsEnable = true;

    return rule;
  }

  private static void AddRules(string ruleName, IEnumerable<IPEndPoint> endpoints, Action<FirewallWASRule> configure)
  {
    // Clearing old rules first makes repeated calls idempotent instead of piling up duplicates
    // under one name.
    RemoveRules(ruleName);

    foreach (var endpoint in endpoints)
    {
      Log.Information($"Adding firewall rule for endpoint {endpoint.Address}:{endpoint.Port}");
      if (endpoint.Address.Equals(IPAddress.Loopback) || endpoint.Address.Equals(IPAddress.IPv6Loopback))
      {
        // there are no firewall limitations for loopback traffic
        continue;
      }

      var rule = CreateRule(ruleName, endpoint);
      // Runs the caller's customisation after the common fields are set and before the rule is
      // registered.
      configure(rule);
      WindowsFirewallHelper.FirewallManager.Instance.Rules.Add(rule);
    }
  }

  public static void AddApplicationRules(string ruleName, string exePath, IEnumerable<IPEndPoint> endpoint)
  {
    throw new NotSupportedException();
  }

  public static void AddServiceRules(string ruleName, string serviceShortName, IEnumerable<IPEndPoint> endpoint)
  {
    AddRules(ruleName, endpoint, r => r.ServiceName = serviceShortName);
  }
}
