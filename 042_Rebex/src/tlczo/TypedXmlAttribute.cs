using System;
using System.Xml;

#nullable enable

namespace tlczo
{
	/// <summary>
	/// Base class for attributes.
	/// </summary>
	internal abstract class TypedXmlAttribute<T> : fwdnp
	{
		/// <summary>
		/// Writes current element as XML to specified writer.
		/// </summary>
		/// <param name="writer">An initialized <see cref="XmlWriter" /> instance</param>
		/// <param name="value">Value to be written (usually the instance containing the attribute)</param>
		public abstract void WriteTypedValue(XmlWriter writer, T value);

		/// <summary>
		/// Initializes new instance of a <see cref="TypedXmlAttribute{T}" /> with specified name and namespace.
		/// </summary>
		/// <param name="name">Local name of the attribute</param>
		/// <param name="namespaceUri">Namespace of the attribute</param>
		public TypedXmlAttribute(string name, string? namespaceUri) : base(name, namespaceUri)
		{
			// nothing to do
		}

		/// <summary>
		/// Writes current element as XML to specified writer, using value typecasting if indicated.
		/// </summary>
		/// <param name="writer">An initialized <see cref="XmlWriter" /> object</param>
		/// <param name="value">Value to be written (usually the instance containing the attribute)</param>
		public override void omjgo(XmlWriter writer, object value)
		{
			// The match is exact, so an instance of a type derived from T is refused as well. A
			// null value throws from GetType() before this check runs.
			if (value.GetType() != typeof(T))
			{
				throw new ArgumentException(zukej.ridpt("Expected instance type '{0}' but it was {1}.", typeof(T), value.GetType()), "instance");
			}

			// The cast cannot fail here, because the value's runtime type was just checked to be
			// exactly T.
			this.WriteTypedValue(writer, (T)value);
		}
	}
}
