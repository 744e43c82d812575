/*
 * Copies the text content of an element into PrimarySmtpAddress.Value. GetInstance gives out one
 * cached helper per name, and ReadContent walks the reader until ReadNext returns false.
 */
#pragma warning disable 1591

#region Using Directives

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class PrimarySmtpAddressHelper : DeserializationHelper<PrimarySmtpAddress>
    {

		public static PrimarySmtpAddressHelper GetInstance(string p)
		{
		    PrimarySmtpAddressHelper result = HelperCache.GetObject<PrimarySmtpAddressHelper>(p);
		    if (result == null)
		    {
		        result = new PrimarySmtpAddressHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public PrimarySmtpAddressHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, PrimarySmtpAddress p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				if (p0.NodeType == XmlNodeType.Text)
				{
					// Each text node overwrites Value, so with several text nodes only the last
					// survives; an element with no text leaves Value as it was.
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
