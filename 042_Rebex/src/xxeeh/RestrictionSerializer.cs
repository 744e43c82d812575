/*
 * Fills a pdhyz from a restriction element, looping over nodes until tlkha(reader) returns false.
 * Twelve names are recognised: Or, And, Not, Contains, Excludes, Exists and six comparisons. Each
 * selects its own serializer, which parses that element's subtree through psqsz, and every result
 * lands in the single field ilidu. Because they share that field, a restriction with two
 * expression children keeps only the one read last. Names outside the switch leave target
 * unchanged.
 */
namespace xxeeh
{
    using System;
    using System.Xml;

    internal class RestrictionSerializer : qcrqy<pdhyz>
    {
        private SearchExpressionSerializer searchExpressionSerializer;

        /// <summary>
        /// Each serializer field is assigned by its case immediately before use, so a value left
        /// from an earlier call is never read.
        /// </summary>
        private aulmi orSerializer;

        private jtuem andSerializer;

        private sibxd containsSerializer;

        private csgqw excludesSerializer;

        private ydsor existsSerializer;

        private rrkam isEqualToSerializer;

        private jyhtf isGreaterThanSerializer;

        private barka isGreaterThanOrEqualToSerializer;

        private aepyw isLessThanSerializer;

        private zlxax isLessThanOrEqualToSerializer;

        private imaat isNotEqualToSerializer;

        private xexgc notSerializer;

        public static RestrictionSerializer Get(string elementName)
        {
            // A new serializer is built and passed to ishkr.tznpd only when ishkr.iscur returns
            // null for elementName.
            var serializer = ishkr.iscur<RestrictionSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new RestrictionSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public RestrictionSerializer(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, pdhyz target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // LocalName excludes any namespace prefix, so <t:And> and <And> select the
                    // same case.
                    switch (reader.LocalName)
                    {
                        case "Or":
                            // Or and And results go into ilidu just like a single comparison, so
                            // ilidu has to accept every one of the twelve result types.
                            this.orSerializer = aulmi.sjfek("Or");
                            target.ilidu = this.orSerializer.psqsz(reader.ReadSubtree());
                            // jkkwj is given the same element name that was just parsed, after
                            // psqsz has returned.
                            this.jkkwj(reader, "Or");
                            break;
                        case "And":
                            this.andSerializer = jtuem.jndst("And");
                            target.ilidu = this.andSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "And");
                            break;
                        case "Contains":
                            this.containsSerializer = sibxd.biclm("Contains");
                            target.ilidu = this.containsSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Contains");
                            break;
                        case "Excludes":
                            this.excludesSerializer = csgqw.byaon("Excludes");
                            target.ilidu = this.excludesSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Excludes");
                            break;
                        case "Exists":
                            this.existsSerializer = ydsor.diijl("Exists");
                            target.ilidu = this.existsSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Exists");
                            break;
                        // For a Restriction holding only IsEqualTo, this case fires once and ilidu
                        // holds rrkam's result. If an Exists sibling followed, ilidu would be
                        // overwritten with ydsor's result.
                        case "IsEqualTo":
                            this.isEqualToSerializer = rrkam.rmlyl("IsEqualTo");
                            target.ilidu = this.isEqualToSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThan":
                            this.isGreaterThanSerializer = jyhtf.tkynf("IsGreaterThan");
                            target.ilidu = this.isGreaterThanSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "IsGreaterThan");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            this.isGreaterThanOrEqualToSerializer = barka.stilu("IsGreaterThanOrEqualTo");
                            target.ilidu = this.isGreaterThanOrEqualToSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "IsLessThan":
                            this.isLessThanSerializer = aepyw.nsvuz("IsLessThan");
                            target.ilidu = this.isLessThanSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "IsLessThan");
                            break;
                        case "IsLessThanOrEqualTo":
                            this.isLessThanOrEqualToSerializer = zlxax.dkvbi("IsLessThanOrEqualTo");
                            target.ilidu = this.isLessThanOrEqualToSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsNotEqualTo":
                            this.isNotEqualToSerializer = imaat.xolgy("IsNotEqualTo");
                            target.ilidu = this.isNotEqualToSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "IsNotEqualTo");
                            break;
                        case "Not":
                            this.notSerializer = xexgc.mxthp("Not");
                            // Whatever Not wraps is left to xexgc, which receives the whole Not
                            // subtree.
                            target.ilidu = this.notSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Not");
                            break;
                    }
                }

                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
