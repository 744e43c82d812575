/*
 * Declares a file transfer operation that also serves as a source item and an enumerable of
 * entries; FileTransferOperation supplies all interface members.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Operations
{
    internal class TreeTransferOperation : FileTransferOperation, ISourceItem, IEntry, IEnumerable<IEntry>, IEnumerable
    {
        /// <summary>
        /// Every argument, including options left null when omitted, goes unchanged to the base
        /// constructor.
        /// </summary>
        public TreeTransferOperation(ISourceItem source, DestinationDescriptor dest, IEntry copyingItem, TransferOptions options = null) : base(source, dest, copyingItem, options) { }
    }
}
