/*
 * Validates a stream of UTF-8 bytes without producing characters, using a table-driven state
 * machine. The state persists across Decode calls, so a multi-byte sequence may be split between
 * buffers. Create returns the only implementation. Callers feed chunks through Decode and then
 * call CheckCompleted to learn whether a sequence was left unfinished. Once a byte is rejected,
 * the state stays in error until CheckCompleted or Reset puts it back to the initial state.
 */
namespace Rebex.Net
{
	/// <summary>
	/// A UTF-8 decoder that fails on malformed octet sequences.
	/// </summary>
	/// <remarks>
	/// Protects the system against malformed UTF-8 data attacks. The decoder detects
	/// as malformed sequences all sequences that are not valid UTF-8. This, for example,
	/// includes overlong sequences (such as '0xE0 0x80 0x80').
	/// </remarks>
	internal abstract class Utf8SecureDecoder
	{
		/// <summary>
		/// Decodes the buffer and checks it for malformed UTF-8 sequences.
		/// </summary>
		/// <param name="buffer">UTF-8 bytes buffer to decode.</param>
		/// <returns><c>true</c>, if no malformed sequence was found; <c>false</c> otherwise.</returns>
		public abstract bool Decode(ArraySlice<byte> buffer);

		/// <summary>
		/// Checks whether the last sequence was fully decoded and resets the decoder state.
		/// </summary>
		/// <returns><c>true</c>, if the last sequence was fully decoded; <c>false</c> otherwise.</returns>
		/// <remarks>
		/// If this function returns <c>false</c>, the last sequence of characters was not fully decoded,
		/// because its remaining bytes were not in the buffer passed to <see cref="Decode"/> last time.
		/// The remaining bytes may or may not be sent in a next buffer; that is up to the caller to confirm or throw.
		/// </remarks>
		public abstract bool CheckCompleted();

		/// <summary>
		/// Resets the decoder state.
		/// </summary>
		public abstract void Reset();

		/// <summary>
		/// Creates a new instance of <see cref="Utf8SecureDecoder"/>.
		/// </summary>
		/// <returns>A new instance of <see cref="Utf8SecureDecoder"/> to use.</returns>
		internal static Utf8SecureDecoder Create()
		{
			return new Impl();
		}

		/// <summary>
		/// The transition table is indexed by the numeric value of SmState, so its eight rows must
		/// stay in the same order as the enum members before Error. Error has no row, because
		/// Decode stops before it would look one up.
		/// </summary>
		private class Impl: Utf8SecureDecoder
		{
			// each array is formed as: { min, max, newState } tuples
			private static readonly byte[][,] __Utf8ByteStateTransitionTable = new byte[8][,]
			{
				new byte[,]{{  0, 0x7f, (byte)SmState.Initial     },  //          0x00 -    0x7F
							{  0xc2, 0xdf, (byte)SmState.ByteIndep2},  //          0x80 -    0xBF
							{  0xe0, 0xe0, (byte)SmState.Byte3_E0  },  //          0xA0 -    0xBF
							{  0xe1, 0xec, (byte)SmState.ByteIndep3},  //          0x80 -    0xBF
							{  0xed, 0xed, (byte)SmState.Byte3_ED  },  //          0x80 -    0x9F
							{  0xee, 0xef, (byte)SmState.ByteIndep3},  //          0x80 -    0xBF
							{  0xf0, 0xf0, (byte)SmState.Byte4_F0  },  //          0x90 -    0xBF
							{  0xf1, 0xf3, (byte)SmState.ByteIndep4},  //          0x80 -    0xBF
							{  0xf4, 0xf4, (byte)SmState.Byte4_F4  }}, //          0x80 -    0x8F
				new byte[,]{{  0xa0, 0xbf, (byte)SmState.ByteIndep2}},
				new byte[,]{{ 0x80, 0x9f, (byte)SmState.ByteIndep2}},
				new byte[,]{{ 0x90, 0xbf, (byte)SmState.ByteIndep3}},
				new byte[,]{{ 0x80, 0x8f, (byte)SmState.ByteIndep3}},
				new byte[,]{{ 0x80, 0xbf, (byte)SmState.Initial}},
				new byte[,]{{ 0x80, 0xbf, (byte)SmState.ByteIndep2}},
				new byte[,]{{ 0x80, 0xbf, (byte)SmState.ByteIndep3}}  //          0x80 -    0xBF
			};

			public override bool Decode(ArraySlice<byte> buffer)
			{
				// The loop stops at the first rejected byte and does no work if an earlier call
				// already ended in error. An empty buffer therefore just reports the current
				// state.
				for (int i = 0; m_state != SmState.Error && i < buffer.Count; i++)
				{
					byte b = buffer[i];

					byte[,] transitions = __Utf8ByteStateTransitionTable[(int)m_state];

					// Each row holds the byte ranges accepted in the current state. A byte that
					// matches none leaves transition equal to the row count, which selects Error.
					// Example: 0xE2 0x82 0xAC moves Initial to ByteIndep3 (0xE1–0xEC), then to
					// ByteIndep2 (0x80–0xBF), then back to Initial.
					int transitionCount = transitions.GetLength(0);
					int transition = 0;
					for (; transition < transitionCount; transition++)
					{
						if (b >= transitions[transition, 0] &&
							b <= transitions[transition, 1])
							break;
					}
					m_state = transition >= transitionCount ? SmState.Error : (SmState)transitions[transition, 2];
				}

				return m_state != SmState.Error;
			}

			public override bool CheckCompleted()
			{
				// The result is false both for an unfinished sequence and for a rejected one,
				// since either leaves the state away from Initial. The state is cleared in both
				// cases.
				bool result = m_state == SmState.Initial;
				m_state = SmState.Initial;
				return result;
			}

			public override void Reset()
			{
				m_state = SmState.Initial;
			}

			private enum SmState { Initial = 0, Byte3_E0, Byte3_ED, Byte4_F0, Byte4_F4, ByteIndep2, ByteIndep3, ByteIndep4, Error};
			private SmState m_state;
		}
	}
}
