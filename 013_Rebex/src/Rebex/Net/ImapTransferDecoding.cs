// Written from its caller (013's Imap.DownloadMessagePart: a message part's body is written through the decoder of
// its Content-Transfer-Encoding): the body is gathered and, when the stream is closed, decoded with the MIME
// model's own codecs (023's MimeCoding) into the caller's stream.
namespace Rebex.Net
{
	using System.IO;
	using Rebex.Mime;
	using Rebex.Mime.Headers;

	internal static class ImapTransferDecoding
	{
		public static Stream CreateDecodingStream(this ContentTransferEncoding encoding, Stream output)
		{
			return new DecodingStream(encoding.Encoding, output);
		}

		private sealed class DecodingStream : MemoryStream
		{
			private readonly TransferEncoding encoding;
			private Stream output;

			public DecodingStream(TransferEncoding encoding, Stream output)
			{
				this.encoding = encoding;
				this.output = output;
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing && output != null)
				{
					byte[] data = ToArray();
					if (encoding == TransferEncoding.Base64)
						data = MimeCoding.DecodeBase64(data);
					else if (encoding == TransferEncoding.QuotedPrintable)
						data = MimeCoding.DecodeQuotedPrintable(data);
					output.Write(data, 0, data.Length);
					output.Flush();
					output = null;
				}
				base.Dispose(disposing);
			}
		}
	}
}
