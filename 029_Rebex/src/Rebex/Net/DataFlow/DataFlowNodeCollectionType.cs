/*
 * Enumerates the collection kinds available for data-flow nodes; Default is the zero value.
 */
namespace Rebex.Net.DataFlow
{
    internal enum DataFlowNodeCollectionType
    {
        Default = 0,
        SimpleAsyncProducerConsumerCollection = 1,
        SingleConsumerManyProducersCollection = 2,
        SingleConsumerManyProducersCollectionWithContinuationInlining = 3
    }
}
