/*
 * Immutable set of three node options (collection type, completion strategy, and whether input may
 * be accepted synchronously on all output nodes). Values are fixed at construction because every
 * setter is private. The shared Default instance differs from the parameterless constructor, which
 * picks ProducerConsumerCollectionType.None.
 */
using Rebex.Networking.DataflowNodes;

namespace Rebex.Networking.DataflowNodes.Internal
{
	internal class DataflowNodeSettings
	{
		/// <summary>
		/// Shared instance returned by Default; it can be shared because no code outside this class
		/// can change its properties.
		/// </summary>
		private static readonly DataflowNodeSettings defaultSettings = new DataflowNodeSettings(ProducerConsumerCollectionType.ConcurrentQueue, CompletionStrategy.MarkCompletionOnLastOutputNodes, false);

		// constructors
		public DataflowNodeSettings()
		{
			CompletionStrategy = CompletionStrategy.MarkCompletionOnLastOutputNodes;
			// Unlike Default, which uses ConcurrentQueue, a settings object built this way asks
			// for no producer/consumer collection.
			ProducerConsumerCollectionType = ProducerConsumerCollectionType.None;
			SyncAcceptInputOnAllOutputNodesAllowed = false;
		}

		public DataflowNodeSettings(ProducerConsumerCollectionType producerConsumerCollectionType, CompletionStrategy completionStrategy, bool syncAcceptInputOnAllOutputNodesAllowed)
		{
			ProducerConsumerCollectionType = producerConsumerCollectionType;
			CompletionStrategy = completionStrategy;
			SyncAcceptInputOnAllOutputNodesAllowed = syncAcceptInputOnAllOutputNodesAllowed;
		}

		// properties
		public ProducerConsumerCollectionType ProducerConsumerCollectionType { get; private set; }

		public CompletionStrategy CompletionStrategy { get; private set; }

		public bool SyncAcceptInputOnAllOutputNodesAllowed { get; private set; }

		public static DataflowNodeSettings Default
		{
			get { return defaultSettings; }
		}
	}
}
