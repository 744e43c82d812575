/*
 * Reads a GetUserPhotoType from XML. Email is kept as text, SizeRequested is parsed by
 * UserPhotoSizeTypeConverter, and every other element or attribute goes to the shared
 * SerializableObjectContract. Attributes and elements share one switch, so an attribute named
 * Email takes the same case.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class GetUserPhotoTypeContract : DataContractLocal<GetUserPhotoType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static GetUserPhotoTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<GetUserPhotoTypeContract>(elementName);
			if(contract == null)
			{
				contract = new GetUserPhotoTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public GetUserPhotoTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, GetUserPhotoType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "Email":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								// reader.Value is the text of the first child node only. For
								// <Email></Email> that node is the end tag, so Email becomes "".
								reader.Read();
								var value = reader.Value;
								instance.Email = value;
							}
							break;
						case "SizeRequested":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								instance.SizeRequested = UserPhotoSizeTypeConverter.Parse(value);
							}
							break;
						default:
							// Any name not listed above is parsed by the base contract into the
							// same instance.
							_Base.ParseContentsFrom(reader, instance);
							break;
					}
				}
				if(NodePending)
					ReadNextNode(reader);
			}while(MoveToNextNode(reader));
		}
	}
}
