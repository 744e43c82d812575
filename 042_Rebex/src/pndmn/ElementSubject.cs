/*
 * Finds or creates subjects by parent address plus name, and writes each one as an empty XML
 * element.
 */
using System.Xml;

namespace pndmn
{
	#region _Classes

	internal class ElementSubject: fpmpq
	{
		public static ElementSubject GetOrCreate(string pDl, string pSuperSubjectAddress)
		{
			ElementSubject subject = kelvn.aocue<ElementSubject>(pSuperSubjectAddress + "/" + pDl); 
			if (subject == null)
			{
			    subject = new ElementSubject(pDl, pSuperSubjectAddress);
			    // Registering the new subject lets later calls with the same key find it.
			    kelvn.oxhkp(subject);
			}
			return subject;
		}

		public ElementSubject(string pDl, string pSuperSubjectAddress)
		: base(pDl, pSuperSubjectAddress)
		{
		}

		public void WriteTo(XmlWriter xmlWriter, ritjm pContext)
		{
			// When iejdl is null nothing is written; otherwise the start and end tags come back to
			// back, giving an empty element.
			if (iejdl != null)
			{
				xmlWriter.WriteStartElement(cvjkz.wwnjj(this.rrfkv), iejdl, rrfkv);
			}
			if (iejdl != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	#endregion

}
