/*
 * Checks byte streams for valid UTF-8 chunk by chunk, so a message split over several frames can
 * be validated incrementally. Callers feed each chunk to Process, then call Complete at message
 * end to catch a character cut off midway; both return false on invalid input. Create returns the
 * implementation built on the framework UTF-8 decoder; the table-driven state machine offers the
 * same contract.
 */
using System.Diagnostics;
using System.Text;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace xaaom
{
	internal abstract class Utf8Validator
	{
		public abstract bool Process(pwmph<byte> p0);

		public abstract bool Complete();

		public abstract void Reset();

		internal static Utf8Validator Create()
		{
			return new DecoderUtf8Validator();
		}
	}
	internal class DecoderUtf8Validator : Utf8Validator
	{
		public DecoderUtf8Validator()
		{
			this.decoder = Rebex.EncodingTools.UTF8.GetDecoder();
			// Exception fallback makes invalid bytes throw instead of becoming U+FFFD, which is
			// how Decode detects them.
			this.decoder.Fallback = System.Text.DecoderFallback.ExceptionFallback;
		}

		public override bool Process(pwmph<byte> p0)
		{
			return this.Decode(p0, false);
		}

		public override bool Complete()
		{
			// An empty final call with flush true makes the decoder throw if bytes of an
			// unfinished character are still held; the reset then readies it for the next message.
			bool result = this.Decode((pwmph<byte>)new byte[0], true);
			this.decoder.Reset();
			return result;
		}

		public override void Reset()
		{
			this.decoder.Reset();
		}

		private bool Decode(pwmph<byte> p0, bool p1)
		{
			// Output is discarded; one char per input byte plus one is enough because UTF-8 never
			// yields more UTF-16 units than bytes, and a code point completed from bytes held over
			// from an earlier chunk adds at most one extra unit.
			char[] array = new char[p0.hfiem + 1];
			bool result;
			try
			{
				this.decoder.GetChars(p0.cmhcv, p0.ypqnz, p0.hfiem, array, 0, p1);
				result = true;
			}
			catch (DecoderFallbackException)
			{
				result = false;
			}
			return result;
		}

		private readonly System.Text.Decoder decoder;
	}

	internal class StateMachineUtf8Validator : Utf8Validator
	{
		public override bool Process(pwmph<byte> p0)
		{
			// The guard stops at Reject, which has no row in the table, and keeps Reject sticky
			// across later calls until Complete or Reset.
			for (int i = 0; this.state != StateMachineUtf8Validator.Utf8State.Reject && i < p0.hfiem; i++)
			{
				byte b = p0[i];
				int num = (int)this.state;
				int num2 = StateMachineUtf8Validator.transitions[num].GetLength(0);
				int num3;
				for (num3 = 0; num3 < num2; num3++)
				{
					// Each row is an inclusive byte range plus the state it leads to; for example
					// E2 82 AC goes from Accept to TwoContinuationsLeft to OneContinuationLeft and
					// back to Accept.
					if (b >= StateMachineUtf8Validator.transitions[num][num3, 0] && b <= StateMachineUtf8Validator.transitions[num][num3, 1])
					{
						break;
					}
				}
				// A byte matching no range, such as C0 or F5 from Accept, rejects.
				this.state = (num3 >= num2) ? StateMachineUtf8Validator.Utf8State.Reject : ((StateMachineUtf8Validator.Utf8State)StateMachineUtf8Validator.transitions[num][num3, 2]);
			}
			return this.state != StateMachineUtf8Validator.Utf8State.Reject;
		}

		public override bool Complete()
		{
			// Only Accept means no character is left half-read; the state is reset either way.
			bool result = this.state == StateMachineUtf8Validator.Utf8State.Accept;
			this.state = StateMachineUtf8Validator.Utf8State.Accept;
			return result;
		}

		public override void Reset()
		{
			this.state = StateMachineUtf8Validator.Utf8State.Accept;
		}

		private StateMachineUtf8Validator.Utf8State state;

		private static readonly byte[][,] transitions = new byte[][,]
		{
			new byte[,]
			{
				{
					0,
					127,
					0
				},
				{
					194,
					223,
					5
				},
				{
					224,
					224,
					1
				},
				{
					225,
					236,
					6
				},
				{
					237,
					237,
					2
				},
				{
					238,
					239,
					6
				},
				{
					240,
					240,
					3
				},
				{
					241,
					243,
					7
				},
				{
					244,
					244,
					4
				}
			},
			new byte[,]
			{
				{
					160,
					191,
					5
				}
			},
			new byte[,]
			{
				{
					128,
					159,
					5
				}
			},
			new byte[,]
			{
				{
					144,
					191,
					6
				}
			},
			new byte[,]
			{
				{
					128,
					143,
					6
				}
			},
			new byte[,]
			{
				{
					128,
					191,
					0
				}
			},
			new byte[,]
			{
				{
					128,
					191,
					5
				}
			},
			new byte[,]
			{
				{
					128,
					191,
					6
				}
			}
		};

		private enum Utf8State
		{
			Accept,
			ExpectA0ToBF,
			Expect80To9F,
			Expect90ToBF,
			Expect80To8F,
			OneContinuationLeft,
			TwoContinuationsLeft,
			ThreeContinuationsLeft,
			Reject
		}
	}
}
