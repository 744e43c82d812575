/*
 * Writes an item change list from two parallel arrays: R holds the change objects and J the choice
 * that names each one. Each index becomes a Create, Update, Delete or ReadFlagChange element.
 * Create and Update share the JKK writer under different names, while SKK handles Delete and FKK
 * handles ReadFlagChange. A length mismatch, or a type that does not fit its choice, throws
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
	internal class KKK : XPR<ADJ>
	{

		private JKK m_createOrUpdateWriter;
		private SKK m_deleteWriter;
		private FKK m_readFlagChangeWriter;


		public KKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static KKK CH(string name, string ns)
		{
			KKK w = NA.Z<KKK>(ns + "/" + name);
			if (w == null)
			{
				w = new KKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, ADJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			if (value.R != null)
			{
				// This check runs before the loop, so a mismatch writes no change element. J must
				// also be non-null whenever R is set.
				if (value.R.Length != value.J.Length)
				{
					throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
				}
				for (int i = 0; i < value.R.Length; i++)
				{
					// For J = [ReadFlagChange, Delete] with R = [an HDJ, an MDJ], the output is
					// ReadFlagChange, then Delete. An HDJ paired with Delete throws at the type
					// check instead, and entries already written stay in the writer. A choice
					// value that matches no case writes nothing for that index.
					switch (value.J[i])
					{
						case ItemsChoiceType2.Create:
							if (!(value.R[i] is LDJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_createOrUpdateWriter = JKK.CH("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_createOrUpdateWriter.DH(writer, (LDJ)value.R[i]);
							break;
						case ItemsChoiceType2.Delete:
							if (!(value.R[i] is MDJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_deleteWriter = SKK.CH("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_deleteWriter.DH(writer, (MDJ)value.R[i]);
							break;
						case ItemsChoiceType2.ReadFlagChange:
							if (!(value.R[i] is HDJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_readFlagChangeWriter = FKK.CH("ReadFlagChange", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_readFlagChangeWriter.DH(writer, (HDJ)value.R[i]);
							break;
						case ItemsChoiceType2.Update:
							if (!(value.R[i] is LDJ)) throw new System.InvalidOperationException("Element name does not match its type.");
							m_createOrUpdateWriter = JKK.CH("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
							m_createOrUpdateWriter.DH(writer, (LDJ)value.R[i]);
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
