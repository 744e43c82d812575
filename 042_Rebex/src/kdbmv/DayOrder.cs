/*
 * Reads recurring transition rules from XML through a chain of mappings that all fill one value
 * object. The date and day mappings handle their own fields (Day, or DayOfWeek and Occurrence) and
 * pass every other name to the shared time mapping. That mapping takes TimeOffset and Month and
 * passes whatever remains to an xnqwb transition mapping. The same value is handed down each
 * level, so aebeg and kvlvr must be usable as auevx. Each class is looked up by element name and
 * created and registered only when the lookup returns null.
 */
using System;
using System.Xml;

namespace kdbmv
{
	internal class RecurringTimeTransitionXmlMapping : vfxam
	{
		// singleton
		public static RecurringTimeTransitionXmlMapping GetInstance (string elementName)
		{
			RecurringTimeTransitionXmlMapping mapping = kyvmi.pzgoh<RecurringTimeTransitionXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new RecurringTimeTransitionXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}


		xnqwb transitionMapping;

		public RecurringTimeTransitionXmlMapping (string elementName)
			: base (elementName)
		{
			this.transitionMapping = xnqwb.sygqy (null);
		}

		/// <summary>
		/// This method is public rather than an override, so the day and date mappings call it by
		/// name from their default cases, passing their own reader and value.
		/// </summary>
		public void ReadContent (XmlReader reader, auevx value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TimeOffset":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string timeOffset = reader.Value;
								// The offset is stored as raw text without parsing. Month below
								// goes through Convert.ToInt32, which throws FormatException on
								// non-numeric text.
								value.xbgxd = timeOffset;
							} // if (!reader.IsEmptyElement)
							break;

						case "Month":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string month = reader.Value;
								value.kxnhx = System.Convert.ToInt32 (month);
							} // if (!reader.IsEmptyElement)
							break;

						default:
							this.transitionMapping.acrsd (reader, value);
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class RecurringTimeTransitionXmlMapping


	internal class RecurringDayTransitionXmlMapping : wmkpm<aebeg>
	{
		// singleton
		public static RecurringDayTransitionXmlMapping GetInstance (string elementName)
		{
			RecurringDayTransitionXmlMapping mapping = kyvmi.pzgoh<RecurringDayTransitionXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new RecurringDayTransitionXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}


		RecurringTimeTransitionXmlMapping timeTransitionMapping;

		public RecurringDayTransitionXmlMapping (string elementName)
			: base (elementName)
		{
			// The day and date mappings both request the time mapping with a null name and use it
			// only through ReadContent, for names they do not handle themselves.
			this.timeTransitionMapping = RecurringTimeTransitionXmlMapping.GetInstance (null);
		}


		public override void acrsd (XmlReader reader, aebeg value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DayOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string dayOfWeek = reader.Value;
								// DayOfWeek is kept as the raw string. Occurrence below is
								// converted with Convert.ToInt32, so text 2 gives ewmax = 2, and
								// non-numeric text throws FormatException.
								value.hijgr = dayOfWeek;
							} // if (!reader.IsEmptyElement)
							break;

						case "Occurrence":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string occurrence = reader.Value;
								value.ewmax = System.Convert.ToInt32 (occurrence);
							} // if (!reader.IsEmptyElement)
							break;

						default:
							this.timeTransitionMapping.ReadContent (reader, value);
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class RecurringDayTransitionXmlMapping


	internal class RecurringDateTransitionXmlMapping : wmkpm<kvlvr>
	{
		// singleton
		public static RecurringDateTransitionXmlMapping GetInstance (string elementName)
		{
			RecurringDateTransitionXmlMapping mapping = kyvmi.pzgoh<RecurringDateTransitionXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new RecurringDateTransitionXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}


		RecurringTimeTransitionXmlMapping timeTransitionMapping;

		public RecurringDateTransitionXmlMapping (string elementName)
			: base (elementName)
		{
			this.timeTransitionMapping = RecurringTimeTransitionXmlMapping.GetInstance (null);
		}


		public override void acrsd (XmlReader reader, kvlvr value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Day":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string day = reader.Value;
								// A non-empty Day element holding 15 sets bqyum to 15. An empty
								// element leaves bqyum unchanged, and text that is not an integer
								// makes Convert.ToInt32 throw FormatException.
								value.bqyum = System.Convert.ToInt32 (day);
							} // if (!reader.IsEmptyElement)
							break;

						default:
							this.timeTransitionMapping.ReadContent (reader, value);
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class RecurringDateTransitionXmlMapping

} // namespace kdbmv
