/*
 * Holds a responder identifier, a production time, a list of responses, and an optional version
 * and extensions. These are filled element by element through fucwr while parsing and written back
 * through qzgmp. After parsing, leybm must run to check that the three required parts arrived.
 */
using System;
using System.Collections.Generic;

namespace ikljy
{
	internal class cqkuy : nsmvg
	{
		private const int DefaultVersion = 0;

		private dmoeh version;

		private hlxej responderId;

		private asdjv producedAt;

		private editc responses;

		private buxts extensions;

		public editc ybicf
		{
			get
			{
				return this.responses;
			}
		}

		public buxts bwimd
		{
			get
			{
				buxts result = extensions;
				if (extensions == null)
				{
					// Caches an empty collection on first read so callers never get null; qzgmp
					// still skips it while it stays empty.
					extensions = (result = buxts.zlkuf(new yvjjj[0]));
				}
				return result;
			}
		}

		internal cqkuy()
		{
		}

		public cqkuy(waldk responder, DateTime producedTime, editc singleResponses, params yvjjj[] extensionItems)
		{
			responderId = new hlxej(new ahcol(responder), 1);
			producedAt = new asdjv(producedTime, vzntz.cmtkb);
			responses = singleResponses;
			if (extensionItems != null)
			{
				if (extensionItems.Length != 0)
				{
					extensions = buxts.zlkuf(extensionItems);
				}
			}
		}

		public void sqkdt(vzntz type, bool constructed, int tag)
		{
			taujo.aerqn(vzntz.iuxbd, type, constructed);
		}

		public nsmvg fucwr(vzntz type, bool constructed, int tag)
		{
			switch (tag)
			{
			case 0:
				producedAt = new asdjv();
				return producedAt;
			case 1:
				this.responses = new editc();
				return this.responses;
			case 65536:
				version = new dmoeh();
				return new hlxej(this.version, 0);
			// The same tag serves two parts, told apart by order: if no responder identifier has
			// been read yet, the element is one; otherwise it is the extensions list.
			case 65537:
				if (responderId != null)
				{
					extensions = new buxts();
					return new hlxej(this.extensions, 1);
				}
				responderId = new hlxej(sxhiz.vflzi(type, constructed, tag), 1);
				return responderId;
			case 65538:
				responderId = new hlxej(sxhiz.vflzi(type, constructed, tag), 2);
				return responderId;
			default:
				return null;
			}
		}

		public void leybm()
		{
			if (responderId == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bc.cg(745));
			}
			if (producedAt == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bc.cg(643));
			}
			if (responses == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bc.cg(694));
			}
			if (extensions != null)
			{
				extensions.hcqwr();
			}
		}

		public void yggmw(byte[] buffer, int offset, int count)
		{
		}

		public void qzgmp(sfven writer)
		{
			List<nsmvg> items = new List<nsmvg>();
			items.Add(responderId);
			items.Add(producedAt);
			items.Add(responses);
			// The version is written only when it differs from zero, the DefaultVersion value, and
			// it goes first in the sequence.
			if (version != null)
			{
				if (version.fckyv() != 0)
				{
					items.Insert(0, new hlxej(version, 0));
				}
			}
			if (extensions != null)
			{
				if (extensions.Count > 0)
				{
					items.Add(new hlxej(extensions, 1));
				}
			}
			writer.uzpxv(items);
		}
	}
}
