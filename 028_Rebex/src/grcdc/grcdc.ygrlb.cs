/*
 * Holds one session's data-transfer settings together with the transfer in progress. Start records
 * the running task, its kind and its item together. Reset clears those three and PendingCount but
 * keeps the transfer type, connection, restart offset, protection flag, settings, data channel and
 * PendingChannel.
 */
namespace grcdc
{
    using System.Net.Sockets;
    using System.Threading.Tasks;
    
    class DataTransferState
    {
        public bioqx TransferType;
    
        public yufos Connection;
    
        public long RestartOffset;
    
        public bool ProtectData;
    
        public agdqy Settings;
    
        public xlind DataChannel;
    
        private Task<fsuru> transferTask;
    
        private drjyk transferKind;
    
        private string item;
    
        public int PendingCount;
    
        public Task<DataChannelResult> PendingChannel;
    
        public Task<fsuru> TransferTask
        {
            get
            {
                return transferTask;
            }
            private set
            {
                transferTask = value;
            }
        }

        public drjyk TransferKind
        {
            get
            {
                return transferKind;
            }
            private set
            {
                transferKind = value;
            }
        }

        public string Item
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }
        
        /// <summary>
        /// Only TransferType and Settings get non-default starting values; every other field starts
        /// at its default.
        /// </summary>
        public DataTransferState()
        {
            TransferType = bioqx.eqdlw;
            Settings = vonkz.balcp;
        }
        
        /// <summary>
        /// Overwrites any earlier transfer's values without checking whether that task has
        /// finished.
        /// </summary>
        public void Start(drjyk kind, Task<fsuru> task, string item)
        {
            TransferTask = task;
            TransferKind = kind;
            Item = item;
        }
        
        public void Reset()
        {
            TransferKind = default(drjyk);
            TransferTask = null;
            Item = null;
            PendingCount = 0;
        }
    }
}
