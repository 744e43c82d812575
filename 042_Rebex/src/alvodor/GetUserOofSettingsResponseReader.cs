/*
 * Fills an aybtn from an out-of-office settings response. The ResponseMessage and OofSettings
 * elements are each parsed by a reader over their own subtree. AllowExternalOof is converted from
 * its text by izyvd.gafeu. Other names are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class GetUserOofSettingsResponseReader : loqhh<aybtn>
	{
		public static GetUserOofSettingsResponseReader GetInstance(string path) { GetUserOofSettingsResponseReader obj = nddso.peips<GetUserOofSettingsResponseReader>(path); if (obj == null) { obj = new GetUserOofSettingsResponseReader(path); nddso.qovip(obj); }return obj; }

		public GetUserOofSettingsResponseReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, aybtn target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ResponseMessage":
							responseMessageReader = edwcc.xcolc("ResponseMessage");
							// The reader is fetched for the element name on each occurrence; uugem
							// then runs on the outer reader with that name.
							target.aqkba = responseMessageReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ResponseMessage");
							break;
						case "OofSettings":
							// OofSettings is parsed by UserOofSettingsReader into a zvomg.
							oofSettingsReader = UserOofSettingsReader.GetInstance("OofSettings");
							target.dhbnc = oofSettingsReader.vccpr(reader.ReadSubtree());
							uugem(reader, "OofSettings");
							break;
						case "AllowExternalOof":
							// Only a non-empty AllowExternalOof sets tiwgp and its presence flag
							// vmpbp; a self-closed element leaves both unset.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string allowExternalOof = reader.Value;
								target.tiwgp = izyvd.gafeu(allowExternalOof);
								target.vmpbp = true;
							}
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private edwcc responseMessageReader;

		private UserOofSettingsReader oofSettingsReader;
	}

}
