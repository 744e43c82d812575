/*
 * Wraps a list of GraphFolderData records; the constructor starts it empty, but the Folders setter
 * accepts any list, including null.
 */
using System.Collections.Generic;

namespace GraphInternal {
    internal class GraphFolderList {
        private List<GraphFolderData> folders;

        public List<GraphFolderData> Folders {
            get {
                return this.folders;
            }
            set {
                this.folders = value;
            }
        }

        public GraphFolderList() {
            Folders = new List<GraphFolderData>();
        }
    }
}
