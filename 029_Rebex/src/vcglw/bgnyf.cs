using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace vcglw {
	/// <summary>
	/// Represents an HTTP connection.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal class bgnyf : uajog {
		/// <summary>
		/// Gets or sets the mode that determines how the list of certificate authorities and trusted issuers is selected for client authentication.
		/// </summary>
		public qwvhx bnzew
		{
			get { return this.clientAuthMode; }
			set { this.clientAuthMode = value; }
		}
		private qwvhx clientAuthMode;


		public bool yufvd {
			get {
				return this.contentDecryption;
			}

			set {
				this.contentDecryption = value;
			}
		}

		private bool contentDecryption;

		public bool libub {
			get {
				return this.requestCheck;
			}

			set {
				this.requestCheck = value;
			}
		}
		private bool requestCheck;

		
		public const string dcqfr = "http/1.1";
		

		readonly oqzjg socketFactory;
		wcfoz channel;
		wdqoa remoteCertificate;

		/// <summary>
		/// Gets the <see cref="spmya"/>, returns <c>null</c> if the connection does not support SSL/TLS.
		/// </summary>
		public spmya sikxk
		{
			get {
				return this.channel as spmya;
			}
		}


		/// <summary>
		/// Gets the certificate of the remote endpoint.
		/// </summary>
		public wdqoa xqqxh
		{
			get {
				return this.remoteCertificate;
			}
		}

		private static Uri CreateUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host))
				throw new ArgumentException("Invalid host name.", "host");
			// Ports outside 1 to 65535 are rejected before any URI is built.
			if (port <= 0 || port > 65535)
				throw uyghx.flahn("Invalid port number.", port, "port");

			try
			{
				// Gives scheme, host, port and a trailing slash; a host the Uri parser rejects is
				// reported as an invalid host name, not as a format error.
				return new Uri((secure ? Uri.UriSchemeHttps : Uri.UriSchemeHttp) + "://" + host + ":" + port + "/");
			}
			catch (UriFormatException)
			{
				throw new ArgumentException("Invalid host name.", "host");
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="bgnyf"/> class.
		/// </summary>
		/// <param name="host">The host.</param>
		/// <param name="port">The port.</param>
		/// <param name="secure">Indicates whether to use SSL/TLS.</param>
		/// <param name="socketFactory">The socket factory.</param>
		public bgnyf(string host, int port, bool secure, oqzjg socketFactory)
			: base(CreateUri(host, port, secure))
		{
			if (socketFactory == null)
				throw new ArgumentNullException(nameof(socketFactory));

			this.socketFactory = noslf.wbysh(socketFactory,
				this.ybiuz);
		}

		/// <summary>
		/// Wraps the channel into a TLS channel.
		/// </summary>
		/// <param name="inner">The underlying channel.</param>
		/// <param name="certificate">The remote certificate.</param>
		/// <returns>The newly created TLS channel.</returns>
		protected virtual mjuna hqscm(mjuna inner, out wdqoa certificate)
		{
			var v = spmya.lpgpj(inner, this.yufvd);

			v.lsneq = this.owmuw;
			v.dgutb = this.ybiuz;
			v.rdfjm = this.bnzew;
			// The options are assigned before mcgzt is called, and the certificate is read only
			// after it.
			v.mcgzt();

			certificate = v.cztdz;

			return v;
		}

		protected override wcfoz vgwgu() {
			var v = this.socketFactory.flnge();
			v.lsneq = this.owmuw;
			v.jensw(this.tfpbp, this.trggn);

			if (this.tudyr) {
				v = this.hqscm(v, out this.remoteCertificate);
			} else {
				// Clearing it on plain connections stops a certificate from an earlier secure
				// connection being reported.
				this.remoteCertificate = null;
			}

			var cb = v as wcfoz;

			// A result that is not a wcfoz is wrapped in nkhgv, so channel always holds what is
			// returned.
			if (cb == null) {
				this.channel = cb =
					new nkhgv(v);
			} else {
				this.channel = cb;
			}

			return cb;
		}
		
		internal override void vwzyb(bool p0)
		{
			var v = this.ohszi;
			if (v == null)
				return;

			var x = v.lblcl as spmya;
			if (x == null)
				return;

			var y = x.rdfjm;
			// A value in ujuui overrides the argument; nothing changes when there is no ohszi or
			// its channel is not an spmya.
			p0 = this.ujuui.GetValueOrDefault(p0);

			if (p0) {
				y.lohss |= zeipk.wopnr;
			} else {
				y.lohss &= ~zeipk.wopnr;
			}
		}


		private static bool HasCriticalCode(qdcvv error)
		{
			var entry = error.nydfv;
			if (entry == null)
				return false;

			var code = (dwuch)entry.cymca;
			// Codes 42 through 46 inclusive count as critical, compared as a byte.
			if ((byte)code >= 42 && (byte)code <= 46)
				return true;

			return code == dwuch.iaajo;
		}

		
		public override bool vopjc(Exception p0)
		{
			var x = p0 as qdcvv;
			
			// qdcvv errors are decided by their code alone and never reach the base check.
			if (x != null)
				return !HasCriticalCode(x);

			return base.vopjc(p0);
		}
		


		/// <param name="p0">An <see cref="hrwhh"/> that represents the request.</param>
		protected override void ewhyv(hrwhh p0)
		{
			if (!this.libub)
				return;

			var rr = this.sikxk;
			var reqdata = (rr != null && rr.gzxpd != null)
				? (urbbk)rr.gzxpd.qywyq : null;

			// Nothing is checked when there is no spmya channel or its gzxpd is null.
			if (reqdata != null) {
				if (p0.untmt(reqdata)) {
					this.piciy(hsebv.bkcix, "vno",
						"dki", Array.Empty<object>());
				}
			}
		}
		
		static egcza MapErrorStatus(klagb code)
		{
			switch (code) {
			case klagb.iterx:
				return egcza.esvpc;

			case klagb.tikzs:
				return egcza.hwebe;

			case klagb.exwkr:
				return egcza.iygyk;

			case klagb.dhqlm:
				return egcza.vjpiw;

			case klagb.bhuvu:
				return egcza.sanco;

			case klagb.zqatg:
				return egcza.xylwo;

			// Both codes share one status; any unlisted code gives zzhrf.
			case klagb.ctayu:
			case klagb.qydsy:
				return egcza.ewrzn;
				
			default:
				return egcza.zzhrf;
			}
		}
		
		

		
		protected override hegzy mthoy
			(string p0, egcza p1, Exception p2)
		{
			var e = p2 as zgnmx;
			
			if (e != null) {
				p1 = MapErrorStatus(e.ezjhz);
				
				return new hegzy
					(p2.Message, p1, p2);
			}
			
			var x = p2 as qdcvv;
			
			if (x != null) {
				// Critical codes give gpoxw, all others aysnm; p0 is not used here.
				p1 = HasCriticalCode(x)
					? egcza.gpoxw
					: egcza.aysnm;
				
				return new hegzy
					(p2.Message, p1, p2);
			}
			
			return base.mthoy(p0, p1, p2);
		}

		

		
		/// <summary>
		/// Opens a decrypted stream of the request/response content.
		/// </summary>
		/// <returns>Opened decrypted stream.</returns>
		public sygpp gpnpr()
		{
			ArraySegment<byte> data;
			var baseStream = this.cwczy()
				.nzfvr(out data);

			sygpp result;

			var ss = baseStream as
				spmya;

			// Tried in order: an spmya with ommtd set, then an nfmoy when yufvd is set, then a
			// plain channel.
			if (ss != null && ss.ommtd) {
				result = ss;
			} else {
				var rs = baseStream as
					nfmoy;

				if (rs != null && this.yufvd) {
					result = new mtdfd(rs.bchby);
				} else {
					mjuna cs = baseStream as
						mjuna;

					// Any other stream type throws NotSupportedException.
					if (cs == null) {
						var es = baseStream as
							nkhgv;

						if (es != null)	{
							cs = es.uenah();
						}
						else
							throw new NotSupportedException
								("Not supported stream type: ");
					}
					
					result = new zccbu(cs);
				}
			}

			// The bytes already read into data travel with the stream.
			return new meboc(result, data);
		}
	}
}
