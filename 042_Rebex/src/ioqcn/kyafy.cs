/*
 * Writes a uxltw value inside an optional vxinq wrapper as ActionType, an optional ItemId and
 * NewReminderTime elements, in that order.
 */
using System;
using System.Xml;

namespace ioqcn
{
	internal class kyafy : pxlqg<uxltw>
	{
		private zzitb itemIdSerializer;

		/// <summary>
		/// Reuses the serializer registered under namespace + "/" + element name, or creates and
		/// registers one when none exists.
		/// </summary>
		public static kyafy hhwxq(string elementName, string xmlNamespace)
		{
			kyafy serializer = ewxuc.lthpa<kyafy>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new kyafy(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public kyafy(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, uxltw value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// The kmuee field is boxed to Enum so that the shared enum writer bnoqg.kxyfi can take
			// it.
			bnoqg.kxyfi(xmlWriter, (Enum)value.kmuee, "ActionType", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			// ItemId is written only for a non-null rgacn. The two scalar elements around it are
			// passed to bnoqg helpers in every case.
			if (value.rgacn != null)
			{
				itemIdSerializer = zzitb.gnddw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.iatmg(xmlWriter, value.rgacn);
			}
			bnoqg.uihpi(xmlWriter, value.ymngi, "NewReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
