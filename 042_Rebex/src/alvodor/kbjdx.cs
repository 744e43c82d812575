/*
 * Writes an mvbax as a run of optional elements in the types namespace. These include string
 * lists, folder targets via wpust, recipient lists as awaij Address elements, a message via iiudt,
 * and single values gated by boolean flags. Each child appears only when its list or object is
 * non-null or its flag is true. The order of the code fixes the order of elements in the output.
 */
namespace alvodor
{
	using System;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class kbjdx : nchqh<mvbax>
	{
		/// <summary>
		/// These fields are reassigned from the cache just before each use, so they carry nothing
		/// from one call to the next.
		/// </summary>
		private wpust folderSerializer;
		private awaij addressSerializer;
		private iiudt messageSerializer;

		static public kbjdx moyfj(string name, string ns)
		{
			kbjdx singleton = cilai.uohqr<kbjdx>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new kbjdx(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public kbjdx(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, mvbax value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			// A null djvxc skips AssignCategories entirely, while an empty list still writes the
			// container with no String children.
			if (value.djvxc != null)
			{
				writer.WriteStartElement("t", "AssignCategories", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.djvxc)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			if (value.djjkf != null)
			{
				// CopyToFolder and MoveToFolder share this field but fetch distinct cached
				// instances, because the key includes the element name: the types namespace +
				// "/CopyToFolder" versus + "/MoveToFolder".
				folderSerializer = wpust.zxgep("CopyToFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderSerializer.jsriw(writer, value.djjkf);

			}

			// zzzwt gates the Delete element. When zzzwt is false, idnpc is not written whatever
			// it holds, so setting idnpc alone has no effect.
			if (value.zzzwt)
				nvzew.faipr(writer, value.idnpc, "Delete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.mssow != null)
			{
				writer.WriteStartElement("t", "ForwardAsAttachmentToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.mssow)
				{
					// The same name and namespace are passed on every pass, so each recipient
					// becomes an Address element inside ForwardAsAttachmentToRecipients.
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (value.rexaf != null)
			{
				writer.WriteStartElement("t", "ForwardToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.rexaf)
				{
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			// MarkImportance is written through cnbca rather than faipr, and hlqux is its flag.
			if (value.hlqux)
				nvzew.cnbca(writer, value.sncaq, "MarkImportance", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.ffnbt)
				nvzew.faipr(writer, value.atvmv, "MarkAsRead", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.clhax != null)
			{
				folderSerializer = wpust.zxgep("MoveToFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderSerializer.jsriw(writer, value.clhax);

			}

			if (value.fxzpy)
				nvzew.faipr(writer, value.twtbn, "PermanentDelete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.gwgwz != null)
			{
				writer.WriteStartElement("t", "RedirectToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.gwgwz)
				{
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (value.gwsrf != null)
			{
				writer.WriteStartElement("t", "SendSMSAlertToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.gwsrf)
				{
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (value.enoon != null)
			{
				messageSerializer = iiudt.zoecq("ServerReplyWithMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
				messageSerializer.jsriw(writer, value.enoon);

			}

			if (value.hjntc)
				nvzew.faipr(writer, value.bzbje, "StopProcessingRules", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// Closes the wrapper only when it was opened above, which keeps the start and end
			// calls paired.
			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
