/*
 * Looks up or creates a recurrence-range element and writes its StartDate value to XML.
 */
using System.Xml;

using Rebex.Mime.Headers;
using Rebex;

namespace lowlf
{
	internal class RecurrenceRangeBaseElement : djyca
	{
		public static RecurrenceRangeBaseElement GetInstance(string name, string defaultNamespace) {
			// The key joins namespace and name with a slash, e.g. "ns/x"; on a miss a new element
			// is built and handed to tloyu.imxio.
			RecurrenceRangeBaseElement newElement = tloyu.vkatn<RecurrenceRangeBaseElement>(defaultNamespace + "/" + name);

			if (newElement == null) {
				newElement = new RecurrenceRangeBaseElement(name, defaultNamespace);
				tloyu.imxio(newElement);
			}

			return newElement;
		}

		public RecurrenceRangeBaseElement(string name, string defaultNamespace) : base(name, defaultNamespace) {}

		public void Write(XmlWriter writer, sbunl op) {
			// With sziez null no wrapper is written; StartDate lands in the writer's current
			// element.
			if(sziez != null) { writer.WriteStartElement(ypxea.gnhqj(bcjaf), sziez, bcjaf); }

			// StartDate
			ywjug.kqsdd(writer, op.khwra, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", hkvgv.xoztq);

			if(sziez != null) { writer.WriteEndElement(); }
		}
	}
}
