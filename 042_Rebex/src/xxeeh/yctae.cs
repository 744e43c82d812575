/*
 * Reads a wdzal, taking conversation and mail fields by element name and sending every other name
 * to a puipy reader. Text fields read the single node after a non-empty start tag; From and Sender
 * are parsed from subtrees by uwiwv readers.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class yctae: qcrqy<wdzal>
	{
		private puipy baseReader;
		/// <summary>
		/// Reassigned for each From or Sender element, so it holds the reader from the last one
		/// seen.
		/// </summary>
		private uwiwv mailboxReader;
		
		public static yctae cjrxs(string elementName)
		{
			yctae local=ishkr.iscur<yctae>(elementName);
			if(local==null){local=new yctae(elementName);ishkr.tznpd(local);}
			return local;
		}
		
		public yctae(string elementName): base(elementName)
		{
			this.baseReader=puipy.coclb(null);
		}
		
		public override void mtkvd(XmlReader reader, wdzal value)
		{
			if(gzoxv(reader)){mpjoc(reader);}
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ConversationIndex":
							// An empty element such as <ConversationIndex/> has no text node, so
							// the field keeps its old value; invalid base64 makes FromBase64String
							// throw FormatException.
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.rathm=Convert.FromBase64String(text);
							}
							break;
						case "ConversationTopic":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.mebex=text;
							}
							break;
						case "From":
							mailboxReader=uwiwv.xgupm("From");
							value.efwze=mailboxReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"From");
							break;
						case "InternetMessageId":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.pfdar=text;
							}
							break;
						case "IsRead":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// Convert.ToBoolean accepts only True or False, ignoring case and
								// surrounding spaces; esfwe marks that tairn came from the input.
								value.tairn=Convert.ToBoolean(text);
								value.esfwe=true;
							}
							break;
						case "PostedTime":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								// Parsed with the current culture's date rules; dzlmp marks that
								// ceuym was set.
								value.ceuym=Convert.ToDateTime(text);
								value.dzlmp=true;
							}
							break;
						case "References":
							if(!(reader.IsEmptyElement))
							{
								reader.Read();
								var text=reader.Value;
								value.darkg=text;
							}
							break;
						case "Sender":
							mailboxReader=uwiwv.xgupm("Sender");
							value.fnkjt=mailboxReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"Sender");
							break;
						default:
							baseReader.mtkvd(reader,value);
							break;
					}
				}
				if(nkzhl){mpjoc(reader);}
			}
			while(this.tlkha(reader));
		}
		
	}
}
