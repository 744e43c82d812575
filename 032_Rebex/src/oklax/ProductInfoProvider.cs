/*
 * Builds a new product-info record on each call for the SshShell component, with its build number
 * and platform label.
 */
using Rebex.TerminalEmulation;
using drqbu = przdo.yanmq;
using ouaus = przdo.uotis;
using ayjuh = przdo.gmpnf;

#nullable disable
namespace oklax
{
  internal static class ProductInfoProvider
  {
    public static drqbu GetProductInfo() => new drqbu((ouaus) 4096, "SshShell", 8755, "7.0.8755", ".NET 5.0", (ayjuh) 1);
  }
}
