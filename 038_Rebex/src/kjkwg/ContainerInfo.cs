/*
 * Stores a container's id, OS flag and stjdh kind, all set only at construction, and packs the
 * flag and kind into a bit mask.
 */
using System;

namespace kjkwg
{
    class ContainerInfo
    {
        private string id;
        private bool useOs;
        private stjdh kind;

        /// <summary>
        /// Uses a fresh GUID string as the id. Every constructor chains to the three-argument one,
        /// which defaults UseOs to false and the kind to stjdh.seemc.
        /// </summary>
        public ContainerInfo() : this(Guid.NewGuid().ToString())
        { }

        public ContainerInfo(string id) : this(id, false, stjdh.seemc)
        { }

        public ContainerInfo(string id, stjdh kind) : this(id, false, kind)
        { }

        public ContainerInfo(string id, bool os, stjdh kind)
        {
            Id = id;
            UseOs = os;
            Kind = kind;
        }

        public string Id
        {
            get { return id; }
            private set { id = value; }
        }

        public bool UseOs
        {
            get { return useOs; }
            private set { useOs = value; }
        }

        public stjdh Kind
        {
            get { return kind; }
            private set { kind = value; }
        }

        public bool IsMachineKind
        {
            get { return Kind == stjdh.mbbtz; }
        }

        /// <summary>
        /// For example, UseOs true with kind stjdh.mbbtz gives 512 | 32 = 544.
        /// </summary>
        public uint GetFlags()
        {
            uint flags = 0;

            flags |= UseOs ? 512u : 0;
            flags |= Kind == stjdh.mbbtz ? 32u : 0;

            return flags;
        }
    }
}
