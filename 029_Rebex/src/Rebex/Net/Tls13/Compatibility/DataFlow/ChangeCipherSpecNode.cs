/*
 * Lets a TLS 1.3 receive data flow consume a complete ChangeCipherSpec record. CanAccept selects
 * such records, and the delegate built by InitProcessNextRecord logs that one arrived and returns
 * the pending receive request again, so the record produces no application data.
 */
using System;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
namespace Rebex.Net.Tls13.Compatibility.DataFlow
{
	internal static class ChangeCipherSpecNode
	{
		
		public static Func<DeserializeRecordResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<ReceiveDataRequest>>> InitProcessNextRecord(ILog log)
		{
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			// The deserialized record and the unit state are ignored. The result carries the
			// request taken from the context, cast with 'as', which yields null for any other
			// request type.
			return delegate(DeserializeRecordResult _, Unit __, IDataFlowContext context)
			{
				log.Write(LogLevel.Info, "TLS", "CipherSpec:ChangeCipherSpec was received.");
				return TransformFuncResultPair.MakeResult(Unit.Default, (context.Request as ReceiveDataRequest).ToTls13Result());
			};
		}

		
		public static bool CanAccept(Tls13Result<DeserializeRecordResult> tls13Result, IDataFlowContext context)
		{
			// A failed result or a partial record is rejected before the content type is looked
			// at.
			return tls13Result.HasValue && tls13Result.Value.Type == DeserializeResultType.FullRecord && tls13Result.Value.ContentType == ContentType.ChangeCipherSpec;
		}
	}
}
