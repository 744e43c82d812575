/*
 * Fills a hbqba by walking the element's nodes and picking out two collection elements, Groups and
 * Personas. Each collection is read through its own subtree reader. Its ImGroup or Persona
 * children go to readers obtained from the ufhob and wrxdh factories, and the parsed items are
 * gathered into arrays stored on the result. Other element names are stepped over and leave the
 * result unchanged.
 */
using System.Collections.Generic;
using System.Xml;
namespace kdbmv
{
    internal class ckenn : wmkpm<hbqba>
    {
        private ufhob groupReader;

        private wrxdh personaReader;

        /// <summary>
        /// Returns the reader that kyvmi.pzgoh finds for elementName. Only when that lookup yields
        /// null is a new instance constructed and passed to kyvmi.dzxae before being returned.
        /// </summary>
        public static ckenn ajsra(string elementName)
        {
            ckenn reader = kyvmi.pzgoh<ckenn>(elementName);
            if (reader == null)
            {
                reader = new ckenn(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public ckenn(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader xr, hbqba result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    switch (xr.LocalName)
                    {
                        case "Groups":
                            {
                                // ReadSubtree gives a reader limited to the Groups element and its
                                // descendants, so the inner loop cannot run past the end of the
                                // collection.
                                XmlReader xmlReader = xr.ReadSubtree();
                                List<ctjik> list = new List<ctjik>();
                                while (biwiw(xmlReader))
                                {
                                    if (xr.NodeType == XmlNodeType.Element && xmlReader.LocalName == "ImGroup")
                                    {
                                        // The item reader is fetched through its factory on every
                                        // match, so groupReader only holds the one used last.
                                        groupReader = ufhob.ezvgp("ImGroup");
                                        list.Add(groupReader.weocm(xmlReader.ReadSubtree()));
                                        fwmup(xr, "ImGroup");
                                    }
                                    yvdwq(xmlReader);
                                }
                                // A Groups element with no ImGroup children still yields a
                                // zero-length array, not null. If Groups never appears, gabfn is
                                // not assigned here.
                                result.gabfn = list.ToArray();
                                break;
                            }
                        case "Personas":
                            {
                                XmlReader xmlReader = xr.ReadSubtree();
                                List<gvoao> list = new List<gvoao>();
                                while (biwiw(xmlReader))
                                {
                                    if (xr.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Persona")
                                    {
                                        personaReader = wrxdh.nztrb("Persona");
                                        list.Add(personaReader.weocm(xmlReader.ReadSubtree()));
                                        fwmup(xr, "Persona");
                                    }
                                    yvdwq(xmlReader);
                                }
                                // As with Groups, an empty Personas element produces an empty
                                // array of gvoao.
                                result.qeotc = list.ToArray();
                                break;
                            }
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
