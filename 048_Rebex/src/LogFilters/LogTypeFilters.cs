/*
 * Wraps an integer fixed at construction in a serializable F# function object that tells whether a
 * given log type's underlying value equals it.
 */
#pragma warning disable 1189
#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Microsoft.FSharp.Core;

using _Assembly = System.Reflection.Assembly;

namespace LogFilters
{
  internal static class LogTypeFilters
  {
    [Serializable]
    internal sealed class LogTypeEquals : FSharpFunc<Rebex.DorviFen.Shared.LogType, bool>
    {
      public int logTypeValue;

      [DebuggerNonUserCode]
      internal LogTypeEquals(int p0)
        : base()
      {
        this.logTypeValue = p0;
      }
      /// <summary>
      /// The log type is cast to int before comparing, so with logTypeValue 3 only a log type whose
      /// numeric value is 3 returns true.
      /// </summary>
      public override bool Invoke(Rebex.DorviFen.Shared.LogType logType)
      {
        return (int) logType == 
        this.logTypeValue;
      }
    }
  }
}

#pragma warning restore 1591
#pragma warning restore 1189
