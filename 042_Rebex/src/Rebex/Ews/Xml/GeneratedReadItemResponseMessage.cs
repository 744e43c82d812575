/*
 * Reads voting data: a list of voting options plus the chosen response, and for each option its
 * display name and send prompt. VotingInformationReader gathers each VotingOptionData child of
 * UserOptions by handing it to a cached VotingOptionDataReader, which fills one option per call.
 * Both readers loop over sibling elements, set fields by local name and leave other names
 * unhandled.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Ews.Xml
{
	internal class VotingInformationReader : XmlElementReader<VotingInformation>
	{
		/// <summary>
		/// This is reassigned from the cache for each VotingOptionData child and keeps no state
		/// between children.
		/// </summary>
		private VotingOptionDataReader votingOptionDataReader;
		
		public static VotingInformationReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<VotingInformationReader>(elementName);
			if (reader == null)
			{
				reader = new VotingInformationReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public VotingInformationReader(string elementName) : base(elementName)
		{ }
		public override void Read(System.Xml.XmlReader reader, VotingInformation value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserOptions":
							{
								// The subtree reader confines the loop to the children of
								// UserOptions. UserOptions is assigned after the loop in every
								// case, so a list with no options gives an empty array, not null.
								System.Xml.XmlReader subreader1 = reader.ReadSubtree();
								List<VotingOptionData> items = new List<VotingOptionData>();
								while (ReadChild(subreader1))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										if (subreader1.LocalName == "VotingOptionData") {
											votingOptionDataReader = VotingOptionDataReader.Create("VotingOptionData");
											items.Add(votingOptionDataReader.Read(subreader1.ReadSubtree()));
											SkipBeyondEnd(reader, "VotingOptionData");
										}
									}
									SkipUnknownElement(subreader1);
								}
								value.UserOptions = items.ToArray();
								break;
							}
						case "VotingResponse":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.VotingResponse = partialvalue;
							 }
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	internal class VotingOptionDataReader : XmlElementReader<VotingOptionData>
	{
		public static VotingOptionDataReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<VotingOptionDataReader>(elementName);
			if (reader == null)
			{
				reader = new VotingOptionDataReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public VotingOptionDataReader(string elementName) : base(elementName)
		{ }
		public override void Read(System.Xml.XmlReader reader, VotingOptionData value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DisplayName":
							// A self-closing element carries no text, so DisplayName is left
							// unchanged.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.DisplayName = partialvalue;
							 }
							break;
						case "SendPrompt":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// SendPromptConverter turns the text into the SendPrompt value.
							// SendPromptSpecified is set only once Parse has returned.
							value.SendPrompt = SendPromptConverter.Parse(partialvalue);
							value.SendPromptSpecified = true; }
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
}
