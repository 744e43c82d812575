/*
 * Pairs a source and a target item with a completion flag that other threads can poll through
 * beqej. mbiyn completes it with the results of an ehxgg, and pxllc completes it with none.
 */
namespace ntcst
{
    internal class gtofo
    {
        private readonly object syncRoot;
        private readonly gyhmm source;
        private readonly vkpka target;
        private bool completed;
        private object[] results;

        public bool beqej
        {
            get
            {
                lock (syncRoot)
                {
                    return completed;
                }
            }
        }

        public object[] dlgic => results;

        public gyhmm tzivz => source;

        public vkpka fsakt => target;

        public gtofo(gyhmm sourceItem, vkpka targetItem)
        {
            syncRoot = new object();
            source = sourceItem;
            target = targetItem;
        }

        public void mbiyn(ehxgg result)
        {
            lock (syncRoot)
            {
                results = result.uahjb;
                completed = true;
            }
        }

        /// <summary>
        /// Marks the item complete without setting results, so dlgic stays null unless mbiyn ran
        /// earlier; nothing clears the flag once it is set.
        /// </summary>
        public void pxllc()
        {
            lock (syncRoot)
            {
                completed = true;
            }
        }
    }
}
