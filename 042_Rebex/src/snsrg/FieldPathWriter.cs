/*
 * Writes a path value as XML by dispatching on the exact runtime type of lvl.rpzau to one of three
 * child writers, each writing a differently named element in the Exchange types namespace, with an
 * optional wrapping element. GetInstance reuses a writer from lqjbm, looked up by namespace and
 * name.
 */
using System;
using System.Xml;
using snsrg;

namespace snsrg
{
	internal class FieldPathWriter : hovin
	{
		private iqoud indexedFieldWriter;

		private thrgy extendedFieldWriter;

		private fxbra fieldWriter;

		public static FieldPathWriter GetInstance(string name, string optionalNamespace)
		{
			// The lookup key joins namespace and name with a slash. A null namespace yields
			// "/name", since concatenation treats null as empty.
			string text = optionalNamespace + "/" + name;
			FieldPathWriter writer = lqjbm.rgdlf<FieldPathWriter>(text);
			if (writer == null)
			{
				writer = new FieldPathWriter(name, optionalNamespace);
				lqjbm.uqhxb(writer);
			}
			return writer;
		}

		public FieldPathWriter(string Name, string optionalNamespace) : base(Name, optionalNamespace)
		{
		}
		public void Write(XmlWriter xwriter, mvtri lvl)
		{
			if (this.vldsf != null)
			{
				xwriter.WriteStartElement(wnhyv.kmhpf(this.ywmza), this.vldsf, this.ywmza);
			}
			if (lvl.rpzau != null)
			{
				// The type comparison is exact, so a subclass of these types matches no branch and
				// nothing is written inside.
				if (lvl.rpzau.GetType().Equals(typeof(cmqgc)))
				{
					this.indexedFieldWriter = iqoud.eosqj("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldWriter.zwuvz(xwriter, (cmqgc)lvl.rpzau);
				}
				if (lvl.rpzau.GetType().Equals(typeof(yavsf)))
				{
					this.extendedFieldWriter = thrgy.fmzcl("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldWriter.zwuvz(xwriter, (yavsf)lvl.rpzau);
				}
				if (lvl.rpzau.GetType().Equals(typeof(xsadj)))
				{
					this.fieldWriter = fxbra.bebks("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldWriter.zwuvz(xwriter, (xsadj)lvl.rpzau);
				}
			}
			// Mirrors the opening check, so the end element closes only an element this method
			// started.
			if (this.vldsf != null)
			{
				xwriter.WriteEndElement();
			}
		}
	}
}
