/*
 * Splits one command line at its first space into a name (mkmte) and an argument (nfiwa), then
 * looks the name up in dylst.alsrn or dylst.zxyqs to pick an entry. ufrvu then runs that entry's
 * handler with the context, the name and the argument.
 */
using System;

namespace tvxml
{
    internal struct fasot
    {
        public string mkmte;
        public string nfiwa;

        private inbon bnqck;

        public string iwxbn => bnqck.hmjaj;

        public bool fwsjo => bnqck.bjpwo;
        public bool ljdzh => bnqck.kgkvd;
        public bool ippyh => bnqck.htsop;
        public bool vawyj => bnqck == null;
        public bool ewwws => bnqck == dylst.ptmgz;

        public fasot(string line, bool extended = false)
        {
            int spaceIndex = line.IndexOf(' ');
            if (spaceIndex >= 0)
            {
                this.mkmte = line.Substring(0, spaceIndex);
                // Example: "USER bob" gives "USER" and "bob"; "NOOP " gives "NOOP" and an empty
                // argument, because spaceIndex + 1 equals Length.
                this.nfiwa = (spaceIndex + 1 < line.Length) ? line.Substring(spaceIndex + 1) : string.Empty;
            }
            else
            {
                this.mkmte = line;
                this.nfiwa = string.Empty;
            }

            // On a hit the name is replaced by the entry's vsqqo. On a miss it is uppercased and
            // the fallback entry dylst.ptmgz is stored, so ewwws becomes true.
            if (extended ? dylst.alsrn.TryGetValue(this.mkmte, out bnqck) : dylst.zxyqs.TryGetValue(this.mkmte, out bnqck))
            {
                this.mkmte = bnqck.vsqqo;
            }
            else
            {
                this.mkmte = this.mkmte.ToUpperInvariant();
                bnqck = dylst.ptmgz;
            }

            // The argument is trimmed only when it is non-empty and the entry's apipg flag is set.
            if (bnqck.apipg & nfiwa.Length > 0)
            {
                nfiwa = nfiwa.Trim();
            }
        }

        public System.Threading.Tasks.Task ufrvu(geaft context)
        {
            // A default fasot never ran the constructor, so bnqck is null there.
            if (bnqck == null)
            {
                throw new InvalidOperationException("Command was not initialized.");
            }
            if (bnqck.cjscr == null)
            {
                throw new InvalidOperationException("Invalid use of command.");
            }
            return bnqck.cjscr(context, mkmte, nfiwa);
        }
    }
}
