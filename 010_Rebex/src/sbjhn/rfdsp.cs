/*
 * Declares a class enumerable over cncwv items that adds only a pass-through constructor.
 */
namespace sbjhn
{
    class rfdsp : nvklj , hpczv, cncwv, System.Collections.Generic.IEnumerable<cncwv>, System.Collections.IEnumerable

    {
        /// <summary>
        /// Forwards every argument unchanged to the base; options defaults to null.
        /// </summary>
        public rfdsp(hpczv parent, tarex context, cncwv node, wvbpb options = null) : base(parent,context,node,options )
        {
        }
    }
}
