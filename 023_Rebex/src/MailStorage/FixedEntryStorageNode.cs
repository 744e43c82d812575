/*
 * Storage node base whose GetEntry returns whatever the abstract Entry property, implemented by
 * subclasses, yields.
 */
namespace MailStorage
{
    internal abstract class FixedEntryStorageNode : StorageNode
    {
        public FixedEntryStorageNode(StorageContext context, StorageOptions options)
            : base(context, options)
        {
        }

        public override StorageEntry GetEntry()
            => Entry;

        /// <summary>
        /// GetEntry reads this again on each call and adds no caching of its own.
        /// </summary>
        public abstract StorageEntry Entry
        {
            get;
        }
    }
}
