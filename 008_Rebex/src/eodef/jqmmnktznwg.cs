/*
 * Plain holders of SFTP state: hwqsp keeps a byte-array handle; sfmjx pairs an output stream with
 * a flag for adding carriage returns; mvcwp describes one read by remote offset and count; eevyy
 * pairs a request with that read.
 */
namespace eodef {
	using System;
	using System.IO;
	using Rebex.IO;
	using Rebex.Net;
	
	class hwqsp {
		private byte[] handle;
		public byte[] pcxme { get { return handle; } }

		public hwqsp(byte[] handle) {
			this.handle = handle;
		}
	}
	
	class sfmjx {
		public readonly Stream svski;
		public readonly bool gbzoy;
		public int dwhux;
		public bool skxet;
		
		public sfmjx(Stream output, bool addCr) {
			this.svski = output;
			this.gbzoy = addCr;
			// dwhux starts at -1 rather than the default 0.
			this.dwhux = -1;
		}
	}
	
	class mvcwp {
		public readonly sfmjx zznhk;
		public readonly long sldla;
		public readonly int phsdv;
		public uint qdiur;
		public Exception vzlqn;
		
		public mvcwp(sfmjx info, long remoteOffset, int count) {
			this.zznhk = info;
			this.sldla = remoteOffset;
			this.phsdv = count;
		}
	}
	
	class eevyy {
		public readonly szwsa sucpl;
		public szwsa zyluc;
		public readonly mvcwp tikzp;
		
		public eevyy(szwsa request, mvcwp info) {
			this.sucpl = request;
			this.tikzp = info;
		}
	}
}
