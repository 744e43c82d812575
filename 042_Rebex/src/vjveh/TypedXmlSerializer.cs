/*
 * Bridges an untyped write call to a typed one: subclasses implement WriteInstance for T, and the
 * override checks the runtime type before casting and delegating.
 */
namespace vjveh
{
	internal abstract class TypedXmlSerializer<T> : ifhrs
	{
		public abstract void WriteInstance(System.Xml.XmlWriter writer, T instance);

		public TypedXmlSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public override void zlhog(System.Xml.XmlWriter writer, object instance)
		{
			// The comparison is exact, so instances of types derived from T are rejected as well.
			if (instance.GetType() != typeof(T))
			{
				throw new System.ArgumentException(ttpoq.thyia("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			this.WriteInstance(writer, (T)instance);
		}
	}
}
