/*
 * Fills an SPT by handing the reader to a shared XO on each pass of the loop and storing what it
 * returns in result.J, so the value from the last pass is kept. ECV uses it for each
 * EncryptedSharedFolderData element.
 */
namespace Rebex.Exchange
{
	using System.Xml;
	using Rebex;

	internal class TCV : RO<SPT>
	{
		private XO contentReader;

		public TCV(string name)
			: base(name)
		{
			contentReader = XO.SB(null);
		}

		public static TCV SB(string name)
		{
			TCV instance = FO.B<TCV>(name);
			if (instance == null)
			{
				instance = new TCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, SPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				result.J = contentReader.JB(reader);
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
