/*
 * Turns the selected SSH algorithm choice, a tagged union, into the array of names that the server
 * configuration expects. The custom tag yields its own list, and every other tag yields a single
 * marker entry.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static zalbenor.oznuc.kssun;

namespace zalbenor
{
  [global::Microsoft.FSharp.Core.AutoOpen]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static partial class oznuc
  {
    [global::Microsoft.FSharp.Core.RequireQualifiedAccess()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class kssun
    {
      /// <summary>
      /// Tag 0, and any tag other than 1, 2 and 3, falls through to the final branch, so tag 0
      /// yields { "__MODERN" }.
      /// </summary>
      public static string[] crdek(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelectedSshAlgorithms algorithms)
      {
        if (algorithms.Tag == 1)
        {
          return new string[1] { "__INTERMEDIATE" };
        }
        else if (algorithms.Tag == 2)
        {
          return new string[1] { "__ALL" };
        }
        else if (algorithms.Tag == 3)
        {
          global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelectedSshAlgorithms.Custom custom = (global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelectedSshAlgorithms.Custom)algorithms;
          // The custom case copies the F# list into a new array in the same order. An empty list
          // gives an empty array, not a marker.
          return global::Microsoft.FSharp.Collections.ArrayModule.OfList(custom.Item);
        }
        else
        {
          return new string[1] { "__MODERN" };
        }
      }
    }
  }
}
