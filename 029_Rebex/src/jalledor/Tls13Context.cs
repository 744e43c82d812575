/*
 * Holds per-connection state on top of kfkrg: two ztjbj entries, a bgtvl collection, a description
 * string and a marked flag. The constructor gives every field a starting value (vltje, an empty
 * collection, an empty string), so no property starts out null.
 */
namespace jalledor
{
    internal class Tls13Context : kfkrg
    {
        private readonly ivoqs markedFlag;

        private ztjbj<eobmh> primaryEntry;
        private ztjbj<dolty> secondaryEntry;
        /// <summary>
        /// Entries can't be replaced from outside after construction; callers can change only its
        /// contents.
        /// </summary>
        private bgtvl<dwnxd> entries;

        private string description;

        public Tls13Context()
        {
            markedFlag = new ivoqs();
            SecondaryEntry = ztjbj<dolty>.vltje;
            PrimaryEntry = ztjbj<eobmh>.vltje;
            Entries = new bgtvl<dwnxd>();
            Description = string.Empty;
        }

        public ztjbj<eobmh> PrimaryEntry
        {
            get => primaryEntry;
            set => primaryEntry = value;
        }

        public ztjbj<dolty> SecondaryEntry
        {
            get => secondaryEntry;
            set => secondaryEntry = value;
        }

        public bgtvl<dwnxd> Entries
        {
            get => entries;
            private set => entries = value;
        }

        public bool IsMarked => markedFlag.nqfil;

        public string Description
        {
            get => description;
            set => description = value;
        }

        /// <summary>
        /// Mark and Unmark return whatever the flag's hntvv and vgcuq calls report. The flag is
        /// readonly and private, so these two methods are the only way to change it.
        /// </summary>
        public bool Mark()
        {
            return markedFlag.hntvv();
        }

        public bool Unmark()
        {
            return markedFlag.vgcuq();
        }
    }
}
