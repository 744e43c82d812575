/*
 * Maps the nine PhotoSize members, from HR48x48 up to HR648x648, to XML text spelled exactly like
 * the member names. Write sends that text to an XmlWriter, and ToXmlString returns it. The two
 * switches hold the same nine cases in the same order.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class PhotoSizeSerializer
	{
		public static void Write(XmlWriter writer, PhotoSize value)
		{
			PhotoSize option = value;
			switch (option)
			{
			// Each text is a fixed token such as HR96x96; no size is computed from the value.
			case PhotoSize.HR48x48:
				writer.WriteValue("HR48x48");
				return;
			case PhotoSize.HR64x64:
				writer.WriteValue("HR64x64");
				return;
			case PhotoSize.HR96x96:
				writer.WriteValue("HR96x96");
				return;
			case PhotoSize.HR120x120:
				writer.WriteValue("HR120x120");
				return;
			case PhotoSize.HR240x240:
				writer.WriteValue("HR240x240");
				return;
			case PhotoSize.HR360x360:
				writer.WriteValue("HR360x360");
				return;
			case PhotoSize.HR432x432:
				writer.WriteValue("HR432x432");
				return;
			case PhotoSize.HR504x504:
				writer.WriteValue("HR504x504");
				return;
			case PhotoSize.HR648x648:
				writer.WriteValue("HR648x648");
				return;
			}
			// A PhotoSize outside these nine, for instance an integer cast to the enum, throws
			// before anything is written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(PhotoSize value)
		{
			PhotoSize option = value;
			switch (option)
			{
			case PhotoSize.HR48x48:
				return "HR48x48";
			case PhotoSize.HR64x64:
				return "HR64x64";
			case PhotoSize.HR96x96:
				return "HR96x96";
			case PhotoSize.HR120x120:
				return "HR120x120";
			case PhotoSize.HR240x240:
				return "HR240x240";
			case PhotoSize.HR360x360:
				return "HR360x360";
			case PhotoSize.HR432x432:
				return "HR432x432";
			case PhotoSize.HR504x504:
				return "HR504x504";
			case PhotoSize.HR648x648:
				return "HR648x648";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
