/*
 * Reads a response element into an mfdpf, building an array of nvkww free/busy results and a
 * suggestions result. For FreeBusyResponseArray it opens a subtree reader over the array and
 * passes each FreeBusyResponse child's own subtree to a pwlkt reader. It then stores the collected
 * items as an array. A SuggestionsResponse element goes whole to an uprei reader. ufyej supplies
 * this reader, constructing and registering one through nddso only when nddso.peips returns null
 * for the tag name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// Processes the response message XML <see cref="mfdpf" />
    /// </summary>
    internal class pqqqt : loqhh<mfdpf>
    {
        #region Local Instances //////////////////////////////////////////////////
        /// <summary>
        /// Reader for one FreeBusyResponse, reassigned for each child of the array; both fields are
        /// used only inside uyzam.
        /// </summary>
        pwlkt freeBusyResponseReader;
        uprei suggestionsReader;
        #endregion

        #region ...Singleton... //////////////////////////////////////////////////

        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static pqqqt ufyej(string s)
        {
            pqqqt o = nddso.peips<pqqqt>(s);
            if (o == null)
            {
                o = new pqqqt(s);
                nddso.qovip(o);
            }
            return o;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="pqqqt" /> class.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        public pqqqt(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Methods... ////////////////////////////////////////////////////
        /// <summary>
        /// Reads XML and stores the available free/busy data into <see cref="mfdpf" />
        /// </summary>
        /// <param name="getPecResponse">The XML being read.</param>
        public override void uyzam(XmlReader getPecResponse, mfdpf suggestions)
        {
            // dive into enclosing element, if necessary
            if (qqgqu(getPecResponse))
                uzcoh(getPecResponse);

            do
            {
                if (getPecResponse.NodeType == XmlNodeType.Element || getPecResponse.NodeType == XmlNodeType.Attribute)
                {
                    switch (getPecResponse.LocalName)
                    {
                        case "FreeBusyResponseArray":
                        {
                            // ReadSubtree returns a reader confined to the array element and its
                            // descendants, so the inner loop cannot run past the end of
                            // FreeBusyResponseArray.
                            XmlReader freeBusyResponses = getPecResponse.ReadSubtree();
                            
                            // A new list for each array means foore reflects only the latest
                            // FreeBusyResponseArray seen; with no FreeBusyResponse children, foore
                            // becomes an empty array, not null.
                            List<nvkww> responses = new List<nvkww>();
                            while (stmtu(freeBusyResponses))
                            {
                                if (getPecResponse.NodeType == XmlNodeType.Element)
                                {
                                    switch (freeBusyResponses.LocalName)
                                    {
                                        case "FreeBusyResponse":
                                            freeBusyResponseReader = pwlkt.rflpo("FreeBusyResponse");
                                            responses.Add(freeBusyResponseReader.vccpr(freeBusyResponses.ReadSubtree()));
                                            uugem(getPecResponse, "FreeBusyResponse");
                                            break;
                                    }
                                }
                                uzcoh(freeBusyResponses);
                            }
                            suggestions.foore = responses.ToArray();
                            break;
                        }

                        case "SuggestionsResponse":
                            {
                                // The whole SuggestionsResponse subtree goes to the uprei reader,
                                // and its result replaces any earlier pvwzf value.
                                suggestionsReader = uprei.xmfti("SuggestionsResponse");
                                suggestions.pvwzf = suggestionsReader.vccpr(getPecResponse.ReadSubtree());
                                uugem(getPecResponse, "SuggestionsResponse");
                                break;
                            }
                    }
                }

                if (ibdvv)
                    uzcoh(getPecResponse);

            } while (ovvrv(getPecResponse));
        }
        #endregion
    }
}
