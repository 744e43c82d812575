/*
 * Declares a class that adds no members of its own; its constructor passes all four arguments
 * unchanged to the base class.
 */
using System.Collections;
using System.Collections.Generic;

namespace yfzek
{
  internal class vphaa : yatgi, ozaqa, snxdv, IEnumerable<snxdv>, IEnumerable
  {
    public vphaa(ozaqa source, uhdfw data, snxdv parent, mldtk options = null)
      : base(source, data, parent, options)
    {
    }
  }
}
