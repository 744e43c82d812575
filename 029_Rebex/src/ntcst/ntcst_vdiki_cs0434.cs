/*
 * Static buffer access: vdiki exposes one shared kphrv per byte-handler struct type. kphrv keeps
 * no state; it gets and hands back byte arrays by calling yylxm and vsdec on a default instance of
 * its struct type argument. tlbrc returns its buffers through vdiki.ltgze.
 */
namespace ntcst
{
	internal static class wbufm
	{
		public static bool bjmeq = true;
		public static bool rahlp = true;
	}

	internal sealed class vdiki
	{
		public static kphrv<bdgqr<byte>> ltgze
		{
			get
			{
				return rahed;
			}
		}

		public static kphrv<vgtgi<byte>> xddre
		{
			get
			{
				return pshjg;
			}
		}


		private static readonly kphrv<bdgqr<byte>> rahed = new kphrv<bdgqr<byte>>();
		private static readonly kphrv<vgtgi<byte>> pshjg = new kphrv<vgtgi<byte>>();

		public static bool rdzyk
		{
			get
			{
				return false;
			}
		}
	}


	internal sealed class kphrv<T0> where T0 : struct, ewhwu<byte>
	{
		public byte[] jrejh(int size)
		{
			T0 handler;
			handler = default(T0);
			return handler.yylxm(size);
		}

		public void zcgtx(byte[] buffer)
		{
			T0 handler;
			handler = default(T0);
			handler.vsdec(buffer);
		}
	}

}
