/*
 * Fills a qwbxp from one XML element. The text of Query is stored in lffmm, and each
 * MailboxSearchScope child of MailboxSearchScopes is parsed by hcnav and gathered into uwswz. The
 * factory zmwmo asks tjugs.dcvcu for a parser keyed by element name; when none comes back, it
 * creates a new one and passes it to tjugs.bxkbt. iagou uses ljqkt for each MailboxQuery, so
 * parsing nests from query to scope to extended attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class ljqkt : dlzjm<qwbxp>
    {
        /// <summary>
        /// Reassigned from hcnav.jnslx for every MailboxSearchScope, so the field holds the parser
        /// for the last scope element read.
        /// </summary>
        private hcnav searchScopeParser;

        public static ljqkt zmwmo(string elementName)
        {
            var instance = tjugs.dcvcu<ljqkt>(elementName);
            if (instance == null)
            {
                instance = new ljqkt(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public ljqkt(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, qwbxp target)
        {
            bool continueReading = lbfyj(reader);
            if (continueReading)
                kauyc(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Query":
                            // A self-closing Query keeps lffmm's earlier value. <Query></Query>
                            // stores an empty string, because Read lands on the end tag.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueQuery = reader.Value;
                            target.lffmm = valueQuery;
                            break;
                        case "MailboxSearchScopes":
                            XmlReader subTreeReaderMailboxSearchScopesMailboxSearchScopes =
                                reader.ReadSubtree();
                            var listMailboxSearchScopesMailboxSearchScopes =
                                new List<gshkm>();
                            while (rzhry(subTreeReaderMailboxSearchScopesMailboxSearchScopes))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderMailboxSearchScopesMailboxSearchScopes.LocalName)
                                    {
                                        case "MailboxSearchScope":
                                            searchScopeParser = hcnav.jnslx("MailboxSearchScope");
                                            listMailboxSearchScopesMailboxSearchScopes.Add(searchScopeParser.wfwje(subTreeReaderMailboxSearchScopesMailboxSearchScopes.ReadSubtree()));
                                            bhzob(reader, "MailboxSearchScope");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderMailboxSearchScopesMailboxSearchScopes);
                            }

                            // Scopes appear in uwswz in document order, and an empty container
                            // gives an empty array.
                            target.uwswz =
                                listMailboxSearchScopesMailboxSearchScopes.ToArray();
                            break;
                    }
                }

                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
