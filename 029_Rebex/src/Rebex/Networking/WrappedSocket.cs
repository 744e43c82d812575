/*
 * Builds pipeline step functions that pass records to an AlertHandler and, once the handler
 * reports an alert, replace the packet with the handler's response. CreateRecordStep checks the
 * single record in a packet. CreateBatchStep checks each unhandled record of a batch in order and
 * stops at the first one that yields an alert. While the handler is closed, no record reaches it
 * and packets pass through unchanged.
 */
using System;

#nullable disable
namespace Rebex.Networking
{
  internal static class WrappedSocket
  {
    public static Func<Packet<Record>, StepState, StepContext, StepResult<StepState, Packet<Record>>> CreateRecordStep(
      AlertHandler handler)
    {
      if (handler == null)
        throw new ArgumentNullException(nameof (handler));
      return (Func<Packet<Record>, StepState, StepContext, StepResult<StepState, Packet<Record>>>) ((packet, state, context) =>
      {
        // Without an alert, the incoming packet continues unchanged.
        if (!WrappedSocket.ProcessAlert(packet.Payload, handler))
          return StepResult.Create<Packet<Record>, StepState>(StepState.Continue, packet);
        return WrappedSocket.CreateAlertResult<Record>(handler, context);
      });
    }

    public static Func<Packet<RecordBatch>, StepState, StepContext, StepResult<StepState, Packet<RecordBatch>>> CreateBatchStep(
      AlertHandler handler)
    {
      if (handler == null)
        throw new ArgumentNullException(nameof (handler));
      return (Func<Packet<RecordBatch>, StepState, StepContext, StepResult<StepState, Packet<RecordBatch>>>) ((packet, state, context) =>
      {
        foreach (RecordItem item in packet.Payload.Items)
        {
          Record record = item.Record;
          // Records already marked as handled are skipped and never reach the handler.
          if (record.IsHandled)
            continue;
          // Records after the first alert in the batch are not processed, and the whole batch is
          // replaced by the response.
          if (WrappedSocket.ProcessAlert(record, handler))
            return WrappedSocket.CreateAlertResult<RecordBatch>(handler, context);
        }
        return StepResult.Create<Packet<RecordBatch>, StepState>(StepState.Continue, packet);
      });
    }

    /// <summary>
    ///   Passes the record to the handler unless the handler is closed
    ///   and returns the handler's resulting alert state.
    /// </summary>
    private static bool ProcessAlert(Record record, AlertHandler handler)
    {
      if (handler.IsClosed)
        return false;
      handler.Process(record);
      return handler.HasAlert;
    }

    private static StepResult<StepState, Packet<TR>> CreateAlertResult<TR>(
      AlertHandler handler,
      StepContext context)
    {
      // The context state is passed as a ConnectionState, or as null when it is some other type.
      // The step still continues, now carrying the response packet.
      ConnectionState connectionState = context.State as ConnectionState;
      Packet<TR> packet = PacketFactory.Create<TR>(handler.CreateResponse(connectionState));
      return StepResult.Create<Packet<TR>, StepState>(StepState.Continue, packet);
    }
  }
}
