/*
 * Writes an element that has no content, through one cached serializer per parent and element
 * name: when a name is set, it opens the element in its namespace with that namespace's prefix and
 * closes it at once.
 */
#pragma warning disable
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Int8 = System.SByte;
using UInt8 = System.Byte;
using Int16 = System.Int16;
using UInt16 = System.UInt16;
using Int32 = System.Int32;
using UInt32 = System.UInt32;
using Rebex.Ews.Serialization;

namespace Rebex.Ews.Serialization
{
	internal class EmptyElementSerializer : ElementSerializerBase
	{
		// 
        // Static Scope
        //

        public static EmptyElementSerializer aazhh(string name, string parentName)
        {
            // The cache key joins parent and element name with a slash, so name "B" under parent
            // "A" gives "A/B", and the same name under different parents gets its own serializer.
            EmptyElementSerializer result = SerializerCache.Find<EmptyElementSerializer>(parentName + "/" + name);
            if (result == null)
            {
                result = new EmptyElementSerializer(name, parentName);
                SerializerCache.Add(result);
            }
            return result;
        }
		
		
        //
        // ElementSerializerBase Members
        //

		public EmptyElementSerializer(string elementName, string parentName)
			: base(elementName, parentName)
		{
		}

		/// <summary>
		/// The object is never read, so the output depends only on the element name and namespace
		/// held by the base class.
		/// </summary>
		public void fsops(XmlWriter writer, SerializableObject obj)
		{
			// A null element name writes nothing at all.
			if (m_elementName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(m_namespace), m_elementName, m_namespace);

			if (m_elementName != null)
				writer.WriteEndElement();
		}
	}
}
