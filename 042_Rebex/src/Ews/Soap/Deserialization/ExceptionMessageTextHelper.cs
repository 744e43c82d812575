/*
 * Fills an ExceptionMessageText from an XML element by collecting its text content. The static
 * GetInstance hands out one cached helper per name, and ReadContent walks the reader node by node
 * until the base class's ReadNext returns false.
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
    internal class ExceptionMessageTextHelper : DeserializationHelper<ExceptionMessageText>
    {

		public static ExceptionMessageTextHelper GetInstance(string p)
		{
		    ExceptionMessageTextHelper result = HelperCache.GetObject<ExceptionMessageTextHelper>(p);
		    if (result == null)
		    {
		        result = new ExceptionMessageTextHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public ExceptionMessageTextHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, ExceptionMessageText p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				// Each text node replaces Text with a fresh one-element array, so when several
				// text nodes occur only the last one is kept.
				if (p0.NodeType == XmlNodeType.Text)
				{
					System.String[] text = new System.String[1];
					text[0] = p0.Value;
					p1.Text = text;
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
