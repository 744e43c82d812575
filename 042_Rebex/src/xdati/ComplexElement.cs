using System;
using System.Xml;

namespace xdati {
	/// <summary>
	/// Represents a complex XML element containing several child elements and sub-elements.
	/// </summary>
	/// <typeparam name="T">
	/// Type that the element represents.
	/// </typeparam>
	internal abstract class ComplexElement<T> : ldoge {

		public ComplexElement(string xmlElementName, string namespaceUri) : base(xmlElementName, namespaceUri) { }

		public override void qtewn(XmlWriter writer, object instance) {
			// Only an exact type match passes, so an instance of a class derived from T is
			// rejected too. A null instance throws at GetType.
			if(instance.GetType() != typeof(T)) {

				// we managed to pass instance of wrong type
				throw new ArgumentException(qlbkw.iipjn("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}

			WriteInstance(writer, (T)instance);
		}

		public abstract void WriteInstance(XmlWriter writer, T instance);
	}
}
