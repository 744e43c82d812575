/*
 * Writes a jotrs value as XML: an optional wrapping element named qksfb in namespace eioox,
 * holding one child element chosen by the exact runtime type of value.rnilz. GetInstance returns a
 * shared instance per namespace and name.
 */
using System.Xml.Serialization;
using System.Xml;

namespace ypdmu
{
	internal class FieldPathSerializer : qbvet
	{
		private dscxr indexedFieldSerializer;
		
		private kglgv extendedFieldSerializer;
		
		private pqpzv fieldSerializer;
		
		public static FieldPathSerializer GetInstance(string name, string ns)
		{
			// The key is the namespace, a slash and the name. When aeosr.giobw returns null, a new
			// instance is built and handed to aeosr.glsls.
			FieldPathSerializer serializer = aeosr.giobw<FieldPathSerializer>(ns + "/" + name);
			
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(name, ns);
				aeosr.glsls(serializer);
			}
			
			return serializer;
		}
		
		public FieldPathSerializer(string name, string ns) : 
				base(name, ns)
		{
			return;
		}
		
		public void Write(XmlWriter writer, jotrs value)
		{
			// The start element is written only when qksfb is non-null. The WriteEndElement below
			// uses the same test, so the two checks must stay in step.
			if (this.qksfb != null)
			{
				writer.WriteStartElement(pvtbq.tkuyf(this.eioox), this.qksfb, this.eioox);
			}
			if (value.rnilz != null)
			{
				// GetType equality matches exact types only, so a subclass takes no branch and
				// nothing is written inside the wrapper.
				if (value.rnilz.GetType() == typeof(aibgm))
				{
					this.indexedFieldSerializer = dscxr.gyksb("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.czeyk(writer, (aibgm)(object) value.rnilz);
				}
				
				if (value.rnilz.GetType() == typeof(mzpqe))
				{
					this.extendedFieldSerializer = kglgv.behze("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.czeyk(writer, (mzpqe)(object) value.rnilz);
				}
				
				if (value.rnilz.GetType() == typeof(oxbqz))
				{
					this.fieldSerializer = pqpzv.zmkpb("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.czeyk(writer, (oxbqz)(object) value.rnilz);
				}
			}
			if (this.qksfb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
