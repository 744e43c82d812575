/*
 * Declares txlpb, which takes all its behavior from gewwa and adds only a forwarding constructor.
 */
using Rebex;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
namespace privaria
{
  internal class txlpb : privaria.gewwa, privaria.rlkgm, privaria.xwnbn, System.Collections.Generic.IEnumerable<privaria.xwnbn>
  {
    /// <summary>
    /// Passes all four arguments unchanged to the gewwa constructor; options takes its default
    /// value when omitted.
    /// </summary>
    public txlpb(privaria.rlkgm parent, privaria.minya settings, privaria.xwnbn inner, privaria.nvpoh options = default)
    : base(parent, settings, inner, options)
    {
    }
  }
}
