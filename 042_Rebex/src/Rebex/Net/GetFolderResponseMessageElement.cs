/*
 * Reads a GetFolderResponseMessage element from an XmlReader into a GetFolderResponseMessageType.
 * Only a child named ResponseMessages is read, into ResponseMessages; other children and
 * attributes are passed over. GetInstance returns the instance ElementCache holds for an element
 * name, and on a miss it builds one and adds it.
 */
using System;
using System.Xml;
using Rebex;

namespace Rebex.Net
{
	internal class GetFolderResponseMessageElement : XElement<GetFolderResponseMessageType>
	{
		private ResponseMessagesElement responseMessages_;

		#region Static instances

		/// <summary>
		/// Provides re-usable instance for GetFolderResponseMessage element
		/// </summary>
		public static GetFolderResponseMessageElement GetInstance(string elementName)
		{
			GetFolderResponseMessageElement instance = ElementCache.Get<GetFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new GetFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		#endregion

		public GetFolderResponseMessageElement(string elementName) : base(elementName) {}

		public override void ReadContent(XmlReader reader, GetFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResponseMessages")
					{
						responseMessages_ = ResponseMessagesElement.GetInstance("ResponseMessages");
						// ReadSubtree gives ResponseMessagesElement a reader limited to the
						// ResponseMessages element and its descendants, so it cannot read past
						// that element's end.
						value.ResponseMessages = responseMessages_.ReadValue(reader.ReadSubtree());
						EndChild(reader, "ResponseMessages");
					}
				}

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}
}
