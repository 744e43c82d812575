/*
 * Declares a node type, built on fkjsx, that can be enumerated as fyvlb items.
 */
using System.Collections;
using System.Collections.Generic;

#nullable disable
namespace ojxzz
{
  /// <summary>
  /// If options is omitted, fkjsx receives null for it.
  /// </summary>
  internal class ContainerNode(
    hudok owner,
    hexuq context,
    fyvlb parent,
    liftj options = null)
    : fkjsx(owner, context, parent, options),
      hudok,
      fyvlb,
      IEnumerable<fyvlb>,
      IEnumerable
  {
  }
}
