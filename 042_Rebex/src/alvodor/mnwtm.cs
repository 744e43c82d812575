/*
 * Writes a newps as a fixed sequence of children: Action, ConversationId, ContextFolderId,
 * ConversationLastSyncTime, ProcessRightAway, DestinationFolderId, Categories, EnableAlwaysDelete,
 * IsRead, DeleteType, RetentionPolicyType, RetentionPolicyTagId, Flag and SuppressReadReceipts.
 * Object parts are written only when non-null, and the other optional parts only when a paired
 * boolean is true. Nested objects are delegated to iiudt, wpust and tyvnw writers fetched by
 * element name.
 */
using System;
using System.Xml;

namespace alvodor
{
	internal class mnwtm : nchqh<newps>
	{
		private iiudt conversationIdWriter;
		private wpust folderIdWriter;
		private tyvnw flagWriter;
		public static mnwtm phxti(string elementName, string namespaceUri)
		{
			mnwtm instance = cilai.uohqr<mnwtm>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new mnwtm(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public mnwtm(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, newps value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// Action is passed on every call with no gate and is always the first child.
			nvzew.cnbca(writer, value.hwwqs, "Action", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.fxqcx != null)
			{
				this.conversationIdWriter = iiudt.zoecq("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.conversationIdWriter.jsriw(writer, value.fxqcx);
			}

			if (value.lxjky != null)
			{
				// folderIdWriter serves both ContextFolderId and DestinationFolderId. It is
				// fetched again under the right element name before each use, so between calls it
				// holds whichever was fetched last.
				this.folderIdWriter = wpust.zxgep("ContextFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.folderIdWriter.jsriw(writer, value.lxjky);
			}
			if (value.fjufe)
			{
				nvzew.alceg(writer, value.jpfnd, "ConversationLastSyncTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.nawja)
			{
				nvzew.faipr(writer, value.lvgkd, "ProcessRightAway", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.kabre != null)
			{
				this.folderIdWriter = wpust.zxgep("DestinationFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.folderIdWriter.jsriw(writer, value.kabre);
			}

			// A null ajbby omits Categories, and an empty list writes an empty Categories element.
			// Each string becomes one String child, in list order.
			if (value.ajbby != null)
			{
				writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string category in value.ajbby)
				{
					nvzew.ahnxp(writer, category, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}

			if (value.rcdhe)
			{
				nvzew.faipr(writer, value.cnzov, "EnableAlwaysDelete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.nwdcs)
			{
				nvzew.faipr(writer, value.jgvyq, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// Every gated element below appears only when its boolean is true. For example, with
			// omjrs false, DeleteType is omitted whatever iosga holds.
			if (value.omjrs)
			{
				nvzew.cnbca(writer, value.iosga, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.lvrxi)
			{
				nvzew.cnbca(writer, value.oaomw, "RetentionPolicyType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// RetentionPolicyTagId has no gate and sits between RetentionPolicyType and Flag;
			// moving any call here changes child order in the output.
			nvzew.ahnxp(writer, value.ozkbd, "RetentionPolicyTagId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.cefud != null)
			{
				this.flagWriter = tyvnw.uausi("Flag", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.flagWriter.jsriw(writer, value.cefud);
			}

			if (value.yyqcr)
			{
				nvzew.faipr(writer, value.pneve, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
