namespace przdo
{
    using System;
    using System.Collections;

    /// <summary>
    /// Compares two entries.
    /// </summary>
    public class DirectoryEntryComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Fixed at construction, so one comparer always sorts by one attribute in one direction.
        /// </summary>
        readonly minwb order;
        readonly ekazv attribute;

        /// <summary>
        /// Instantiates a new <see cref="DirectoryEntryComparer">DirectoryEntryComparer</see> class using
        /// <see cref="ekazv">DirectoryEntryComparerAttribute.Name</see> to compare entries.
        /// </summary>
        public DirectoryEntryComparer()
            : this(ekazv.luqkx)
        {
        }

        /// <summary>
        /// Instantiates a new <see cref="DirectoryEntryComparer">DirectoryEntryComparer</see> class using
        /// the specified <paramref name="attribute"/>.
        /// </summary>
        public DirectoryEntryComparer(ekazv attribute)
            : this(attribute, minwb.ejjis)
        {
        }

        /// <summary>
        /// Instantiates a new <see cref="DirectoryEntryComparer">DirectoryEntryComparer</see> class using
        /// the specified <paramref name="attribute"/> and <see cref="minwb">SortOrder</see>.
        /// </summary>
        public DirectoryEntryComparer(ekazv attribute, minwb order)
        {
            this.attribute = attribute;
            this.order = order;
        }

        static int CompareDates(
            DateTime? x, DateTime? y)
        {
            bool xHasValue = x.HasValue;
            bool yHasValue = y.HasValue;

            // A missing date sorts before any real date; two missing dates are equal.
            if (!xHasValue && !yHasValue)
                return 0;
            if (!xHasValue)
                return -1;
            if (!yHasValue)
                return 1;

            DateTime n1 = x.Value;
            return n1.CompareTo(y.Value);
        }

        /// <summary>
        /// Implements <see cref="System.Collections.IComparer">IComparer</see> interface.
        /// This method actually performs named entry comparison and returns an integer value
        /// indicating the relation between <c>x</c> and <c>y</c> comparands.
        /// </summary>
        /// <param name="x">The first <see cref="DirectoryEntry">DirectoryEntry</see> to compare.</param>
        /// <param name="y">The second <see cref="DirectoryEntry">DirectoryEntry</see> to compare.</param>
        /// <returns>An integer value indicating the relation between <c>x</c> and <c>y</c> comparands.</returns>
        public int Compare(object x, object y)
        {
            switch (this.order)
            {
                // Any order value other than the two handled here throws on every comparison
                // rather than falling back to a default.
                case minwb.ejjis:
                    break;
                case minwb.uwdpc:
                    {
                        // Descending order is done by swapping the operands, so each attribute
                        // comparison below is written once for ascending.
                        object temp = x;
                        x = y;
                        y = temp;
                    }
                    break;
                default:
                    throw new InvalidOperationException(roihn.ihwnc(
                        bg.ck(36187),
                        this.order));
            }

            // Non-entry arguments throw instead of being ordered, so mixed lists cannot sort.
            DirectoryEntry entryx = x as DirectoryEntry;
            DirectoryEntry entryy = y as DirectoryEntry;

            if (entryx == null)
                throw new ArgumentException(bg.ck(36217));
            if (entryy == null)
                throw new ArgumentException(bg.ck(36100));

            switch (this.attribute)
            {
                case ekazv.fqqju:
                    return entryx.Length.CompareTo(entryy.Length);

                case ekazv.hpusf:
                    return DirectoryEntryComparer.CompareDates(
                        entryx.LastWriteTime,
                        entryy.LastWriteTime);

                case ekazv.ggwfn:
                    return DirectoryEntryComparer.CompareDates(
                        entryx.CreationTime,
                        entryy.CreationTime);

                case ekazv.bqhcm:
                    return DirectoryEntryComparer.CompareDates(
                        entryx.LastAccessTime,
                        entryy.LastAccessTime);

                case ekazv.luqkx:
                    // Names are compared with the culture-sensitive string comparison; a null name
                    // on the left throws.
                    return entryx.Name.CompareTo(entryy.Name);

                case ekazv.wsykg:
                    {
                        // Type order is directories first, then files, then symlinks; entries
                        // whose flags all match compare equal.
                        if (entryx.IsDirectory != entryy.IsDirectory)
                        {
                            if (entryx.IsDirectory)
                                return -1;
                            else
                                return 1;
                        }

                        if (entryx.IsFile != entryy.IsFile)
                        {
                            if (entryx.IsFile)
                                return -1;
                            else
                                return 1;
                        }

                        if (entryx.IsSymlink != entryy.IsSymlink)
                        {
                            if (entryx.IsSymlink)
                                return -1;
                            else
                                return 1;
                        }

                        return 0;
                    }
            }

            // Reached only for an attribute value with no case above.
            throw new InvalidOperationException(roihn.ihwnc(
                bg.ck(36307),
                this.attribute));
        }
    }
}
