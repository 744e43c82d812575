/*
 * Exposes raxvz as an enumerable of laumo; construction passes straight to the base.
 */
namespace bbxbl
{
    class qxrth : raxvz, hayld, laumo, System.Collections.Generic.IEnumerable<laumo>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Omitted options arrive at the base constructor as null.
        /// </summary>
        public qxrth(hayld parent, wzdom node, laumo owner, nsfoi options = null) : base(parent, node, owner, options)
        {
        }
    }
}
