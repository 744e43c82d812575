#pragma warning disable 1591
namespace cyveno {
	internal static class TlsKeyExchangeConstants {
		/// <summary>
		/// The cast accepts any int, so 8 need not be a named member of the public enum, and
		/// comparisons use the raw value.
		/// </summary>
		public const Rebex.Net.TlsKeyExchangeAlgorithm InternalKeyExchange = (Rebex.Net.TlsKeyExchangeAlgorithm)8;
	}
	/// <summary>
	/// Byte-backed with sparse values, so a byte cast to this type may match no named member.
	/// </summary>
	internal enum MessageStage : byte {
		None = 0,
		Stage10 = 10,
		Stage20 = 20,
		Stage22 = 22,
		Stage40 = 40,
		Stage42 = 42,
		Stage43 = 43,
		Stage44 = 44,
		Stage45 = 45,
		Stage46 = 46,
		Stage47 = 47,
		Stage48 = 48,
		Stage49 = 49,
		Stage50 = 50,
		Stage51 = 51,
		Stage70 = 70,
		Stage71 = 71,
		Stage80 = 80,
		Stage86 = 86,
		Stage90 = 90,
		Stage109 = 109,
		Stage110 = 110,
		Stage112 = 112,
		Stage113 = 113,
		Stage115 = 115,
		Stage116 = 116,
		Stage120 = 120,
	}
	/// <summary>
	/// Invalid (-1) is the sentinel; the valid sections run 0 to 15, sixteen in all.
	/// </summary>
	internal enum SectionIndex {
		Invalid = -1,
		Section0 = 0,
		Section1 = 1,
		Section2 = 2,
		Section3 = 3,
		Section4 = 4,
		Section5 = 5,
		Section6 = 6,
		Section7 = 7,
		Section8 = 8,
		Section9 = 9,
		Section10 = 10,
		Section11 = 11,
		Section12 = 12,
		Section13 = 13,
		Section14 = 14,
		Section15 = 15,
	}
	internal enum RecordOption : byte {
		None = 0,
		First = 1,
		Second = 2,
	}
	internal enum CipherKind : int {
		Mac = 0,
		Aead = 1,
		Cbc = 2,
		Stream = 3,
		Unspecified = 4,
	}
	[global::System.Flags]
	internal enum FeatureFlags : long {
		None = 0L,
		Flag1 = 1L,
		Flag2 = 2L,
		Flag4 = 4L,
		Flag8 = 8L,
		Flag16 = 16L,
		Flag32 = 32L,
		Flag64 = 64L,
		Flag128 = 128L,
		Flag256 = 256L,
		/// <summary>
		/// 4503599627370495 is 2^52 - 1, so All sets the low 52 bits, far past Flag256 (bit 8), and
		/// covers every named flag.
		/// </summary>
		All = 4503599627370495L,
	}
	internal interface IProtocolRecord : cyveno.jyqvq {
		cyveno.vnprj Kind { get; }
		cyveno.pziyv Version { get; }
		cyveno.yefhh Source { get; }
		bool IsFinal { get; }
		cyveno.vscng<byte> Payload { get; }
	}
	internal interface IProtocolChannel : cyveno.lamry, cyveno.iamlr, cyveno.gymvh, cyveno.ssmfy, cyveno.imlpx, global::System.IDisposable, cyveno.bdvos {
		global::System.Threading.Tasks.Task HandleRecordAsync(IProtocolRecord p0);
		global::System.Threading.Tasks.Task HandleNotificationAsync(qaued p0);
		global::System.Threading.Tasks.Task HandleEventAsync(jinrh p0);
		global::System.Threading.Tasks.Task<int> TransferAsync(yijan p0, nykrg<imddk> p1, nykrg<imddk> p2);
		/// <summary>
		/// Same as the overload above but with one extra bool argument.
		/// </summary>
		global::System.Threading.Tasks.Task<int> TransferAsync(yijan p0, nykrg<imddk> p1, nykrg<imddk> p2, bool p3);
		global::System.Threading.Tasks.Task<euouk> GetStateAsync();
		rxxmi<qnusu<jyqvq>> Inputs { get; }
		global::System.Threading.Tasks.Task CompleteAsync(nykrg<imddk> p0);
	}
}
#pragma warning restore 1591
