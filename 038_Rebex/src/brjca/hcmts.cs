/*
 * Holds the signed body of a response: responder id, production time, the list of single
 * responses, an optional version and optional extensions. Parsing fills the fields through lviev,
 * and wpcdq checks the required ones. bdboc writes them back, adding the version and the
 * extensions only when they carry something.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace brjca
{
	internal class hcmts : ykcyj {
		private const int DefaultVersion = 0;

		private fmdbt version;

		private svykz responderId;

		private ofwam producedTime;

		private litrb responseList;

		private ohnla responseExtensions;

		public litrb xezbd => responseList;

		public ohnla zkawx
		{
			// Reading this creates and stores an empty extension set when none exists. bdboc still
			// skips that set while it has no entries.
			get
			{
				if (responseExtensions == null)
				{
					return responseExtensions = ohnla.xxzer();
				}
				return responseExtensions;
			}
		}

		internal hcmts()
		{
		}

		public hcmts(amvii responder, DateTime producedAt, litrb responses, params uvjwj[] extensions)
		{
			// A constructed instance always uses the svykz form numbered 1 for the responder.
			responderId = new svykz(new jysvu(responder), 1);
			producedTime = new ofwam(producedAt, igzvh.zghru);
			responseList = responses;
			if (extensions != null && extensions.Length > 0)
			{
				responseExtensions = ohnla.xxzer(extensions);
			}
		}

		public void vvbxy(igzvh type, bool constructed, int tag)
		{
			gsqzx.ichua(igzvh.ihglb, type, constructed);
		}

		public ykcyj lviev(igzvh type, bool constructed, int tag)
		{
			switch (tag)
			{
			case 65536:
			{
				version = new fmdbt();
				return new svykz(version, 0);
			}
			// Number 1 is shared by responder-by-name and by the extensions. The first 65537 seen
			// becomes the responder id if none is set yet, and any later one becomes the
			// extensions, so the responder has to arrive first.
			case 65537:
			{
				svykz byName;
				if (responderId == null)
				{
					responderId = byName = new svykz(njgkv.jaubj(type, constructed, tag), 1);
					return byName;
				}
				responseExtensions = new ohnla();
				return new svykz(responseExtensions, 1);
			}
			case 65538:
			{
				svykz byKey;
				responderId = byKey = new svykz(njgkv.jaubj(type, constructed, tag), 2);
				return byKey;
			}
			case 0:
				producedTime = new ofwam();
				return producedTime;
			case 1:
				responseList = new litrb();
				return responseList;
			default:
				return null;
			}
		}

		public void wpcdq()
		{
			if (responderId == null)
			{
				throw new CryptographicException(ay.bs(3808));
			}
			if (producedTime == null)
			{
				throw new CryptographicException(ay.bs(3790));
			}
			if (responseList == null)
			{
				throw new CryptographicException(ay.bs(3611));
			}
			responseExtensions?.dasry();
		}

		public void rseth(byte[] data, int offset, int count)
		{
		}

		public void bdboc(jneay writer)
		{
			List<ykcyj> list = new List<ykcyj>();
			list.Add(responderId);
			list.Add(producedTime);
			list.Add(responseList);
			// The version is written only when it was parsed and is non-zero, and it goes first. A
			// value of 0, or a built instance, leaves it out.
			if (version != null)
			{
				if (version.dkrkm() != 0)
				{
					list.Insert(0, new svykz(version, 0));
				}
			}
			if (responseExtensions != null && responseExtensions.Count > 0)
			{
				list.Add(new svykz(responseExtensions, 1));
			}
			writer.mvwyb(list);
		}
	}
}
