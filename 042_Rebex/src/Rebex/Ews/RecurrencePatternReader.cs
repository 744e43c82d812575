/*
 * End of the pattern delegation chain: ReadElements runs the base lbfyj, kauyc, tmjpg and xjgse
 * steps over the reader but reads no name and sets no member of pattern.
 */
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RecurrencePatternReader : jwizo
	{
		public static RecurrencePatternReader GetInstance(string elementName)
		{
			// A reader that tjugs.dcvcu finds is reused; otherwise a new one is passed to
			// tjugs.bxkbt.
			RecurrencePatternReader instance = tjugs.dcvcu<RecurrencePatternReader>(elementName);
			if (instance == null)
			{
				instance = new RecurrencePatternReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RecurrencePatternReader(string elementName) : base(elementName)
		{
		}

		public void ReadElements(XmlReader reader, hypil pattern)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
