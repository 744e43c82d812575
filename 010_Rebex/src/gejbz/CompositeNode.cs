/*
 * Defines a node class enumerable as kaewo items, adding only a constructor to xbjdt.
 */
namespace gejbz
{
    internal class CompositeNode : xbjdt, latks, kaewo, System.Collections.Generic.IEnumerable<kaewo>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Forwards all four arguments unchanged; omitted options pass null to the base.
        /// </summary>
        public CompositeNode(latks owner, xsqdo settings, kaewo parent, wsioj options = null) : base(owner, settings, parent, options)
        {
        }
    }
}
