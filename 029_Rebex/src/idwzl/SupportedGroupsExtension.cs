using idwzl;
using Rebex.Net.Tls13;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents supported_groups (<see cref="hknxx.ulkaj"/>) extension.
    /// </summary>
    internal class SupportedGroupsExtension : alioc, IEquatable<SupportedGroupsExtension>
    {
        /// <summary> The minimum length in bytes of the named group list. </summary>
        public const int MinLength = 2;
        /// <summary> The maximum length in bytes of the named group list. </summary>
        public const int MaxLength = ushort.MaxValue; // 65535

        #region Members

        /// <summary>
        /// Set either by the constructor or by Parse; the parsing path never leaves it unset unless
        /// nizjk returns, since a short or odd list is rejected before it is assigned.
        /// </summary>
        [oasrs] private supgy<nxfcx> namedGroupList;
        /// <summary>
        /// Cached by nklvt and reused by lrukx, so nklvt must run before lrukx or zero lengths are
        /// written.
        /// </summary>
        private int groupsLength;
        private ushort totalLength;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedGroupsExtension"/> class.
        /// </summary>
        /// <param name="namedGroups">listujeme pozadovane namedGroups v nasem poradi - tech skupin, ktere klient umi pouzit pro naslednou vymenu klicu</param>
        /// <param name="data">Message source.</param>
        public SupportedGroupsExtension(supgy<nxfcx> namedGroups, hbord data) : base(hknxx.ulkaj, data)
        {
            if (namedGroups.ffiau) throw new ArgumentNullException("list");

            this.namedGroupList = namedGroups;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedGroupsExtension"/> class by parsing <paramref name="rawData"/>.
        /// </summary>
        /// <param name="rawData">Raw extension data to be parsed.</param>
        /// <param name="data">Message source.</param>
        public SupportedGroupsExtension(supgy<byte> rawData, hbord data) : base(hknxx.ulkaj, rawData, data) { Parse(); }

        /// <summary> Gets value. </summary>
        /// <value> Sequence of supported group identifiers. </value>
        public supgy<nxfcx> NamedGroups => this.namedGroupList;


        #region Internal mechanics 

        /// <summary>
        /// Reads the byte stream and converts it to <see cref="nxfcx"/> items.
        ///      * <pre>
        ///      * enum { (0xFFFF) } NamedGroup;
        ///      *
        ///      * struct { NamedGroup named_group_list&lt;2..2^16-1&gt; } NamedGroupList;
        ///      * </pre>
        /// </summary>
        private void Parse()
        {
            using (apdrh packetReader = pdvwg.xgssu.ghxnx(srhwh))
            {
                // The outer two-byte length covers the inner two-byte list length plus the list,
                // so anything under 2 cannot hold even the inner length.
                var totalLength = packetReader.cslix();
                if (totalLength < MinLength) nizjk();

                var bytesCount = packetReader.cslix();

                // An empty list is reported separately with its own message before the general
                // range check.
                if ((bytesCount == 0)) nizjk(null, " Received empty extension.");
                // Each named group is two bytes, so an odd byte count cannot be split into whole
                // entries; 6 bytes gives 3 groups, 7 is rejected.
                if ((bytesCount < MinLength) || (bytesCount > MaxLength) || (IsOddLength(bytesCount))) nizjk();

                var elementsCount = bytesCount / 2;

                this.namedGroupList = (supgy<nxfcx>)dauak.jsvmf(packetReader, NamedGroupReader, elementsCount);
                // Trailing bytes after the last group make the extension malformed.
                if (!dauak.ujszk(packetReader)) nizjk();
            }
        }

        /// <summary>
        /// Reads a single <see cref="nxfcx"/>; used as a delegate.
        /// </summary>
        /// <param name="bigEndianDataReader">Reader.</param>
        /// <returns>The named group.</returns>
        private static nxfcx ReadNamedGroup(apdrh bigEndianDataReader) => (nxfcx)(bigEndianDataReader.cslix());

        /// <summary>
        /// Checks whether the length of the <see cref="nxfcx"/> data is odd.
        /// </summary>
        /// <param name="length">data length</param>
        /// <returns>True if the length is odd.</returns>
        private static bool IsOddLength(ushort length)
        {
            var mod = length % 2;
            return mod != 0;
        }

        #endregion


        #region Implementation of IEquatable<SupportedGroupsExtension>

        /// <inheritdoc />
        public bool Equals(SupportedGroupsExtension other) => NamedGroups.Equals(other.NamedGroups);

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is SupportedGroupsExtension supportedGroupsExtension && Equals(supportedGroupsExtension);

        /// <inheritdoc />
        public override int GetHashCode() => NamedGroups.GetHashCode();


        #region Overrides of alioc

        /// <summary>
        /// Returns the total length of the extension content.
        /// </summary>
        /// <returns>The content length.</returns>
        protected override ushort nklvt()
        {
            // Two bytes per group: 3 groups give 6 bytes, and adding the 2-byte inner length gives
            // a total of 8.
            this.groupsLength = (ushort)this.NamedGroups.gecka * MinLength;
            this.totalLength = (ushort)(this.groupsLength + MinLength);

            return this.totalLength;
        }

        /// <inheritdoc />
        protected override void lrukx(hhquf streamPacket)
        {
            // Writes the cached values from nklvt, so the written lengths match whatever size was
            // reported for the same list.
            streamPacket.mzeua(this.totalLength);
            streamPacket.mzeua((ushort)this.groupsLength);

            using (var enumerator = this.namedGroupList.wxdve())
            {
                while (enumerator.MoveNext()) streamPacket.mzeua((ushort)enumerator.Current);
            }
        }
 
        #endregion

        /// <summary>
        /// Kept as a static delegate so each parse reuses one instance instead of creating a new
        /// one.
        /// </summary>
        private static readonly Func<apdrh, nxfcx> NamedGroupReader = ReadNamedGroup;
    }
}
