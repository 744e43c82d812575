/*
 * Wraps an integer as an F# function from LogType to bool that is true only when the LogType, cast
 * to int, equals that integer.
 */
using System;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;
namespace Rebex.DorviFen.WA.Server
{
  internal static class LogFilters
  {
    [System.Serializable]
    internal sealed class LogTypeMatches : FSharpFunc<LogType, bool>
    {
      public int logType;

      [System.Diagnostics.DebuggerNonUserCode]
      internal LogTypeMatches(int logType)
      {
        this.logType = logType;
      }
      
      public override bool Invoke(LogType t)
      {
        return (int)t == logType;
      }
    }
  }
}
