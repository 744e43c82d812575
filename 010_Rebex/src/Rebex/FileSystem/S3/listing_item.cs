/*
 * Declares listing_item, an item that is also enumerable as listing_node values.
 */
namespace Rebex.FileSystem.S3
{
    internal class listing_item : item, listing, listing_node, System.Collections.Generic.IEnumerable<listing_node>, System.Collections.IEnumerable
    {
        /// <summary>
        /// All four arguments go unchanged to item's constructor; p3 defaults to null.
        /// </summary>
        public listing_item(listing p0, info p1, listing_node p2, tag p3 = null) : base(p0, p1, p2, p3)
        {
        }
    }
}
