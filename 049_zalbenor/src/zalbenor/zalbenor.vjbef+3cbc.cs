/*
 * Turns a pupio<T> into an optional string: None when its suitv flag is true, otherwise Some of
 * the result of pruck(), which is called only in that case.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static zalbenor.oznuc.vjbef;

namespace zalbenor
{
  public static partial class oznuc
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class vjbef
    {
      public static global::Microsoft.FSharp.Core.FSharpOption<string> abfpl<T>(pupio<T> source)
      {
        if (source.suitv)
        {
          return null;
        }
        else
        {
          return global::Microsoft.FSharp.Core.FSharpOption<string>.Some(source.pruck());
        }
      }
    }
  }
}
