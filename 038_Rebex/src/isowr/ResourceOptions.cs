/*
 * Holds a name, a persistence flag and a kind, set once through constructors, and turns them into
 * a flag mask. Without a name, a new GUID string is used; the shorter constructors chain to the
 * full one with persistence off, defaulting the kind to zbdzb.ejswg.
 */
using System;
using Rebex;

namespace isowr {
    class ResourceOptions
    {
        public ResourceOptions()
            : this(System.Guid.NewGuid().ToString())
        {
        }

        public ResourceOptions(string name) : this(name, false, zbdzb.ejswg)
        {
        }

        public ResourceOptions(string name, zbdzb kind)
            : this(name, false, kind)
        {

        }

        public ResourceOptions(string name, bool isPersistent, zbdzb kind)
        {
            this.Name = name;
            this.IsPersistent = isPersistent;
            this.Kind = kind;
        }

        public string Name { get; private set; }
        public bool IsPersistent { get; private set; }
        public zbdzb Kind { get; private set; }

        public bool IsSpecialKind
        {
            get
            {
                return this.Kind == zbdzb.zwpbm;
            }
        }
        /// <summary>
        /// Each condition adds its own bit, so a persistent zbdzb.zwpbm option gives 0x200 | 0x20 =
        /// 0x220, and neither gives 0.
        /// </summary>
        public uint GetFlags()
        {
            uint bst = 0;

            bst = this.IsPersistent ? bst | 0x200 : bst;
            bst = (this.Kind == zbdzb.zwpbm) ? bst | 0x20 : bst;

            return bst;
        }


    }
}
