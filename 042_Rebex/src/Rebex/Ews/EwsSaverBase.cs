/*
 * Adapts the untyped Save call to a typed SaveInstance by checking the runtime type, then casting
 * before the subclass writes the XML.
 */
using System;
using System.Xml;

namespace Rebex.Ews {
	internal abstract class EwsSaverBase<T>: EwsSaver {
		public abstract void SaveInstance(XmlWriter writer, T instance);

		public EwsSaverBase(string localName, string namespaceUri): base(localName, namespaceUri) {}

		public override void Save(XmlWriter writer, object instance) {
			// The types must match exactly, so an instance of a type derived from T is rejected
			// too.
			if (instance.GetType() != typeof(T)) {
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			SaveInstance(writer, (T) instance);
		}
	}
}
