/*
 * Serializes instances to XML through schema objects: a generic base checks the runtime type and
 * forwards to a typed Serialize, and an envelope schema is cached per namespace and title.
 */
using System.Xml;
using Rebex.Mail.ExchangeWebServices;

namespace Rebex.Mail.ExchangeWebServices
{
	internal abstract class SchemaObject<T0> : SchemaObject
	{
		public abstract void Serialize(XmlWriter writer, T0 instance);

		public SchemaObject(string title, string ns)
			: base(title, ns)
		{
		}

		/// <inheritdoc />
		public override void Serialize(XmlWriter writer, object instance)
		{
			// Only an exact match with T0 passes, so subclasses throw ArgumentException.
			if (instance.GetType() != typeof(T0))
				throw new System.ArgumentException(Resources.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), nameof(instance));
			Serialize(writer, (T0)instance);
		}
	}
	internal class SchemaEnvelope : SchemaObject
	{
		public static new SchemaEnvelope Get(string title, string ns)
		{
			// The cache key joins namespace and title, e.g. "urn:x" and "Envelope" give
			// "urn:x/Envelope".
			SchemaEnvelope inst = GetCachedInstance<SchemaEnvelope>(ns + "/" + title);
			if (inst == null)
			{
				inst = new SchemaEnvelope(title, ns);
				// Registering lets later calls with the same pair reuse this instance.
				RegisterCachedInstance(inst);
			}
			return inst;
		}
		public SchemaEnvelope(string title, string ns)
		: base(title, ns)
		{ }
		// serialization
		public void Serialize(XmlWriter writer,
			SerializeableEnvelope instance)
		{
			// Envelope
			if (_name != null)
				writer.WriteStartElement(Constants.WriteElementString(_nameTitle), _name, _nameTitle);
			// Start and end share one condition, so a null _name writes nothing and otherwise an
			// empty element is written.
			if (_name != null)
				writer.WriteEndElement();
		}
	}
}
