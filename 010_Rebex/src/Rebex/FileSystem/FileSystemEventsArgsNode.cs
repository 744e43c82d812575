/*
 * Notification arguments for deleting one node or several, exposing each internal htuzc value
 * through its dsyrm conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.FileSystem;

public class DeleteNodeEventArgs : FileSystemNotificationEventArgs
{
    internal DeleteNodeEventArgs(htuzc path)
	{
	    if (path == null)
	    {
            throw new ArgumentNullException($"{nameof(path)}");
        }

        Node = path.dsyrm();
    }

    public vsxci Node
    {
        get { return _node; }
        private set { _node = value; }
    }

    private vsxci _node;
}

public class DeleteNodesEventArgs : FileSystemNotificationEventArgs
{
    internal DeleteNodesEventArgs(IEnumerable<htuzc> nodePaths)
    {
        if (nodePaths == null)
        {
            throw new ArgumentNullException($"{nameof(nodePaths)}");
        }

        // Select is deferred, so dsyrm runs on every enumeration of Nodes and sees the source
        // sequence as it is at that time.
        Nodes = nodePaths.Select(p => p.dsyrm());
    }

    public IEnumerable<vsxci> Nodes
    {
        get { return _nodes; }
        private set { _nodes = value; }
    }

    private IEnumerable<vsxci> _nodes;
}
