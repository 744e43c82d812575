namespace Rebex.Net.Servers.Ews

{
	using System;
	using System.Xml;

	/// <summary>
	/// Represents strongly typed serializer in a parent-child hierarchy required by EWS cmdlets.
	/// </summary>
	/// <typeparam name="T">Type of the serialized instances.</typeparam>
	internal abstract class EwsCmdletSerializer<T> : EwsCmdletSerializer
	{
		/// <summary>
		/// Serializes the given instance.
		/// </summary>
		/// <param name="w">Writer to write to.</param>
		/// <param name="instance">Instance to serialize.</param>
		public abstract void WriteNode(XmlWriter w, T instance);

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="nodename">Name of the EWS Node which become a root element.</param>
		/// <param name="namespaceuri">Namespace of the root element.</param>
		public EwsCmdletSerializer(string nodename, string namespaceuri) : base(nodename, namespaceuri) { }

		/// <summary>
		/// Asserts the instance type and serializes the given instance.
		/// </summary>
		/// <param name="w">Writer to write to.</param>
		/// <param name="instance">Instance to serialize.</param>
		/// <exception cref="ArgumentException">Instance is not of type <typeparamref name="T"/>.</exception>
		public override void WriteNode(XmlWriter w, object instance)
		{
			// Exact type comparison, so instances of types derived from T are rejected too, not
			// only unrelated types.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(StringUtils.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			// The cast cannot fail after the check above. The argument has static type T, so this
			// binds to the abstract typed overload instead of recursing into this one.
			WriteNode(w, (T)instance);
		}
	}
}
