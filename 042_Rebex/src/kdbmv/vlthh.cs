/*
 * Fills a kokeb by turning a RetentionPolicyTags child into an array of niscp. Every other element
 * or attribute node goes to a zhxsz reader built in the constructor. Each RetentionPolicyTag
 * inside the collection is parsed by an evzsa reader over its own subtree, so its display name,
 * retention period, flags and other settings land in one niscp per tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace kdbmv
{
    internal class vlthh : wmkpm<kokeb>
    {
        private zhxsz fallbackReader;

        private evzsa tagReader;

        public static vlthh spfmo(string elementName)
        {
            vlthh reader = kyvmi.pzgoh<vlthh>(elementName);
            if (reader == null)
            {
                reader = new vlthh(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public vlthh(string elementName) : base(elementName)
        {
            fallbackReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(XmlReader xr, kokeb result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    if (xr.LocalName == "RetentionPolicyTags")
                    {
                        // The subtree reader is scoped to RetentionPolicyTags, so the inner loop
                        // ends with the collection.
                        XmlReader xmlReader = xr.ReadSubtree();
                        List<niscp> list = new List<niscp>();
                        while (biwiw(xmlReader))
                        {
                            if (xr.NodeType == XmlNodeType.Element && xmlReader.LocalName == "RetentionPolicyTag")
                            {
                                tagReader = evzsa.wfqoa("RetentionPolicyTag");
                                list.Add(tagReader.weocm(xmlReader.ReadSubtree()));
                                fwmup(xr, "RetentionPolicyTag");
                            }
                            yvdwq(xmlReader);
                        }
                        // A collection with no tags yields an empty array rather than null.
                        // Without a RetentionPolicyTags element, toqyg is not assigned here.
                        result.toqyg = list.ToArray();
                    }
                    else
                    {
                        fallbackReader.acrsd(xr, result);
                    }
                }
                if (yqwke)
                {
                    yvdwq(xr);
                }
            }
            while (mnarx(xr));
        }
    }
}
