/*
 * Builds the per-record validation step for incoming TLS records. Once stepState.dksoy is set,
 * each later message passes through untouched. Otherwise the message held in stepState.cdkbs goes
 * through three rules chained by avqik.wvduv: an application-data rule, then a ChangeCipherSpec
 * rule, then an interleaving rule that compares it with the new input message. Each rule that
 * fails returns a begnh error carrying one of the public message constants. The first two rules
 * read the handshake task through the supplied factory. IsCompletedOrFailed tells the caller when
 * to stop stepping.
 */
using System;
using System.Threading.Tasks;

namespace aymjo
{
	internal static class RecordValidatorNode
	{
		public static Func<gtekp<yibxx>, yibxx, nqngb, gwahg<yibxx, gtekp<yibxx>>> 
			CreateRecordValidator(Func<Task> handshakeTaskFunc)
		{
			if (handshakeTaskFunc == null)
			{
				throw new ArgumentNullException(nameof(handshakeTaskFunc));
			}

			return (stepState, inputMessage, stepContext) =>
			{
				if (stepState.dksoy)
				{
					return puany.ygemv<gtekp<yibxx>, yibxx>(inputMessage, stepState);
				}

				// stepState.cdkbs is the message under test. inputMessage is passed only as the
				// second argument of the interleaving rule, where it stands for a handshake still
				// being processed.
				var result =
				   avqik.wvduv<yibxx, yibxx, yibxx>(
						avqik.wvduv<yibxx, Func<Task>, yibxx>(
							ApplicationDataCheck(
								stepState.cdkbs, handshakeTaskFunc), ChangeCipherSpecCheck, handshakeTaskFunc), InterleavingCheck, inputMessage);
				return puany.ygemv<gtekp<yibxx>, yibxx>(stepState.cdkbs, result);
			};
		}

		private static readonly Func<yibxx, Func<Task>, gtekp<yibxx>> ApplicationDataCheck = CheckApplicationDataAllowed;

		/// <summary>
		/// Application data (trrpt.nzser) passes only when the handshake task has completed and
		/// zsvfh.Value is true. Any other record type passes unchanged.
		/// </summary>
		private static gtekp<yibxx> CheckApplicationDataAllowed(yibxx inputMessage, Func<Task> handshakeTaskFunc)
		{
			// The factory is invoked anew on every check, so each rule sees the current handshake
			// task rather than one captured when the validator was built.
			var handshakeTask = handshakeTaskFunc();
			if (inputMessage.nzwgl == trrpt.nzser)
			{
				if (handshakeTask.IsCompleted == false || inputMessage.zsvfh.Value == false)
				{
					return begnh.pgoeu("RecordValidatorNode/propagationOfTheAppDataAllowed  - " + ApplicationDataNotAllowedMessage);
				}
			}

			return inputMessage;
		}

		private static readonly Func<yibxx, Func<Task>, gtekp<yibxx>> ChangeCipherSpecCheck = CheckChangeCipherSpecAllowed;

		/// <summary>
		/// ChangeCipherSpec (trrpt.dtnlr) is rejected once zsvfh.Value is true or the handshake
		/// task has completed. This is the mirror image of the application-data rule.
		/// </summary>
		private static gtekp<yibxx> CheckChangeCipherSpecAllowed(yibxx inputMessage, Func<Task> handshakeTaskFunc)
		{
			var handshakeTask = handshakeTaskFunc();
			if (inputMessage.nzwgl == trrpt.dtnlr)
			{
				if (inputMessage.zsvfh.Value || handshakeTask.IsCompleted)
				{
					return begnh.pgoeu("RecordValidatorNode/changeCipherSpecDataAllowed - " + ChangeCipherSpecNotAllowedMessage);
				}
			}

			return
				inputMessage;
		}

		private static readonly Func<yibxx, yibxx, gtekp<yibxx>> InterleavingCheck = CheckHandshakeNotInterleaved;

		/// <summary>
		/// While a handshake is still in progress (a non-null second argument with vmfvw set), only
		/// handshake records (trrpt.uodsb) are accepted. Without one in progress, every record type
		/// passes.
		/// </summary>
		private static gtekp<yibxx> CheckHandshakeNotInterleaved(yibxx currentMessage, yibxx inputHandshakeProcessing)
		{
			if (inputHandshakeProcessing != null && inputHandshakeProcessing.vmfvw)
			{
				if (currentMessage.nzwgl != trrpt.uodsb)
				{
					return begnh.pgoeu("RecordValidatorNode/isNotHandshakeRecordInterleavedWithOtherProtocolRecord - " + InterleavedHandshakeMessage);
				}
			}

			return currentMessage;
		}

		/// <summary>
		/// Any error ends the stepping. An output ends it only when its otclj is ssdvo.zruzd.
		/// </summary>
		public static bool IsCompletedOrFailed(gtekp<yibxx> stepState, nqngb stepContext)
		{
			return
				stepState.aqraw(IsError, IsFinalOutput);
		}

		private static bool IsError(begnh error) => true;

		private static bool IsFinalOutput(yibxx producedOutput) => producedOutput.otclj == ssdvo.zruzd;


		public const string ChangeCipherSpecNotAllowedMessage = "ChangeCipherSpec record is not allowed.";
		public const string InterleavedHandshakeMessage = "Handshake messages must not be interleaved with other record types.";
		public const string ApplicationDataNotAllowedMessage = "Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.";
	}
}
