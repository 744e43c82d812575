/*
 * Declares an abstract command base that adds a response accessor to CommandBase.
 */
using System.Security.Cryptography.X509Certificates;

#nullable enable

namespace MailInternals
{
	abstract class ResponseCommandBase : CommandBase
	{
		public abstract CommandResponse GetResponse();

		/// <summary>
		/// Forwards the retry limit and delay unchanged to the base constructor.
		/// </summary>
		public ResponseCommandBase(RetryLimit excesiveCommandRetryCount, CommandDelay multipleCommandDelay) : base(excesiveCommandRetryCount, multipleCommandDelay)
		{
		}
	}
}
