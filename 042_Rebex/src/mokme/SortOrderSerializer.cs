/*
 * Writes a sort order to XML. The enum held in the value's uprqg member becomes an Order element
 * in the Exchange types namespace, placed inside a wrapper element named vvqcy when that name is
 * set. Instances are shared per name and namespace through GetInstance.
 */
using tknkoqbfawlmgwhkd;
using System;
using nsjupvvy;
using System.Net.Sockets;
using System.Xml;
using okotovehy;
using ngysllogulnzidekk;
using lgrwrrptsmerp;
using hjinfcgghozhoc;
using fmhvyqnydefwgc;
using uqvcmpdvjyu;
using yxudkbeshy;
using lyfgfdklc;
using jqfnxauvoyabmspbz;
using nalzbnira;
using zcocoh;
using tjhkhbbmmjhjmpqdyhzsdm;
using nbmglnsjhzb;
using vvsfqmrjqbsy;
using wuujlpibddiuomn;
using eaaofepktdctpoju;
using nllcshvdti;
using flikzblhz;
using qatnhvnhotihi;
using pfzoakmtkfruttpat;
using erruktzhxzpxd;
using buexyigvdpepxt;
using xwbvmepmyzo;
using ktwckctvwzmjaxbml;
using gutnniayyqrply;
using layveqsylureoz;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using Rebex.Security.Authentication.Gssapi;
using Rebex.Security.Authentication.Ntlm;
using Rebex.Security.Certificates;
using Rebex.TimeZones;
using Rebex.Security.Authentication.Ews;
using Rebex.Net.Ews;
namespace mokme
{
	internal class SortOrderSerializer : ivqto {
		/// <summary>
		/// Follows the same lookup-or-create steps as FieldPathSerializer. The key is
		/// defaultNamespace + "/" + name, and a new instance is passed to kowxr.ojirh before it is
		/// returned.
		/// </summary>
		public static SortOrderSerializer GetInstance(string name, string defaultNamespace) {
            SortOrderSerializer e = kowxr.dqoxf<SortOrderSerializer>(defaultNamespace + "/" + name);
            if (e == null) {
                e = new SortOrderSerializer(name, defaultNamespace);
                kowxr.ojirh(e);
            }
            return e;
        }
        public SortOrderSerializer(string name, string ns) : base(name, ns){}

        public void Write(XmlWriter writer, ldcrk value) {
            if (vvqcy != null) {
                 writer.WriteStartElement(xaxcm.slgal(rskaa), vvqcy, rskaa); 
            }
            // The member is cast to Enum so that vicbi.cokfo can take any enum type. The element
            // name and namespace are passed here directly instead of coming from this serializer's
            // own name.
            vicbi.cokfo(writer, (Enum)value.uprqg, "Order", @"http://schemas.microsoft.com/exchange/services/2006/types", uzhhz.wuaro);
            // This closes the wrapper only when one was opened above.
            if (vvqcy != null) {
                 writer.WriteEndElement(); 
            }
        }

	}
}
