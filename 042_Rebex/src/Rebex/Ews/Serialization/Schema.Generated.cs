using System;
using System.Xml;
using System.Xml.XPath;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>Writes an instance of <typeparamref name="T0" />.</summary>
	internal abstract class TypedXmlWriter<T0> : XmlTypeWriter
	{
		/// <summary>Creates an instance of the <see cref="TypedXmlWriter{T0}" /> class.</summary>
		public TypedXmlWriter(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>Writes an instance of <typeparamref name="T0" /> to the specified XML writer.</summary>
		public abstract void WriteInstance(XmlWriter output, T0 input);

		/// <summary>Writes an instance of the type of this serializer to the specified XML writer.</summary>
		public override void Write(XmlWriter output, object input)
		{
			// The comparison is exact, so an instance of a type derived from T0 is rejected as
			// well, not only unrelated types.
			if (input.GetType() != typeof(T0))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), input.GetType()), "instance");
			}
			// After the exact type check this cast cannot fail.
			this.WriteInstance(output, (T0)input);
		}
	}
}
