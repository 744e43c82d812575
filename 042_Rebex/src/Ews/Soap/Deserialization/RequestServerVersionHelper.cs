/*
 * Reads a RequestServerVersion element. Only an element or attribute named Version is used, and
 * its string content is turned into the Version property by ExchangeVersionConverter.Parse.
 * Helpers are shared per name through HelperCache.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class RequestServerVersionHelper : DeserializationHelper<RequestServerVersion>
    {

		public static RequestServerVersionHelper GetInstance(string p)
		{
		    RequestServerVersionHelper result = HelperCache.GetObject<RequestServerVersionHelper>(p);
		    if (result == null)
		    {
		        result = new RequestServerVersionHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public RequestServerVersionHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, RequestServerVersion p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				// Nodes other than elements and attributes skip the name check and go straight to
				// the attribute step.
				if (p0.NodeType != XmlNodeType.Element && p0.NodeType != XmlNodeType.Attribute)
				{
				}
				else
				{
					string loc1 = p0.LocalName;
                    if (loc1 == "Version")
					{
						// The raw text is read first and then parsed, so anything Parse rejects
						// surfaces from Parse rather than from the reader.
						System.String loc2 = p0.ReadContentAsString();
						p1.Version = ExchangeVersionConverter.Parse(loc2);
					}
				}
				if (HasMoreAttributes)
				{
					ClearAttributes(p0);
				}
			}
			while (ReadNext(p0));
		}
    }
}
