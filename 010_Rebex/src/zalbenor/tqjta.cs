using System;

namespace zalbenor
{
    /// <summary>
    /// Node container can be mounted among other containers (lately it does not affect this container from accessing
    /// the upper ones) or unmounted (which is done by removing it from the place it has been mounted in).
    /// </summary>
    internal interface tqjta
    {
        /// <summary>
        /// Undocumented member; the mount and unmount calls used by callers are slqaq and ceneb.
        /// </summary>
        void acqxe();

        /// <summary>
        /// Mounts the node container new under <paramref name="container"/> or replaces the
        /// old one with it.
        /// </summary>
        /// <param name="container">container The container under which this container will be mounted.</param>
        void iinpf(ihyud container);
        /// <summary>
        /// Unmounts the node container if and only if it has been mounted before.
        /// </summary>
        void slqaq(ihyud container);
        /// <summary>
        /// Gets the parent node container among which this one has been mounted before.
        /// </summary>
        ihyud swyfa();
        /// <summary>
        /// Alters (mutates) mounted container by overwriting references to it.
        /// </summary>
        void ceneb(Func<ihyud, ihyud> mutation);

        /// <summary>
        /// Duplicates the current container - clones all its nodes with the same structure
        /// where the root hierarchy fits under its virtual parent.
        /// </summary>
        /// <returns>First container in a chain of containers.</returns>
        xodhs dfxrz();
    }
}
