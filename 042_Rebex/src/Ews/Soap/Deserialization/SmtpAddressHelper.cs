/*
 * Copies an element's text content into SmtpAddress.Value. One helper per name is kept in
 * HelperCache and reused by GetInstance.
 */
#pragma warning disable 1591

#region Using Directives

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class SmtpAddressHelper : DeserializationHelper<SmtpAddress>
    {

		public static SmtpAddressHelper GetInstance(string p)
		{
		    SmtpAddressHelper result = HelperCache.GetObject<SmtpAddressHelper>(p);
		    if (result == null)
		    {
		        result = new SmtpAddressHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public SmtpAddressHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, SmtpAddress p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				if (p0.NodeType == XmlNodeType.Text)
				{
					// Value is reassigned on each text node, so only the final one is kept.
					p1.Value = p0.Value;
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
