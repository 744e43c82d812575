/*
 * Holds two node settings, each created once in a static readonly field. They differ only in
 * collection type: Default inlines continuations, while PostContinuationSettings does not. Both
 * use fast completion and enable diagnostics.
 */
using Rebex.Net.DataFlow;

namespace Rebex.Net.Tls13.DataFlow
{
  internal class TlsDataflowNodeSettings
  {
    public static DataFlowNodeSettings Default
    {
      get { return _default; }
    }

    public static DataFlowNodeSettings PostContinuationSettings
    {
      get { return _postContinuationSettings; }
    }

    private static readonly DataFlowNodeSettings _default = new DataFlowNodeSettings(
      nodeCollectionType: DataFlowNodeCollectionType.SingleConsumerManyProducersCollectionWithContinuationInlining,
      completionStrategy: DataFlowNodeCompletionStrategy.Fast
      ,enableDiagnostics: true
    );

    private static readonly DataFlowNodeSettings _postContinuationSettings = new DataFlowNodeSettings(
      nodeCollectionType: DataFlowNodeCollectionType.SingleConsumerManyProducersCollection,
      completionStrategy: DataFlowNodeCompletionStrategy.Fast
       ,enableDiagnostics: true
     );

    /// <summary>
    /// The private constructor prevents instances, so only the static properties are used.
    /// </summary>
    private TlsDataflowNodeSettings()
    {
    }
  }
}
