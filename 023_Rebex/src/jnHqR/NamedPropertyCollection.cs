namespace jnHqR {
	using System;

	/// <summary>
	/// Represents a collection of named property definitions.
	/// </summary>
	internal class NamedPropertyCollection : kvKnGZ<BEjzWR> {
		internal NamedPropertyCollection(AwUlJp owner) : base(owner) {
		}

		/// <summary>
		/// Adds named property with the specified LID.
		/// </summary>
		/// <param name="lid">Property LID.</param>
		/// <param name="propertySet">Property set.</param>
		/// <returns>Added named property.</returns>
		public BEjzWR Add(CBeirk lid, AbXGxPZ propertySet) {
			// The current item count becomes the new definition's index, so definitions are
			// numbered from 0 in order of adding.
			return this.uAZzG(new BEjzWR(Owner, Items.Count, lid, propertySet));
		}

		/// <summary>
		/// Adds named property with the specified name.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="propertySet">Property set.</param>
		/// <returns>Added named property.</returns>
		public BEjzWR Add(string name, AbXGxPZ propertySet) {
			// Shares one numbering with the LID overload, whichever overload adds a definition.
			return this.uAZzG(new BEjzWR(Owner, Items.Count, name, propertySet));
		}
	}
}
