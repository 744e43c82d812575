/*
 * Holds per-node settings: the producer/consumer collection type, the completion strategy and
 * whether synchronous input acceptance on all output nodes is allowed. A shared DefaultSettings
 * instance serves the factories.
 */
using System.Diagnostics.Contracts;

namespace Rebex.Net.DataFlow
{
    internal class DataFlowNodeSettings
    {
        public DataFlowNodeSettings()
        {
            // The parameterless constructor uses a different collection type member than
            // DefaultSettings (which uses Default), so the two need not be equivalent.
            CompletionStrategy = DataFlowNodeCompletionStrategy.Slow;
            ProducerConsumerCollectionType =
                DataFlowNodeCollectionType.SingleConsumerManyProducersCollectionWithContinuationInlining;

            SyncAcceptInputOnAllOutputNodesAllowed = false;
        }

        public DataFlowNodeSettings(DataFlowNodeCollectionType producerConsumerCollectionType,
                                    DataFlowNodeCompletionStrategy completionStrategy,
                                    bool syncAcceptInputOnAllOutputNodesAllowed)
        {
            ProducerConsumerCollectionType
                = producerConsumerCollectionType;
            CompletionStrategy = completionStrategy;
            SyncAcceptInputOnAllOutputNodesAllowed = syncAcceptInputOnAllOutputNodesAllowed;
        }

        /// <summary>
        /// The setters are private, so the values are fixed once an instance is built, and one
        /// instance can be shared by many nodes.
        /// </summary>
        public DataFlowNodeCollectionType ProducerConsumerCollectionType { get; private set; }
        public DataFlowNodeCompletionStrategy CompletionStrategy { get; private set; }
        public bool SyncAcceptInputOnAllOutputNodesAllowed { get; private set; }

        /// <summary>
        /// Created once when the type is initialized and returned by every DefaultSettings call.
        /// </summary>
        private static readonly DataFlowNodeSettings _defaultSettings = new DataFlowNodeSettings(
            DataFlowNodeCollectionType.Default,
            DataFlowNodeCompletionStrategy.Slow, false);

        public static DataFlowNodeSettings DefaultSettings
        {
            get
            {
                // Declares through Code Contracts that callers never get null.
                Contract.Ensures(Contract.Result<DataFlowNodeSettings>() != null);
                return _defaultSettings;
            }
        }
    }
}
