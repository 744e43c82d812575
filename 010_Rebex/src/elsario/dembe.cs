/*
 * Declares dembe, a dbpep subtype that adds no members of its own.
 */
namespace elsario
{
    class dembe : dbpep
    {
        /// <summary>
        /// Forwards every argument unchanged to the base constructor; omitting settings passes
        /// null.
        /// </summary>
        public dembe(terdi parent, uluvz source, iwknn node, mudtp settings = null) : base(parent, source, node, settings)
        {
        }
    }
}
