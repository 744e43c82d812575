namespace Rebex.Net.Ews.Serialization
{
	/// <summary>
	/// Concrete mappings write values in SerializeValue.
	/// </summary>
	internal abstract class ElementMapping<T> : ElementMapping
	{
		/// <summary>
		/// An override of this method must be implemented to serialize the specified value to the specified
		/// <see cref="T:System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="xml">The <see cref="T:System.Xml.XmlWriter"/> to which the value should be serialized.</param>
		/// <param name="value">The value to serialize.</param>
		public abstract void SerializeValue(global::System.Xml.XmlWriter xml, T value);

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Net.Ews.Serialization.ElementMapping`1"/> class.
		/// </summary>
		/// <param name="tagName">Name of the tag.</param>
		/// <param name="ns">The namespace.</param>
		public ElementMapping(string tagName, string ns)
			: base(tagName, ns)
		{
		}

		/// <summary>
		/// Serializes the specified instance to the specified <see cref="T:System.Xml.XmlWriter"/> using the current
		/// mapping.
		/// </summary>
		/// <param name="xml">The <see cref="T:System.Xml.XmlWriter"/> to which the instance should be serialized.</param>
		/// <param name="instance">The instance to serialize.</param>
		public override void Serialize(global::System.Xml.XmlWriter xml, object instance)
		{
			// The comparison is exact, so an instance of a type derived from T is rejected as
			// well; a null instance fails on GetType before this check can report it.
			if (instance.GetType() != typeof(T))
				throw new global::System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			// After the exact-type check this cast always succeeds, so SerializeValue only ever
			// receives a T.
			SerializeValue(xml, (T)instance);
		}
	}
}
