/*
 * Fills a zvomg from out-of-office settings. OofState is converted by pqcit.gnrir and
 * ExternalAudience by izyvd.gafeu. Duration is parsed by a plmzq reader, and InternalReply and
 * ExternalReply by iriwy readers, each over its own subtree. Other names are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class UserOofSettingsReader : loqhh<zvomg>
	{
		public static UserOofSettingsReader GetInstance(string path) { UserOofSettingsReader obj = nddso.peips<UserOofSettingsReader>(path); if (obj == null) { obj = new UserOofSettingsReader(path); nddso.qovip(obj); }return obj; }

		public UserOofSettingsReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, zvomg target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "OofState":
							// A self-closed OofState leaves uumws unset; otherwise the text
							// child's Value is converted.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string oofState = reader.Value;
							target.uumws = pqcit.gnrir(oofState);
							break;
						case "ExternalAudience":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string externalAudience = reader.Value;
							// izyvd.gafeu also converts AllowExternalOof in
							// GetUserOofSettingsResponseReader.
							target.vgola = izyvd.gafeu(externalAudience);
							break;
						case "Duration":
							// The nested reader sees only the Duration subtree; uugem then runs on
							// the outer reader with that name.
							durationReader = plmzq.wighc("Duration");
							target.wqqtt = durationReader.vccpr(reader.ReadSubtree());
							uugem(reader, "Duration");
							break;
						case "InternalReply":
							// Both reply elements reuse replyReader, fetched again by element name
							// before each parse.
							replyReader = iriwy.svnht("InternalReply");
							target.aagaz = replyReader.vccpr(reader.ReadSubtree());
							uugem(reader, "InternalReply");
							break;
						case "ExternalReply":
							// Overwrites replyReader, so after parsing it holds the reader for
							// whichever reply element came last.
							replyReader = iriwy.svnht("ExternalReply");
							target.kaycu = replyReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ExternalReply");
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private plmzq durationReader;

		private iriwy replyReader;
	}

}
