namespace aoeen
{
	using System;
	using System.Xml;

	/// <summary>
	/// EWS-specific instance serializer for values of type <typeparamref name="T"/>.
	/// </summary>
	internal abstract class EwsInstanceSerializer<T>
		: aopuy
	{
		/// <summary>
		/// Writes the value according to EWS specification.
		/// </summary>
		/// <param name="writer">The XmlWriter.</param>
		/// <param name="value">The value to write.</param>
		public abstract void WriteEwsValue(XmlWriter writer, T value);

		/// <summary>
		/// Initializes a new instance of the <see cref="EwsInstanceSerializer{T}"/> class.
		/// </summary>
		/// <param name="name">XML name.</param>
		/// <param name="defaultNamespace">Default namespace.</param>
		public EwsInstanceSerializer(string name, string defaultNamespace)
			: base(name, defaultNamespace) { }

		/// <summary>
		/// Writes the value according to EWS specification.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="value">The value.</param>
		public override void tqdrp(XmlWriter writer, object value)
		{
			// Exact type match, not assignability, so a subclass of T is rejected too. A null
			// value throws NullReferenceException from GetType before this check.
			if (value.GetType() != typeof(T))
				throw new ArgumentException(sjigx.bgifi("Expected instance type '{0}' but it was {1}.", typeof(T), value.GetType()), "instance");

			// The check above guarantees the runtime type is exactly T, so this cast cannot fail.
			this.WriteEwsValue(writer, (T)value);
		}
	}
}
