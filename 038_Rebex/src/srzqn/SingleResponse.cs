using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace srzqn
{
	/// <summary>
	/// Represents a simple single response type.
	/// </summary>
	public class SingleResponse : xfymm
	{
		/// <summary>
		/// Status of one certificate: its ID, status, validity window and optional extensions.
		/// </summary>
		private CertificateId certificateId;
		private maatf certificateStatus;
		private pycuv thisUpdateTime;
		private pycuv nextUpdateTime;
		private utzax responseExtensions;

		/// <summary>
		/// Gets the data identifying the certificate.
		/// </summary>
		public CertificateId CertificateId
		{
			get { return certificateId; }
		}

		/// <summary>
		/// Gets the status data.
		/// </summary>
		public maatf Status
		{
			get { return certificateStatus; }
		}

		/// <summary>
		/// Gets the date and time of the latest known status at the moment the responder was generated.
		/// </summary>
		public DateTime ThisUpdate
		{
			// Reading this on an instance whose time was never set throws; parsing rejects that
			// case in dxiom.
			get { return thisUpdateTime.hiheg(); }
		}

		/// <summary>
		/// Gets the date and time when newer revocation information is available.
		/// </summary>
		public DateTime? NextUpdate
		{
			get { return nextUpdateTime != null ? nextUpdateTime.hiheg() : (DateTime?)null; }
		}

		/// <summary>
		/// Gets the optional extensions of the response.
		/// </summary>
		public utzax Extensions
		{
			get { return responseExtensions ?? (responseExtensions = utzax.aubjj()); }
		}

		internal SingleResponse()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="SingleResponse"/>.
		/// </summary>
		/// <param name="certId">The certificate ID.</param>
		/// <param name="status">The status of the identified certificate.</param>
		/// <param name="thisUpdate">The most recent time at which the status being indicated is known by the responder to have been correct.</param>
		/// <param name="nextUpdate">The time at or before which newer information will be available about the status of the certificate, if any.</param>
		/// <param name="extensions">Optional extensions.</param>
		public SingleResponse(CertificateId certId, maatf status, DateTime thisUpdate, DateTime? nextUpdate, params surnj[] extensions)
		{
			certificateId = certId;
			certificateStatus = status;
			thisUpdateTime = new pycuv(thisUpdate, qjhlm.lixny);
			if (nextUpdate != null)
				nextUpdateTime = new pycuv(nextUpdate.Value, qjhlm.lixny);
			if (extensions != null && extensions.Length > 0)
				responseExtensions = utzax.aubjj(extensions);
		}

		#region IAsn1Object Members

		void xfymm.hymoz(qjhlm tag, bool constructed, int tagNumber)
		{
			snhez.jqxla(qjhlm.cvafz, tag, constructed);
		}

		xfymm xfymm.dxkan(qjhlm tag, bool constructed, int tagNumber)
		{
			// Status values use context tags [0]–[2], which collide with the optional nextUpdate
			// [0] and extensions [1]. Whether thisUpdate has been read tells them apart, because
			// the status always precedes it.
			switch (tagNumber)
			{
				case 0:
					certificateId = new CertificateId();
					return certificateId;
				case 1:
					thisUpdateTime = new pycuv();
					return thisUpdateTime;
				case 65536:
					if (thisUpdateTime != null)
					{
						nextUpdateTime = new pycuv();
						return new ipgsx(nextUpdateTime, 0);
					}
					certificateStatus = maatf.jrzvp(tag, constructed, tagNumber);
					return certificateStatus;
				case 65537:
					if (thisUpdateTime == null)
					{
						certificateStatus = maatf.jrzvp(tag, constructed, tagNumber);
						return certificateStatus;
					}
					else
					{
						responseExtensions = new utzax();
						return new ipgsx(responseExtensions, 1);
					}
				case 65538:
					certificateStatus = maatf.jrzvp(tag, constructed, tagNumber);
					return certificateStatus;
				default:
					return null;
			}
		}

		void xfymm.dxiom()
		{
			if (certificateId == null)
				throw new CryptographicException(az.br(193));
			if (certificateStatus == null)
				throw new CryptographicException(az.br(232));
			if (thisUpdateTime == null)
				throw new CryptographicException(az.br(3871));
			if (responseExtensions != null)
				responseExtensions.gxrsq();
		}

		void xfymm.homwf(byte[] data, int offset, int count)
		{
		}

		/// <summary>
		/// Field order must match the parse order so the tag disambiguation above holds on re-read.
		/// </summary>
		void xfymm.huzkl(qnyvp encoder)
		{
			var items = new List<xfymm>();
			items.Add(certificateId);
			items.Add(certificateStatus);
			items.Add(thisUpdateTime);
			if (nextUpdateTime != null)
				items.Add(new ipgsx(nextUpdateTime, 0));
			if (responseExtensions != null && responseExtensions.Count > 0)
				items.Add(new ipgsx(responseExtensions, 1));
			encoder.ofptp(items);
		}
		#endregion
	}
}
