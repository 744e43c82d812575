/*
 * Writes the field reference in a wfhky's ajjdr as an IndexedFieldURI, ExtendedFieldURI or
 * FieldURI element, chosen by its exact runtime type, optionally inside a zqjae/mwoor wrapper;
 * fuzbs reuses instances cached in vqeau by a "namespace/localName" key.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

using yplzm;

namespace yplzm
{
	internal class nybyf : ijiyd
	{
		/// <summary>
		/// Each writer field is replaced with a freshly fetched writer whenever ojier takes its
		/// branch.
		/// </summary>
		private piwvw indexedFieldWriter;
		private yplzm.bilko extendedFieldWriter;
		private yplzm.tvktt fieldWriter;

		public static yplzm.nybyf fuzbs(string localName, string namespaceUri)
		{
			yplzm.nybyf result = yplzm.vqeau.ztdaj<nybyf>(namespaceUri + "/" + localName);
			if (result == null)
			{
				result = new yplzm.nybyf(localName, namespaceUri);
				yplzm.vqeau.yvvsd(result);
			}
			return result;
		}


		public nybyf(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void ojier(XmlWriter writer, yplzm.wfhky path)
		{
			if (zqjae != null)
			{
				writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
			}

			if (path.ajjdr != null)
			{
				// Exact type equality ignores subclasses, so a null or other-typed ajjdr produces
				// only the wrapper, if any.
				if (path.ajjdr.GetType() == typeof(yplzm.efifu))
				{
					indexedFieldWriter = piwvw.uhfwe("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldWriter.kacic(writer, (yplzm.efifu)path.ajjdr);
				}
				if (path.ajjdr.GetType() == typeof(yplzm.icemi))
				{
					extendedFieldWriter = yplzm.bilko.znnif("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldWriter.kacic(writer, (yplzm.icemi)path.ajjdr);
				}
				if (path.ajjdr.GetType() == typeof(yplzm.snrfm))
				{
					fieldWriter = yplzm.tvktt.wypua("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldWriter.kacic(writer, (yplzm.snrfm)path.ajjdr);
				}
			}


			if (zqjae != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
