/*
 * Reads a TimeZone from XML by passing every element or attribute node to the shared
 * SerializableObjectContract; no names are handled here.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class TimeZoneContract : DataContractLocal<TimeZone>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		/// <summary>
		/// Returns the contract cached under this element name, or creates and registers one when
		/// Find returns null.
		/// </summary>
		public static TimeZoneContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<TimeZoneContract>(elementName);
			if(contract == null)
			{
				contract = new TimeZoneContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public TimeZoneContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, TimeZone instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				// Text, whitespace and other node types are not parsed here.
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					_Base.ParseContentsFrom(reader, instance);
				}
				if(NodePending)
					ReadNextNode(reader);
			}while(MoveToNextNode(reader));
		}
	}
}
