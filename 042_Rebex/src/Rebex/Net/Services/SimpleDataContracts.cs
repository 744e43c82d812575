//-----------------------------------------------------------
//  THIS FILE WAS AUTOMATICALLY GENERATED
//-----------------------------------------------------------
using System;
using System.Xml;

using Rebex.Net;

namespace Rebex.Net.Services
{
	/// <summary>
	/// A structure representing <see cref="FreeBusyViewOptions"/> object.
	/// </summary>
	internal class FreeBusyViewOptionsValueNode : global::Rebex.Net.Services.XmlValueNode<FreeBusyViewOptions>
	{
		/// <summary>
		/// Reassigned from CreateInstance each time a TimeWindow element is met.
		/// </summary>
		private TimeWindowValueNode timeWindowNode;

		public static FreeBusyViewOptionsValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<FreeBusyViewOptionsValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new FreeBusyViewOptionsValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public FreeBusyViewOptionsValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Fills FreeBusyViewOptions from TimeWindow, MergedFreeBusyIntervalInMinutes and
		/// RequestedView, and other names are passed over. The two scalar fields set their
		/// Specified flags only after parsing succeeds.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, FreeBusyViewOptions value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TimeWindow":
							{
								timeWindowNode = TimeWindowValueNode.CreateInstance("TimeWindow");
								// TimeWindow is read through a subtree reader, so
								// TimeWindowValueNode stays inside that element. SkipSubTree then
								// moves the outer reader on by name.
								value.TimeWindow = timeWindowNode.GetValue(reader.ReadSubtree());
								SkipSubTree(reader, "TimeWindow");
								break;
							}
						case "MergedFreeBusyIntervalInMinutes":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// For example, "30" sets the interval to 30 and marks it
										// specified. "7.5" throws FormatException and a value past
										// the Int32 range throws OverflowException, and in both
										// cases the flag is not set.
										value.MergedFreeBusyIntervalInMinutes = System.Convert.ToInt32(str);
										value.MergedFreeBusyIntervalInMinutesSpecified = true;
									}
								}
								break;
							}
						case "RequestedView":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.RequestedView = FreeBusyViewTypeConverter.Parse(str);
										value.RequestedViewSpecified = true;
									}
								}
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="EmailAddress"/> object.
	/// </summary>
	internal class EmailAddressValueNode : global::Rebex.Net.Services.XmlValueNode<EmailAddress>
	{
		/// <summary>
		/// Uses the same lookup-then-create pattern as the other readers: a node that Cache already
		/// holds for tagName is returned instead of a new one.
		/// </summary>
		public static EmailAddressValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<EmailAddressValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new EmailAddressValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public EmailAddressValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Copies Name, Address and RoutingType as raw text, with no trimming or validation. An
		/// empty element such as a self-closing Name leaves the property as it was, and none of
		/// these fields has a Specified flag.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, EmailAddress value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Name":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.Name = str;
									}
								}
								break;
							}
						case "Address":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.Address = str;
									}
								}
								break;
							}
						case "RoutingType":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.RoutingType = str;
									}
								}
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="TokenInfo"/> object.
	/// </summary>
	internal class TokenInfoValueNode : global::Rebex.Net.Services.XmlValueNode<TokenInfo>
	{
		public static TokenInfoValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<TokenInfoValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new TokenInfoValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public TokenInfoValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Id and Scope are copied as raw text, while TokenType goes through
		/// TokenTypeConverter.Parse. None of the three has a Specified flag, so an empty element
		/// leaves the property unchanged.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, TokenInfo value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.Id = str;
									}
								}
								break;
							}
						// An unrecognised TokenType string is handled by TokenTypeConverter.Parse
						// itself, and nothing here catches its failure.
						case "TokenType":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.TokenType = TokenTypeConverter.Parse(str);
									}
								}
								break;
							}
						case "Scope":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.Scope = str;
									}
								}
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
}
