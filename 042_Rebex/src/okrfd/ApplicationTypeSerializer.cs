/*
 * Bridges untyped XML writing to a typed hook: the object-taking override checks the instance's
 * runtime type, casts it to T, and passes it to the abstract WriteInstance that subclasses
 * implement.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace okrfd
{
	/// <summary>
	/// Base class for the serializers of application-provided types.
	/// </summary>
	/// <typeparam name="T">Application-provided type.</typeparam>
	internal abstract class ApplicationTypeSerializer<T> : emoqb
	{
		public abstract void WriteInstance(XmlWriter writer, T instance);

		public ApplicationTypeSerializer(string namespaceUri, string name)
			: base(namespaceUri, name)
		{
		}

		public override void sefsl(XmlWriter writer, object instance)
		{
			// The comparison is exact, so an instance of a type derived from T is rejected as
			// well.
			if (instance.GetType() != typeof(T))
				throw new ArgumentException(nxjrp.qaiyx("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");

			// The cast cannot fail here because the type was just matched.
			WriteInstance(writer, (T)instance);
		}
	}
}
