/*
 * Carries one folder's properties as a mutable record: identifiers, display name, child and item
 * counts, size and a hidden flag, each exposed through a plain get/set property with no validation
 * or change tracking.
 */
using Rebex;

namespace GraphInternal
{
    internal class GraphFolderData
    {
        /// <summary>
        /// The id and parentFolderId are opaque strings; nothing here checks that a parent
        /// identifier refers to an existing folder.
        /// </summary>
        private string id;
        private string displayName;
        private string parentFolderId;
        /// <summary>
        /// Child count is an int while the item counts and size are long, so only the latter three
        /// can hold values above 2,147,483,647.
        /// </summary>
        private int childFolderCount;
        private long unreadItemCount;
        private long totalItemCount;
        private long sizeInBytes;
        /// <summary>
        /// A freshly constructed instance has null strings, zero counts and isHidden false until
        /// the setters are called.
        /// </summary>
        private bool isHidden;

        public string Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        public string DisplayName {
            get {
                return this.displayName;
            }
            set {
                this.displayName = value;
            }
        }

        public string ParentFolderId {
            get {
                return this.parentFolderId;
            }
            set {
                this.parentFolderId = value;
            }
        }

        public int ChildFolderCount {
            get {
                return this.childFolderCount;
            }
            set {
                this.childFolderCount = value;
            }
        }

        public long UnreadItemCount {
            get {
                return this.unreadItemCount;
            }
            set {
                this.unreadItemCount = value;
            }
        }

        public long TotalItemCount {
            get {
                return this.totalItemCount;
            }
            set {
                this.totalItemCount = value;
            }
        }

        public long SizeInBytes {
            get {
                return this.sizeInBytes;
            }
            set {
                this.sizeInBytes = value;
            }
        }

        public bool IsHidden {
            get {
                return this.isHidden;
            }
            set {
                this.isHidden = value;
            }
        }
    }
}
