/*
 * Copies the text content of an element into PrincipalName.Value, using one helper per name cached
 * through HelperCache.
 */
#pragma warning disable 1591

#region Using Directives

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class PrincipalNameHelper : DeserializationHelper<PrincipalName>
    {

		public static PrincipalNameHelper GetInstance(string p)
		{
		    PrincipalNameHelper result = HelperCache.GetObject<PrincipalNameHelper>(p);
		    if (result == null)
		    {
		        result = new PrincipalNameHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public PrincipalNameHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, PrincipalName p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				if (p0.NodeType == XmlNodeType.Text)
				{
					// Assignment rather than appending means the last text node wins; without any
					// text node, Value keeps its prior content.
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
