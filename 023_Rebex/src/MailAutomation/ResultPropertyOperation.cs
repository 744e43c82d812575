/*
 * Lets an operation supply its result through an abstract read-only property, which GetResult
 * returns unchanged.
 */
using System.Buffers;
using System.Runtime.Versioning;
using Rebex;
using Rebex.Mail; 

namespace MailAutomation
{
	abstract class ResultPropertyOperation : AutomationOperation<OperationArgument, OperationResult>
	{
		public override OperationResult GetResult()
		{
			return this.Result;
		}
		
		/// <summary>
		/// Read on every GetResult call, since nothing here caches it.
		/// </summary>
		public abstract OperationResult Result
		{
			get;
		}
		
		public ResultPropertyOperation(AutomationContext owner, OperationArgument arg)
			: base(owner, arg)
		{
		}
	}
}
