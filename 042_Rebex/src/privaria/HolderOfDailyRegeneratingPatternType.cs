using System;
using System.Xml;

namespace privaria
{
	internal class HolderOfDailyRegeneratingPatternType : bgwro
	{
		/// <summary>
		/// Gets the cached instance of HolderOfDailyRegeneratingPatternType or creates and caches a new one.
		/// </summary>
		public static HolderOfDailyRegeneratingPatternType Create(string recurrenceElementName, string defaultNamespace)
		{
			// The cache key joins namespace and element name with a slash ("ns" and "Recurrence"
			// give "ns/Recurrence"), so each pair shares one holder.
			var holder = tdasu.ogado<HolderOfDailyRegeneratingPatternType>(defaultNamespace + "/" + recurrenceElementName);
			if (holder == null)
			{
				holder = new HolderOfDailyRegeneratingPatternType(recurrenceElementName, defaultNamespace);
				tdasu.gnddd(holder);
			}

			return holder;
		}

		/// <summary>
		/// Constructor for new instance of DailyRegeneratingPatternType.
		/// </summary>
		/// <param name="recurrenceElementName">Element name of the recurrence.</param>
		/// <param name="defaultNamespace">Namespace for the recurrence element.</param>
		public HolderOfDailyRegeneratingPatternType(string recurrenceElementName, string defaultNamespace) : base(recurrenceElementName, defaultNamespace)
		{
		}

		/// <summary>
		/// Method writes recurrence object to the XML stream
		/// </summary>
		/// <param name="xmlWriter">Object XmlWriter used to write recurrence to the XML stream.</param>
		/// <param name="recurrence">Object used to get the recurrence data.</param>
		public void Write(System.Xml.XmlWriter xmlWriter, dfsnt recurrence)
		{
			// When tacyf is null, StartDate goes straight into the caller's current element.
			if (tacyf != null)
			{
				xmlWriter.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
			}

			// StartDate always uses the fixed types namespace, whatever namespace the holder has.
			wcriq.idbxv(xmlWriter, recurrence.kyvth, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", kyzuj.dgsrs);

			// Must match the start check, or WriteEndElement would close the caller's element.
			if (tacyf != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
