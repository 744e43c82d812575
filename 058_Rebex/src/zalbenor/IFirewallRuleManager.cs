/*
 * Adds a named firewall rule asynchronously.
 */
using System.Threading.Tasks;

namespace zalbenor;

public interface IFirewallRuleManager
{
    Task AddRuleAsync(string name);
}
