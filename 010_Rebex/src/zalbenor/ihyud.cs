using System;
using System.Collections.Generic;

namespace zalbenor
{
    /// <summary>
    /// Node container describes the separated pathable container of virtual objects
    /// where they are stored as nodes. For example, in-memory provider
    /// implements <see cref="T:FileSystemProvider"/> using this idea.
    /// </summary>
    internal interface ihyud
    {
        /// <summary>
        /// Specifies whether the container contains no nodes.
        /// </summary>
        bool xouhl { get; }

        /// <summary>
        /// Gets the node stored in this container by absolute path.
        /// </summary>
        /// <remarks>Returns <b>null</b> when the absolute path was not found.</remarks>
        fgqyg pigbt(string absolutePath);

        /// <summary>
        /// Appends or replaces the new node in or to this container
        /// using its absolute path.
        /// </summary>
        /// <param name="absolutePath">Key for the added node.</param>
        /// <param name="node">New node to be added or null, when the existing
        /// one should simply be removed.</param>
        /// <returns>Existing node which was overwritten by the new one,
        /// or <b>null</b> when the new note was simply appended.</returns>
        fgqyg hcmhi(string absolutePath, fgqyg node);

        /// <summary>
        /// Returns the node stored in this container by the hash code of an object
        /// applied on the reference to the absolute path.
        /// </summary>
        /// <remarks>Returns <b>null</b> when the absolute path was not found.</remarks>
        fgqyg lgmfd(bswza reference);

        /// <summary>
        /// Adds or removes the node hold behind the reference in or from this container.
        /// </summary>
        /// <param name="reference">Key for the added node.</param>
        /// <param name="node">New node to be added or null, when the existing one
        /// should simply be removed.</param>
        /// <returns>Existing node which was overwritten by the new one,
        /// or <b>null</b> when the new note was simply appended.</returns>
        fgqyg dapmx(bswza reference, fgqyg node);

        /// <summary>
        /// Returns the node stored in this container by reference hold behind the transacted object.
        /// </summary>
        fgqyg lsrrk(xtsqy transacted);

        /// <summary>
        /// Adds or removes the node hold behind the transacted object in or from this container.
        /// </summary>
        /// <param name="transacted">Extension located object behind which we want to change the node.</param>
        /// <param name="node">New node to be added or null, when the existing one
        /// should simply be removed.</param>
        /// <returns>Existing node which was overwritten by the new one,
        /// or <b>null</b> when the new note was simply appended.</returns>
        fgqyg rqmqt(xtsqy transacted, fgqyg node);

        /// <summary>
        /// Gets the absolute paths of the nodes stored in this container.
        /// </summary>
        IEnumerable<string> bndwo();

        /// <summary>
        /// Gets the nodes stored in this container.
        /// </summary>
        IEnumerable<fgqyg> dkvkr();

        /// <summary>
        /// Creates the new node container which is exactly the same
        /// as this one but under different virtual path.
        /// This is mainly used in case a set of virtual directories
        /// is about to be duplicated.
        /// </summary>
        /// <param name="originalPath">Path of the node which is currently located in this container.</param>
        /// <param name="newParent">The node which the new container will fit under.</param>
        /// <remarks>
        /// This method does not return a container but a container node which is
        /// placed under the <paramref name="newParent"/>. This container node's
        /// property will returns the new node container.
        /// </remarks>
        ihyud dmjpu(string originalPath, fgqyg newParent);

        /// <summary>
        /// Removes the entire information about the node
        /// associated with the given path.
        /// </summary>
        /// <param name="absolutePath">Path of the node to be removed.</param>
        /// <remarks>
        /// This causes the effect of removing the node along with all of its nesting children.
        /// </remarks>
        ihyud ruyxk(string absolutePath);

        /// <summary>
        /// Replaces this container with the other given one.
        /// </summary>
        /// <param name="newContainer">New container to be associated with current one.</param>
        /// <returns>This container.</returns>
        ihyud cdllp(ihyud newContainer);

        /// <summary>
        /// Replaces an association between this container and the associated one
        /// with new container provided by the function.
        /// </summary>
        /// <remarks>
        /// The first and only parameter of the <paramref name="mutation"/> is
        /// the instance of the associated <see cref="T:NodeContainer"/> existing in <see cref="T:VirtualObject"/>.
        /// </remarks>
        ihyud rzsng(Func<ihyud, ihyud> mutation);
    }
}
