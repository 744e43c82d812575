/*
 * Writes the cfzcs value of an fvjan as an "Order" element in the Exchange types namespace,
 * optionally inside a zqjae/mwoor wrapper; instances are fetched from vqeau by key, and a new one
 * is created and registered when none is found.
 */
using System;
using Rebex;
using Rebex.Net;
using System.Xml;

using yplzm;

namespace yplzm
{
	internal class lltza : ijiyd
	{
		public static yplzm.lltza elrmk(string localName, string namespaceUri)
		{
			// For localName "Sort" and namespaceUri "urn:t", the lookup key is "urn:t/Sort".
			yplzm.lltza instance = yplzm.vqeau.ztdaj<lltza>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new yplzm.lltza(localName, namespaceUri);
				yplzm.vqeau.yvvsd(instance);
			}
			return instance;
		}


		public lltza(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void fmuyz(XmlWriter writer, yplzm.fvjan order)
		{
			if (zqjae != null)
			{
				writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
			}
			yplzm.bcyql.csvib(writer, (Enum)order.cfzcs, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", yplzm.qccmu.yjzkf);
			if (zqjae != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
