using System;
using System.Xml;

namespace Rebex.Net.Ews.Xml
{
	abstract class OSoapBaseSerializer<T> : OSoapBase
	{
		/// <summary>
		/// XML serialization method.
		/// </summary>
		/// <param name="writer">Output XML writer.</param>
		/// <param name="instance">Instance of the actual object being serialized.</param>
		public sealed override void WriteXml(XmlWriter writer, object instance)
		{
			// Exact match only: a subclass of T is rejected, and a null instance throws on
			// GetType.
			if (instance.GetType() != typeof(T))
				throw new ArgumentException(TextHelper.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");

			// The cast selects the typed overload, so this method never recurses into itself.
			WriteXml(writer, (T)instance);
		}

		public abstract void WriteXml(XmlWriter writer, T instance);

		public OSoapBaseSerializer(string safeName, string name)
			: base(safeName, name)
		{
		}
	}
}
