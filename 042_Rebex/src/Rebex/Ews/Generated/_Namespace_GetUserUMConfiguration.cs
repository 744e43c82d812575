/*
 * Parses unified-messaging response messages from XML. UMResponseMessageType adds no fields of its
 * own and delegates every child to a ResponseMessageType fetched in its constructor.
 * PhoneRecognitionResultType does the same except for RecognitionResult, which it parses with a
 * RecognitionResultType into the destination. Both obtain their own instances from a name-keyed
 * ElementRegistry.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Generated
{
	internal class UMResponseMessageType : ComplexContentElement<UMResponseMessage>
	{
		private ResponseMessageType responseElement;

		public static UMResponseMessageType Instance(string elementName)
		{
			UMResponseMessageType element = ElementRegistry.Find<UMResponseMessageType>(elementName);
			if (element == null)
			{
				element = new UMResponseMessageType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public UMResponseMessageType(string elementName)
			: base(elementName)
		{
			// Fetched once, under a null name, and reused for every child this type reads.
			responseElement = ResponseMessageType.Instance(null);
		}

		public override void SetContentValues(XmlReader reader, UMResponseMessage destination)
		{
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Each element or attribute node, whatever its name, goes to the response
					// parser with the same destination object.
					responseElement.SetContentValues(reader, destination);
				}
				if (localReadingSubtree)
				{
					ForwardToNextElement(reader);
				}
			}
			while (ReadNextElement(reader));
		}
	}

	internal class PhoneRecognitionResultType : ComplexContentElement<PhoneRecognitionResult>
	{
		private ResponseMessageType responseElement;
		/// <summary>
		/// Not set in the constructor; it is assigned from the registry only when a
		/// RecognitionResult child appears.
		/// </summary>
		private RecognitionResultType resultElement;

		public static PhoneRecognitionResultType Instance(string elementName)
		{
			PhoneRecognitionResultType element = ElementRegistry.Find<PhoneRecognitionResultType>(elementName);
			if (element == null)
			{
				element = new PhoneRecognitionResultType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public PhoneRecognitionResultType(string elementName)
			: base(elementName)
		{
			responseElement = ResponseMessageType.Instance(null);
		}

		public override void SetContentValues(XmlReader reader, PhoneRecognitionResult destination)
		{
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "RecognitionResult")
					{
						resultElement = RecognitionResultType.Instance("RecognitionResult");
						// A repeated RecognitionResult overwrites the earlier value; the subtree
						// reader limits parsing to this one element.
						destination.RecognitionResult = resultElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "RecognitionResult");
					}
					else
					{
						responseElement.SetContentValues(reader, destination);
					}
				}
				if (localReadingSubtree)
				{
					ForwardToNextElement(reader);
				}
			}
			while (ReadNextElement(reader));
		}
	}
}
