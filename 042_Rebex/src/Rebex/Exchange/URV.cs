/*
 * Fills an HKW entity from XML by walking the reader's current level and matching each element's
 * local name. Scalar values are read from the next text node and converted, with each numeric,
 * enum or date field paired with a boolean that records it was present; DetailedSuggestionsWindow
 * goes to a nested YFV transform. SB follows the same lookup-or-register pattern through FO.
 */
using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class URV : RO<HKW>
	{
		/// <summary> Transformation class for the DetailedSuggestionsWindow property. </summary>
		private YFV detailedSuggestionsWindowTransform;

		/// <summary> Initializes the class. </summary>
		public URV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static URV SB(string name)
		{
			URV transform = FO.B<URV>(name);
			if (transform == null)
				FO.N(transform = new URV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, HKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "GoodThreshold":
							{
								// An empty element leaves both D and J untouched; otherwise
								// <GoodThreshold>10</GoodThreshold> gives D = 10 and J = true.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// Convert.ToInt32 throws FormatException for non-integer text
									// and OverflowException past the Int32 range, and the
									// exception leaves JB.
									entity.D = System.Convert.ToInt32(s);
									entity.J = true; 
								}
							}
							break;
						case "MaximumResultsByDay":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									entity.L = System.Convert.ToInt32(s);
									entity.C = true; 
								}
							}
							break;
						case "MaximumNonWorkHourResultsByDay":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									entity.Q = System.Convert.ToInt32(s);
									entity.M = true; 
								}
							}
							break;
						case "MeetingDurationInMinutes":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									entity.B = System.Convert.ToInt32(s);
									entity.N = true; 
								}
							}
							break;
						case "MinimumSuggestionQuality":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									entity.I = EEE.D(s);
									entity.U = true; 
								}
							}
							break;
						case "DetailedSuggestionsWindow":
							// The nested transform reads only this element's subtree; QB is then
							// called with the element name on the outer reader.
							detailedSuggestionsWindowTransform = YFV.SB("DetailedSuggestionsWindow");
							entity.O = detailedSuggestionsWindowTransform.JB(reader.ReadSubtree());
							QB(reader, "DetailedSuggestionsWindow");
							break;
						case "CurrentMeetingTime":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// Convert.ToDateTime parses with the current culture's
									// formatting rules.
									entity.KV = System.Convert.ToDateTime(s);
									entity.VV = true; 
								}
							}
							break;
						case "GlobalObjectId":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// GlobalObjectId is kept as raw text with no presence flag, so
									// an empty element leaves EV as it was.
									entity.EV = s; 
								}
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
