/*
 * Holds the options for a mailbox listing request as plain settable values, with no checks on any
 * combination. The internal constructor fills in the defaults.
 */
namespace ictql
{
    /// <summary>
    /// List parameters.
    /// </summary>
    internal class ListParameters
    {
        /// <summary>
        /// Left false by the constructor, so metadata is not requested together with the response
        /// unless a caller turns it on.
        /// </summary>
        private bool retrieveMetadataWithResponse;
        private bool retrieveAttributes;
        private bool retrieveStatus;
        /// <summary>
        /// Independent of retrieveMetadataWithResponse. No code here ties the two flags together,
        /// so either can be set alone.
        /// </summary>
        private bool retrieveMetadata;
        /// <summary>
        /// metadataDepth and statusItems share the axcna type, but the constructor starts each from
        /// a different member of it.
        /// </summary>
        private axcna metadataDepth;
        private axcna statusItems;
        /// <summary>
        /// Defaults to false, so every mailbox is listed unless this is set. Its property is
        /// internal, unlike the public request options.
        /// </summary>
        private bool subscribedOnly;

        /// <summary>
        /// Retrieve metadata together with response.
        /// </summary>
        public bool RetrieveMetadataWithResponse
        {
            get
            {
                return retrieveMetadataWithResponse;
            }
            set
            {
                retrieveMetadataWithResponse = value;
            }
        }

        /// <summary>
        /// Retrieve mailbox attributes.
        /// </summary>
        public bool RetrieveAttributes
        {
            get
            {
                return retrieveAttributes;
            }
            set
            {
                retrieveAttributes = value;
            }
        }

        /// <summary>
        /// Retrieve mailbox status.
        /// </summary>
        public bool RetrieveStatus
        {
            get
            {
                return retrieveStatus;
            }
            set
            {
                retrieveStatus = value;
            }
        }

        /// <summary>
        /// Retrieve metadata.
        /// </summary>
        public bool RetrieveMetadata
        {
            get
            {
                return retrieveMetadata;
            }
            set
            {
                retrieveMetadata = value;
            }
        }

        /// <summary>
        /// Metadata retrieval depth.
        /// </summary>
        public axcna MetadataDepth
        {
            get
            {
                return metadataDepth;
            }
            set
            {
                metadataDepth = value;
            }
        }

        /// <summary>
        /// Mailbox status items to retrieve.
        /// </summary>
        public axcna StatusItems
        {
            get
            {
                return statusItems;
            }
            set
            {
                statusItems = value;
            }
        }

        /// <summary>
        /// Return subscribed mailboxes (LSUB).
        /// </summary>
        internal bool SubscribedOnly
        {
            get
            {
                return subscribedOnly;
            }
            set { subscribedOnly = value; }
        }

        /// <summary>
        /// Only code in this assembly can create instances. Attributes and status start enabled,
        /// and metadata starts disabled.
        /// </summary>
        internal ListParameters()
        {
            RetrieveAttributes = true;
            RetrieveStatus = true;
            // Set through the properties, which only store the value, so this is the same as
            // assigning the fields directly.
            MetadataDepth = axcna.icvrb;
            StatusItems = axcna.dqlke;
        }
    }
}
