/*
 * Holds three node options, all set only by the constructors: the edacy collection type, the ijyei
 * completion strategy, and whether synchronous input acceptance on all output nodes is allowed.
 */
namespace mytju;

internal class DataFlowNodeSettings
{
    /// <summary>
    /// Uses edacy.jlcrr, whereas Default uses edacy.rulkn, so new DataFlowNodeSettings() is not
    /// equivalent to Default.
    /// </summary>
    public DataFlowNodeSettings()
    {
        CompletionStrategy = ijyei.inhlv;
        ProducerConsumerCollectionType = edacy.jlcrr;
        SyncAcceptInputOnAllOutputNodesAllowed = false;
    }

    public DataFlowNodeSettings(edacy producerConsumerCollectionType, ijyei completionStrategy, bool syncAcceptInputOnAllOutputNodesAllowed)
    {
        ProducerConsumerCollectionType = producerConsumerCollectionType;
        CompletionStrategy = completionStrategy;
        SyncAcceptInputOnAllOutputNodesAllowed = syncAcceptInputOnAllOutputNodesAllowed;
    }

    private edacy producerConsumerCollectionType;

    public edacy ProducerConsumerCollectionType
    {
        get => producerConsumerCollectionType;
        private set => producerConsumerCollectionType = value;
    }

    private ijyei completionStrategy;

    public ijyei CompletionStrategy
    {
        get => completionStrategy;
        private set => completionStrategy = value;
    }

    private bool syncAcceptInputOnAllOutputNodesAllowed;

    public bool SyncAcceptInputOnAllOutputNodesAllowed
    {
        get => syncAcceptInputOnAllOutputNodesAllowed;
        private set => syncAcceptInputOnAllOutputNodesAllowed = value;
    }

    /// <summary>
    /// One instance is returned by every read of Default. Sharing it works because code outside the
    /// class cannot change its properties.
    /// </summary>
    private static readonly DataFlowNodeSettings defaultSettings = new DataFlowNodeSettings(edacy.rulkn, ijyei.inhlv, false);

    public static DataFlowNodeSettings Default => defaultSettings;
}
