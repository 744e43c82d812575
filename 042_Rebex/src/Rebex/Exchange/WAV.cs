/*
 * Reads an XJW by handing each element or attribute node to the EAV instance from SB(null), so XJW
 * targets get EAV's ToFolderId and FolderIds handling. XJW must convert to EAV's PJW parameter
 * type.
 */
namespace Rebex.Exchange
{
	internal class WAV : RO<XJW>
	{
		private EAV baseReader;

		public WAV(string elementName)
			: base(elementName)
		{
			this.baseReader = EAV.SB(null);
		}

		public static WAV SB(string elementName)
		{
			WAV instance = FO.B<WAV>(elementName);
			if (instance == null)
			{
				instance = new WAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, XJW target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.baseReader.JB(reader, target);
				}
				if (this.YB)
				{
					this.GB(reader);
				}
			}
			while (this.FB(reader));
		}
	}
}
