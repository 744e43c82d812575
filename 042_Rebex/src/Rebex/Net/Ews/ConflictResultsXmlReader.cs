/*
 * Reads a conflict-results XML element into a ConflictResults object, taking only the Count child
 * and passing over every other element or attribute name. Readers are shared per expected root
 * name through Provide.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class ConflictResultsXmlReader : XmlObjectReader<ConflictResults>
	{
		/// <summary>
		/// On a cache miss the new reader is stored with NameCache.Set, so later calls with the
		/// same name return that same object.
		/// </summary>
		public static new ConflictResultsXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<ConflictResultsXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new ConflictResultsXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public ConflictResultsXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
		}

		public override void Deserialize(XmlReader reader, ConflictResults obj)
		{
			if (this.ShouldUseCustomContentReader(reader))
			{
				this.CleanReader(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Count":
							// For <Count>3</Count>, Read steps onto the text node whose Value is
							// "3", so Count becomes 3. A self-closing <Count/> leaves Count as it
							// was.
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.Count = System.Convert.ToInt32(__value);
							}
							break;
					}
				}
				if (this.CleanReaderAfterNode)
				{
					this.CleanReader(reader);
				}
			} while (this.ReadNextNode(reader));
		}
	}
}
