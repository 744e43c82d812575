/*
 * Advances an XmlReader through the nodes that the field URI parsers do not recognize, using the
 * same lbfyj, kauyc, tmjpg and xjgse steps as those parsers.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class PathParser : jwizo
	{
		#region constructors and factories

		public static PathParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<PathParser>(elementName);
			if (instance == null)
			{
				instance = new PathParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public PathParser(string elementName)
			: base(elementName)
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// result is never read or written, so nothing from these nodes is kept.
		/// </summary>
		public void ParseBase(XmlReader reader, siowr result)
		{
			if (lbfyj(reader)) kauyc(reader);

			do
			{
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
		#endregion
	}
}
