using System;

namespace Rebex.SftpServer.Config.RuntimeConfig
{
  /// <summary>
  /// Marker attribute for compiled regexes.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter)]
  public class RegexAttribute : Attribute
  {
  }
}
