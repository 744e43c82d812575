/*
 * Writes a folder change list from two parallel arrays: R holds the change objects and J, index
 * for index, the choice that names each one. Each index becomes a Create, Update or Delete
 * element. Create and Update both go through YKK under different element names, and Delete goes
 * through HJK. A length mismatch, or an object whose type does not fit its choice, throws
 * InvalidOperationException.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class CKK : XPR<BDJ>
	{

		private YKK m_createOrUpdateWriter;
		private HJK m_deleteWriter;


		public CKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static CKK CH(string name, string ns)
		{
			CKK w = NA.Z<CKK>(ns + "/" + name);
			if (w == null)
			{
				w = new CKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, BDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			if (value.R != null)
			{
				// J must be non-null whenever R is set. If R has length 2 and J has length 1, this
				// throws before any change element is written, although the wrapper start tag may
				// already be out.
				if (value.R.Length != value.J.Length)
				{
					throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
				}
				for (int i = 0; i < value.R.Length; i++)
				{
					// J[i] chooses the element name. For example, J = [Create, Delete] with R =
					// [an ODJ, an ECJ] writes a Create element, then a Delete element. A choice
					// value that matches no case writes nothing for that index.
					switch (value.J[i])
					{
						case ItemsChoiceType1.Create:
							// A type mismatch throws partway through the loop, so entries written
							// at earlier indexes stay in the writer.
							if (!(value.R[i] is ODJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_createOrUpdateWriter = YKK.CH("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_createOrUpdateWriter.DH(writer, (ODJ)value.R[i]);
							break;
						case ItemsChoiceType1.Delete:
							if (!(value.R[i] is ECJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_deleteWriter = HJK.CH("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_deleteWriter.DH(writer, (ECJ)value.R[i]);
							break;
						case ItemsChoiceType1.Update:
							if (!(value.R[i] is ODJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_createOrUpdateWriter = YKK.CH("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_createOrUpdateWriter.DH(writer, (ODJ)value.R[i]);
							break;
					}
				}
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}



}
