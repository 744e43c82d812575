/*
 * dhhbk pairs a non-empty extension type with its data; both are set only in the constructor, and
 * jfxul is a shared instance typed 'query'.
 */
using System;

namespace tvxml
{
	internal class dhhbk
	{
		public const byte durys = 27;

		private string extension_type_;
		private mepqk<byte> data_;

		public string siqdl
		{
			get { return extension_type_; }
			private set { extension_type_ = value; }
		}
		public mepqk<byte> wuqzo
		{
			get { return data_; }
			private set { data_ = value; }
		}

		public static readonly dhhbk jfxul = new dhhbk(gkeoa.kjbzz, mepqk<byte>.vgorb);

		public dhhbk(string extensionType, mepqk<byte> data)
		{
			if (string.IsNullOrEmpty(extensionType))
				throw new ArgumentException(nameof(extensionType));

			siqdl = extensionType;
			wuqzo = data;
		}
	}
}
