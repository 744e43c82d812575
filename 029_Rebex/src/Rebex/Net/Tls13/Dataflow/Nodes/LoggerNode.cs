/*
 * Returns a callback that writes the transformed object at Verbose level under the TLS category,
 * tagged with the connection and request ids. It then writes the context's data-flow history when
 * the context has one.
 */
using System;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
  internal static class LoggerNode
  {
    public static Action<object, IDataFlowContext> CreateLogInputDataFunc(ILog log)
    {
      if (log == null)
        throw new ArgumentNullException("log");

      return (transformedObj, context) =>
      {
        // Returns early when the log level is Off, so nothing is written for that call.
        if (log.Level == LogLevel.Off)
          return;

        log.Write(
            LogLevel.Verbose
            , "TLS"
            , () => StringUtil.Format("Connection Id: {0}; Request Id: {1}; Transformed Object: {2}.",
                                      context.ConnectionId, context.Request.Id,
                                      transformedObj.NullAwareToString()));
        
        if (context.HasHistory)
        {
          log.Write(
              LogLevel.Verbose,
              "TLS",
              () => StringUtil.Format("Data flow history:\n{0}", context.DumpDataFlowHistory()));
        }
      };
    }
  }
}
