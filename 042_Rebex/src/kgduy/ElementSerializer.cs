using System;
using System.Xml.Serialization;
using System.Xml;

namespace kgduy {
	/// <summary>
	/// Represents a method which is capable of serializing a specific element.
	/// </summary>
	internal abstract class ElementSerializer<T> : sjswq {
		/// <summary>
		/// When overridden in derived class, serializes instance of <typeparamref name="T" />.
		/// </summary>
		public abstract void SerializeElement (XmlWriter writer, T instance);

		/// <summary>
		/// This constructor can be called only by derived classes.
		/// </summary>
		public ElementSerializer (string elementName, string xmlNamespace)
			: base ( elementName, xmlNamespace ) { }

		/// <summary>
		/// Serializes instance of <typeparamref name="T" />.
		/// </summary>
		public override void yjnic (XmlWriter writer, object instance) {
			// Exact type match, so an instance of a class derived from T is rejected too; a null
			// instance throws from GetType before the message is built.
			if (instance.GetType() != typeof ( T )) {
				throw new ArgumentException ( lgfkz.kcpgm ( "Expected instance type '{0}' but it was {1}.", new object[] { typeof ( T ), instance.GetType() } ), "instance" );
			}
			// The check above guarantees this cast succeeds.
			SerializeElement ( writer, (T)instance );
		}
	}
}
