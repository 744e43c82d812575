/*
 * Reads an EmptyElement from XML by passing every element or attribute node to the shared
 * SerializableObjectContract, because no name is handled here.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class EmptyElementContract : DataContractLocal<EmptyElement>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static EmptyElementContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<EmptyElementContract>(elementName);
			if(contract == null)
			{
				contract = new EmptyElementContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public EmptyElementContract(string elementName) : base(elementName)
		{
			// The base contract is requested with a null element name, and ParseCore hands it all
			// content nodes.
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, EmptyElement instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				// Other node types, such as text or whitespace, are not parsed here.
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
