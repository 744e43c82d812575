/*
 * Declares a node type that adds only a constructor, passing parent, context, item and optional
 * settings unchanged to mhxpc.
 */
namespace ypucw
{
    using System.Collections.Generic;

    /// <summary>
    /// Being both cftfl and qvzmg, an ItemNode can itself be passed as another node's parent.
    /// </summary>
    internal class ItemNode : mhxpc, cftfl, qvzmg, IEnumerable<qvzmg>
    {
        /// <inheritdoc />
        public ItemNode(cftfl parent, hmutu context, qvzmg item, nmeil settings = null)
            : base(parent, context, item, settings)
        {
        }
    }
}
