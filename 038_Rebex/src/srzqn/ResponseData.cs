/*
 * Holds the signed part of an OCSP response: an optional version, the responder identifier, the
 * production time, the single responses and optional extensions. It is either built by the public
 * constructor or filled in by a decoder through dxkan, then checked by dxiom and written back by
 * huzkl.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using Rebex;

namespace srzqn
{
	internal class ResponseData : xfymm
	{
		private const int DefaultVersion = 0;

		private xvypp version;
		private ipgsx responderId;
		private pycuv producedTime;
		private SingleResponseCollection singleResponses;
		private utzax responseExtensions;

		public SingleResponseCollection Responses
		{
			get { return singleResponses; }
		}

		public utzax Extensions
		{
			// Reading this on an object without extensions assigns an empty set. huzkl still
			// leaves that set out, because its Count is 0.
			get { return responseExtensions ?? (responseExtensions = utzax.aubjj()); }
		}

		internal ResponseData()
		{
		}

		public ResponseData(cdzrd responder, DateTime producedAt, SingleResponseCollection responses, params surnj[] extensions)
		{
			// The responder is wrapped with number 1, the same wrapping dxkan uses for 65537.
			responderId = new ipgsx(new nvoiw(responder), 1);
			producedTime = new pycuv(producedAt, qjhlm.lixny);
			singleResponses = responses;

			if (extensions != null && extensions.Length > 0)
				responseExtensions = utzax.aubjj(extensions);
		}

		public void hymoz(qjhlm tag, bool constructed, int tagNumber)
		{
			snhez.jqxla(qjhlm.cvafz, tag, constructed);
		}

		public xfymm dxkan(qjhlm tag, bool constructed, int tagNumber)
		{
			switch (tagNumber)
			{
				case 65536:
					version = new xvypp();
					return new ipgsx(version, 0);
				// Number 65537 is shared. If no responder has been read yet, it is taken as the
				// responder identifier; otherwise it is taken as the extension set. The responder
				// therefore must come before the extensions, and after a 65538 responder any 65537
				// is read as extensions.
				case 65537:
					if (responderId == null)
					{
						responderId = new ipgsx(iqgdy.gnbyq(tag, constructed, tagNumber), 1);
						return responderId;
					}
					else
					{
						responseExtensions = new utzax();
						return new ipgsx(responseExtensions, 1);
					}
				case 65538:
					responderId = new ipgsx(iqgdy.gnbyq(tag, constructed, tagNumber), 2);
					return responderId;
				case 0:
					producedTime = new pycuv();
					return producedTime;
				case 1:
					singleResponses = new SingleResponseCollection();
					return singleResponses;
				default:
					return null;
			}
		}

		public void dxiom()
		{
			if (responderId == null)
				throw new CryptographicException(az.br(78));
			if (producedTime == null)
				throw new CryptographicException(az.br(116));
			if (singleResponses == null)
				throw new CryptographicException(az.br(155));
			if (responseExtensions != null)
				responseExtensions.gxrsq();
		}

		public void homwf(byte[] data, int offset, int count)
		{
		}

		public void huzkl(qnyvp encoder)
		{
			var items = new List<xfymm>();
			items.Add((xfymm)responderId);
			items.Add((xfymm)producedTime);
			items.Add((xfymm)singleResponses);
			// The version is written only when present and iprrt() is non-zero, and it is inserted
			// ahead of all other items.
			if (version != null && version.iprrt() != 0)
				items.Insert(0, new ipgsx(version, 0));
			if (responseExtensions != null && responseExtensions.Count > 0)
				items.Add(new ipgsx(responseExtensions, 1));
			encoder.ofptp(items);
		}
	}
}
