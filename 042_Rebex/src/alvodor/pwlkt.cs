using System;
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// Processes the available free/busy time information <see cref="nvkww" />
    /// </summary>
    internal class pwlkt : loqhh<nvkww>
    {
        #region Local Instances //////////////////////////////////////////////////
        edwcc responseMessageReader;
        qfmct freeBusyViewReader;
        #endregion

        #region ...Singleton... //////////////////////////////////////////////////

        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static pwlkt rflpo(string s)
        {
            pwlkt o = nddso.peips<pwlkt>(s);
            if (o == null)
            {
                // Registered after creation so repeated lookups with this tag name share one
                // reader.
                o = new pwlkt(s);
                nddso.qovip(o);
            }
            return o;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="pwlkt" /> class.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        public pwlkt(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Methods... ////////////////////////////////////////////////////
        /// <summary>
        /// Reads response for one mailbox and stores it into available free/busy time information object.
        /// </summary>
        /// <param name="freeBusyResponse">The XML being read.</param>
        public override void uyzam(XmlReader freeBusyResponse, nvkww freeBusyInformation)
        {
            // dive into enclosing element, if necessary
            if (qqgqu(freeBusyResponse))
                uzcoh(freeBusyResponse);

            // Handles one mailbox's response: its status message and its free/busy view. Either
            // may be absent.
            do
            {
                if (freeBusyResponse.NodeType == XmlNodeType.Element || freeBusyResponse.NodeType == XmlNodeType.Attribute)
                {
                    switch (freeBusyResponse.LocalName)
                    {
                        case "ResponseMessage":
                        {
                            responseMessageReader = edwcc.xcolc("ResponseMessage");
                            // The response message is read from a bounded subtree. The outer
                            // reader is then moved past that element.
                            freeBusyInformation.qlvgu = responseMessageReader.vccpr(freeBusyResponse.ReadSubtree());
                            uugem(freeBusyResponse, "ResponseMessage");
                            break;
                        }

                        case "FreeBusyView":
                        {
                            freeBusyViewReader = qfmct.vbhkm("FreeBusyView");
                            // The view is read the same way. A mailbox whose response has no view
                            // leaves this field unset.
                            freeBusyInformation.vcsmg = freeBusyViewReader.vccpr(freeBusyResponse.ReadSubtree());
                            uugem(freeBusyResponse, "FreeBusyView");
                            break;
                        }
                    }
                }

                // The conditional advance works as in the other readers.
                if (ibdvv)
                    uzcoh(freeBusyResponse);

            } while (ovvrv(freeBusyResponse));
        }

        #endregion
    }
}
