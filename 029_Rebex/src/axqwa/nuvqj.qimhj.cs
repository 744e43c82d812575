/*
 * Message 1 with a numeric reason, a description and a language tag: one constructor builds it for
 * sending, the other parses received bytes, and cetkl writes the four fields in the order the
 * parser reads them.
 */
using System;
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace axqwa
{
	internal class hbcar : yixbu
	{
		public override void cetkl(wbiru writer)
		{
			yixbu.tamar(writer, 1);
			yixbu.sjrfp(writer, this.reasonCode);
			yixbu.gifpp(writer, this.description);
			yixbu.gifpp(writer, this.language);
		}

		public ptffa niyny
		{
			get
			{
				return (ptffa)this.reasonCode;
			}
		}
		public string dmhwx
		{
			get
			{
				return this.description;
			}
		}

		public hbcar(uint reason, string text)
		{
			this.reasonCode = reason;
			// Trailing periods are stripped, so "Timeout." becomes "Timeout"; a null text throws
			// NullReferenceException here.
			this.description = text.TrimEnd(new char[]
			{
				'.'
			});
			// Messages built by this constructor carry an empty language tag.
			this.language = "";
		}

		public hbcar(byte[] data, int offset, int count, Encoding encoding)
		{
			ksqaf reader = new ksqaf(data, offset, count, encoding);
			byte type = reader.ksweb();
			if (type != 1)
			{
				throw new SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
			}
			this.reasonCode = reader.mrbgo();
			this.description = reader.wtgev();
			this.language = reader.wtgev();
		}

		private uint reasonCode;
		private string description;
		private string language;
	}
}
