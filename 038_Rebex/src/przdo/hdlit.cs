using System;

// ReSharper disable CheckNamespace

namespace przdo
{
    /// <summary>
    /// Placeholder item holding only a path, a name and a length. Its timestamps are always null
    /// and lyydf is always false.
    /// </summary>
    internal class hdlit : ffmtn
    {
        private readonly string fullPath;
        private readonly string name;
        private long length;
        private readonly bool isFile;

        private hdlit(bool isFile, string fullPath, string name, long length)
        {
            this.fullPath = fullPath;
            this.name = name;
            this.length = length;
            this.isFile = isFile;
        }

        /// <summary>
        /// File item. Callers pass -1 when the length is not yet known.
        /// </summary>
        public static hdlit iemec(string fullPath, string name, long length)
        {
            return new hdlit(true, fullPath, name, length);
        }

        public static hdlit ejqwd(string fullPath, string name)
        {
            // Directory items always get length 0.
            return new hdlit(false, fullPath, name, 0);
        }

        /// <summary>
        /// The only mutable member, so the length can be filled in after creation.
        /// </summary>
        public void xnmua(long value)
        {
            length = value;
        }

        public override string jicly => name;

        public override string bzgup => fullPath;

        public override long vcwhz => length;

        protected override DateTime? tbjkb()
        {
            return null;
        }

        protected override DateTime? uuyov()
        {
            return null;
        }

        protected override DateTime? nwgro()
        {
            return null;
        }

        public override bool xjwsz => isFile;

        public override bool ksiwd => !isFile;

        public override bool lyydf => false;
    }
}
