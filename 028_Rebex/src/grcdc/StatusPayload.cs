/*
 * Status response payload holding a code, an even-length array of texts and optional data; only
 * the code is read back from a reader.
 */
using System;

namespace grcdc
{
	/// <summary>
	/// Status payload with a code, text pairs and optional data.
	/// </summary>
	internal class StatusPayload : ResponsePayload
	{
		private readonly int code;

		private readonly string[] texts;

		private readonly byte[] data;

		public int Code
		{
			get
			{
				return code;
			}
		}

		public override void Write(zrlhz writer)
		{
			writer.wgjcr(code);
			string[] items = texts;
			for (int i = 0; i < items.Length; i++)
			{
				string text = items[i];
				if (text == null)
				{
					writer.ftdnt("");
				}
				else
				{
					writer.ftdnt(text);
				}
			}
			// Data is appended after a fixed label only for code 5.
			if (code == 5 && data != null)
			{
				writer.ftdnt(cf.cu(30468));
				writer.klxck(data);
			}
		}

		public StatusPayload(int code, string[] texts, byte[] data)
			: base(jsahf.pgrre)
		{
			this.code = code;
			// An odd count throws ArgumentException: three texts fail, four pass.
			if (texts.Length % 2 != 0)
			{
				throw new ArgumentException(cf.cu(30474), cf.cu(30503));
			}
			this.texts = texts;
			this.data = data;
		}

		public StatusPayload(zrlhz reader)
			: base(jsahf.pgrre)
		{
			code = reader.zpqvq();
		}
	}
}
