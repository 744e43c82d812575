/*
 * Writes an lnqti as a long, fixed-order run of optional elements in the types namespace. String
 * lists are wrapped in a named container with one String element per entry. Address lists are
 * written as Address elements by awaij. Single values are written by faipr or cnbca only when a
 * paired boolean flag is true. Date and size ranges are handed to lhmqb and muxss under
 * WithinDateRange and WithinSizeRange.
 */
namespace alvodor
{
	using System;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class twpvn : nchqh<lnqti>
	{
		/// <summary>
		/// These three fields are reassigned from the cache right before each use, so they hold no
		/// state between calls.
		/// </summary>
		private awaij addressSerializer;
		private lhmqb dateRangeSerializer;
		private muxss sizeRangeSerializer;

		static public twpvn oeqna(string name, string ns)
		{
			twpvn singleton = cilai.uohqr<twpvn>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new twpvn(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public twpvn(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, lnqti value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			// String-list pattern: null omits the container, an empty list writes an empty
			// container, and each entry becomes one String element. For example, two entries give
			// Categories with two String children.
			if (value.fpvie != null)
			{
				writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.fpvie)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			// Same list pattern for the body strings; entries are passed on unchanged and in list
			// order, so the list order is the output order.
			if (value.clqkh != null)
			{
				writer.WriteStartElement("t", "ContainsBodyStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.clqkh)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			// The header, recipient, sender, subject-or-body and subject lists below follow the
			// same pattern, each under its own container name.
			if (value.hgrup != null)
			{
				writer.WriteStartElement("t", "ContainsHeaderStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.hgrup)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			if (value.zjkki != null)
			{
				writer.WriteStartElement("t", "ContainsRecipientStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.zjkki)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			if (value.tkdcp != null)
			{
				writer.WriteStartElement("t", "ContainsSenderStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.tkdcp)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			if (value.twkne != null)
			{
				writer.WriteStartElement("t", "ContainsSubjectOrBodyStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.twkne)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			if (value.zpase != null)
			{
				writer.WriteStartElement("t", "ContainsSubjectStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.zpase)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			// Flag-gated value: FlaggedForAction is written from tvuah only when uziop is true.
			// cnbca is used here and for Importance and Sensitivity, and faipr for the other
			// flag-gated values.
			if (value.uziop)
				nvzew.cnbca(writer, value.tvuah, "FlaggedForAction", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// Each entry of jrabo is written as an Address element inside FromAddresses, with the
			// awaij instance fetched per item under the same key.
			if (value.jrabo != null)
			{
				writer.WriteStartElement("t", "FromAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.jrabo)
				{
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			// FromConnectedAccounts holds plain strings, unlike FromAddresses, so it uses the
			// String-list pattern.
			if (value.xaxay != null)
			{
				writer.WriteStartElement("t", "FromConnectedAccounts", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.xaxay)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			// From here through IsVoicemail, every element pairs a flag with a value field. When
			// the flag is false, the element is absent whatever the value field holds.
			if (value.eqtsi)
				nvzew.faipr(writer, value.ugwws, "HasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.cqfzv)
				nvzew.cnbca(writer, value.rtgct, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.ufbue)
				nvzew.faipr(writer, value.jafga, "IsApprovalRequest", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.ztowp)
				nvzew.faipr(writer, value.isivl, "IsAutomaticForward", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.epzdz)
				nvzew.faipr(writer, value.wtkxm, "IsAutomaticReply", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.tirtm)
				nvzew.faipr(writer, value.zaunw, "IsEncrypted", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.bdksz)
				nvzew.faipr(writer, value.cjxnm, "IsMeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.tzkqn)
				nvzew.faipr(writer, value.wimmv, "IsMeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.mqjid)
				nvzew.faipr(writer, value.xqhsk, "IsNDR", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.hrgex)
				nvzew.faipr(writer, value.vwsfy, "IsPermissionControlled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.kpbep)
				nvzew.faipr(writer, value.wzosr, "IsReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.ntdjk)
				nvzew.faipr(writer, value.cglda, "IsSigned", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.xnxge)
				nvzew.faipr(writer, value.tjpnl, "IsVoicemail", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// ItemClasses and MessageClassifications return to the String-list pattern.
			if (value.chdcj != null)
			{
				writer.WriteStartElement("t", "ItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.chdcj)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			if (value.quefe != null)
			{
				writer.WriteStartElement("t", "MessageClassifications", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.quefe)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			// NotSentToMe, SentCcMe and SentOnlyToMe are tested independently, so several can be
			// written together if their flags are set.
			if (value.zwmht)
				nvzew.faipr(writer, value.bjslw, "NotSentToMe", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.qjkjk)
				nvzew.faipr(writer, value.rbsrq, "SentCcMe", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.cpokw)
				nvzew.faipr(writer, value.dtkkf, "SentOnlyToMe", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// SentToAddresses is written between SentOnlyToMe and SentToMe; moving this block
			// changes the element order in the output.
			if (value.zsvdm != null)
			{
				writer.WriteStartElement("t", "SentToAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.zsvdm)
				{
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (value.rakru)
				nvzew.faipr(writer, value.drqzm, "SentToMe", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.wqjfl)
				nvzew.faipr(writer, value.vmtrw, "SentToOrCcMe", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.klauf)
				nvzew.cnbca(writer, value.yfxfh, "Sensitivity", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// The date range is handed to lhmqb, whose own flags decide which bounds appear. A
			// non-null range with both flags false contributes no bound elements.
			if (value.ssdng != null)
			{
				dateRangeSerializer = lhmqb.fkymj("WithinDateRange", "http://schemas.microsoft.com/exchange/services/2006/types");
				dateRangeSerializer.jsriw(writer, value.ssdng);

			}

			// The size range works the same way through muxss, with MinimumSize and MaximumSize
			// each behind its own flag.
			if (value.bbjkx != null)
			{
				sizeRangeSerializer = muxss.zktxs("WithinSizeRange", "http://schemas.microsoft.com/exchange/services/2006/types");
				sizeRangeSerializer.jsriw(writer, value.bbjkx);

			}

			// Closes the wrapper opened at the top only if uhbjz is non-null, matching the opening
			// test.
			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
