/*
 * Declares an item class that adds no logic of its own; its single constructor passes owner,
 * provider, source and optional settings to the base class.
 */
namespace ojexk
{
    /// <summary>
    /// Enumerable over tcqft items, yet it declares no enumeration members of its own.
    /// </summary>
    internal class CompositeItem : ljvor, vgqpq, tcqft, System.Collections.Generic.IEnumerable<tcqft>, System.Collections.IEnumerable
    {
        #region Public Methods

        /// <inheritdoc/>
        public CompositeItem(vgqpq owner, gexbj provider, tcqft source, hcisc settings = null) : base(owner, provider, source, settings)
        {
        }
        #endregion
    }
}
