/*
 * Copies an element's text content into Sid.Value; the helper instance is shared per name through
 * HelperCache.
 */
#pragma warning disable 1591

#region Using Directives

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class SidHelper : DeserializationHelper<Sid>
    {

		public static SidHelper GetInstance(string p)
		{
		    SidHelper result = HelperCache.GetObject<SidHelper>(p);
		    if (result == null)
		    {
		        result = new SidHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public SidHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, Sid p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				if (p0.NodeType == XmlNodeType.Text)
				{
					// The last text node read wins; an element with no text leaves Value
					// unchanged.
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
