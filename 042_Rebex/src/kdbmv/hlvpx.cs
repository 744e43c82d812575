/*
 * Reads a notification element into vymhe. SubscriptionId, PreviousWatermark and MoreEvents become
 * scalar fields, and each of eight event element kinds is parsed by its matching reader into one
 * shared event list. A second list records an arxzv tag for each event at the same index. Moved
 * and copied events share the kpdgi reader, while new-mail, created, deleted and free-busy events
 * share bfkyy and status events use jtiyx. Elements with other names are skipped, since there is
 * no base reader here.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class hlvpx : wmkpm<vymhe>
	{
		drjfy modifiedEventReader;
		kpdgi movedEventReader;
		bfkyy baseEventReader;
		jtiyx statusEventReader;

		public static hlvpx kwnny(string elementName)
		{
			hlvpx ser = kyvmi.pzgoh<hlvpx>(elementName);
			if (ser == null)
			{
				ser = new hlvpx(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public hlvpx(string elementName) : base(elementName) { }

		public override void acrsd(System.Xml.XmlReader reader, vymhe obj)
		{
			bool isEmptyElement = jxunj(reader);
			if (isEmptyElement)
			{
				yvdwq(reader);
			}

			// Both lists start from the arrays already on obj, so a second read appends. Every
			// event case adds to both lists, keeping ljbiv[i] and cddrd[i] about the same event.
			List<eeaaq> itemsList;
			if (obj.ljbiv == null)
				itemsList = new List<eeaaq>();
			else
				itemsList = new List<eeaaq>(obj.ljbiv);

			List<arxzv> typesList;
			if (obj.cddrd == null)
				typesList = new List<arxzv>();
			else
				typesList = new List<arxzv>(obj.cddrd);

			do
			{
				// element or attribute?
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string local = reader.LocalName;
					switch (local)
					{
						case "SubscriptionId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								obj.gtdll = value;

							}
							break;
						case "PreviousWatermark":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								obj.ulpra = value;

							}
							break;
						case "MoreEvents":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any case; text
								// such as "1" throws FormatException. qvppa is set only when a
								// value was read.
								obj.tmong = System.Convert.ToBoolean(value);
								obj.qvppa = true;

							}
							break;
						case "ModifiedEvent":
							// The reader is fetched per case because one field serves several
							// element names; for example, baseEventReader is rkyhy("NewMailEvent")
							// in one case and rkyhy("CreatedEvent") in another.
							modifiedEventReader = drjfy.kjtcw("ModifiedEvent");
							itemsList.Add(modifiedEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "ModifiedEvent");
							typesList.Add(arxzv.jyupa);
							break;
						case "MovedEvent":
							movedEventReader = kpdgi.mfpyn("MovedEvent");
							itemsList.Add(movedEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "MovedEvent");
							typesList.Add(arxzv.kkpqm);
							break;
						case "NewMailEvent":
							baseEventReader = bfkyy.rkyhy("NewMailEvent");
							itemsList.Add(baseEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "NewMailEvent");
							typesList.Add(arxzv.agemv);
							break;
						case "CreatedEvent":
							baseEventReader = bfkyy.rkyhy("CreatedEvent");
							itemsList.Add(baseEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "CreatedEvent");
							typesList.Add(arxzv.qtsfo);
							break;
						case "CopiedEvent":
							movedEventReader = kpdgi.mfpyn("CopiedEvent");
							itemsList.Add(movedEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "CopiedEvent");
							typesList.Add(arxzv.cagak);
							break;
						case "DeletedEvent":
							baseEventReader = bfkyy.rkyhy("DeletedEvent");
							itemsList.Add(baseEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "DeletedEvent");
							typesList.Add(arxzv.wcjuw);
							break;
						case "FreeBusyChangedEvent":
							baseEventReader = bfkyy.rkyhy("FreeBusyChangedEvent");
							itemsList.Add(baseEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "FreeBusyChangedEvent");
							typesList.Add(arxzv.llpkw);
							break;
						case "StatusEvent":
							statusEventReader = jtiyx.uiqff("StatusEvent");
							itemsList.Add(statusEventReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "StatusEvent");
							typesList.Add(arxzv.mshse);
							break;
					}
				}

				// non-element nodes and unknown types are ignored
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
			// Both arrays are written only after the loop, so an exception midway leaves ljbiv and
			// cddrd as they were.
			obj.ljbiv = itemsList.ToArray();
			obj.cddrd = typesList.ToArray();
		}
	}
}
