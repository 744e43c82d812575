/*
 * Fills a JMT object from XML. JB loops over the reader's nodes and, for six known element names,
 * reads the text content into JMT members, setting a companion flag for each boolean or date
 * value. It has no fallback, so unknown names are passed over, and it holds no helper parsers. SB
 * returns an instance per element name, building one only when FO.B returns null.
 */
using System; 
using System.Xml; 
using Rebex.Exchange.Contracts;

namespace Rebex.Exchange
{ 
	internal class NDV : RO<JMT> 
	{ 
		#region Constructor
		public NDV(string XName) : base(XName)
		{ 
		} 
		
		
		public static NDV SB(string XName)
		{ 
			NDV returnValue = (NDV)FO.B<NDV>(XName);
			if (returnValue == null) 
			{ 
				returnValue = new NDV(XName); 
				FO.N(returnValue); 
			}
			return returnValue;
		} 
		#endregion

		public override void JB(XmlReader XR, JMT JO) 
		{ 
			if (LB(XR)) GB(XR);
			do 
			{
				if (XR.NodeType == XmlNodeType.Element || XR.NodeType == XmlNodeType.Attribute)
				{
					switch(XR.LocalName)
					{
						case "HasLocationChanged":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string HasLocationChanged = XR.Value; 
							// The bool cast has no effect on what Convert.ToBoolean already
							// returns. Text other than true or false throws FormatException.
							JO.D = (bool)Convert.ToBoolean(HasLocationChanged);
							JO.J = true;
							break;
						case "Location":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string Location = XR.Value; 
							// Location keeps the raw string and, unlike the other five values,
							// sets no flag.
							JO.L = (string)Location;
							break;
						case "HasStartTimeChanged":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string HasStartTimeChanged = XR.Value; 
							JO.C = (bool)Convert.ToBoolean(HasStartTimeChanged);
							JO.Q = true;
							break;
						case "Start":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string Start = XR.Value; 
							JO.M = (DateTime)Convert.ToDateTime(Start);
							JO.B = true;
							break;
						case "HasEndTimeChanged":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string HasEndTimeChanged = XR.Value; 
							JO.N = (bool)Convert.ToBoolean(HasEndTimeChanged);
							JO.I = true;
							break;
						case "End":
                            if (!XR.IsEmptyElement)
                            {
								XR.Read(); 
								string End = XR.Value; 
								JO.U = (DateTime)Convert.ToDateTime(End);
								JO.O = true;
                            }
							break;
					}
				}
				if (YB) GB(XR);
			} while (FB(XR));
		}
	} 
} 
