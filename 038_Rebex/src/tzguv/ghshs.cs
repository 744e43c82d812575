/*
 * Handles the top-level ContentInfo of a CMS/PKCS #7 message as it is parsed element by element.
 * Element 0 goes to an xyhcm envelope, which records the content type. The content element is then
 * sent to a handler: either one fixed at construction, which must match an expected type, or one
 * returned by the overridable baval when the expected type is ujfia. hkgcg fails if no content
 * element arrived, and wgofq passes the same envelope and wrapped handler to an nlmwj.
 */
using System.Security.Cryptography;

namespace tzguv
{
    internal class ghshs : xlbgj
    {
        /// <summary>
		/// Gets the inner envelope (available when buffering a non-data sub-object).
		/// </summary>
		public wizuq dkisp => envelope?.tjnat;

        /// <summary>
        /// The handler is chosen later by baval, or the content element is skipped when p0 is true.
        /// </summary>
        internal ghshs(bool p0)
        {
            ignoreContent = p0;
            expectedType = iusyi.ujfia;
            envelope = new xyhcm();
        }

        /// <summary>
        /// Fixes the handler p0 and the content type p1 it must match; a non-null p2 is given to
        /// the new envelope.
        /// </summary>
        internal ghshs(xlbgj p0, iusyi p1, wizuq p2)
        {
            if (p2 != null)
                envelope = new xyhcm(p2);
            else
                envelope = new xyhcm();

            expectedType = p1;
            contentHandler = p0;
        }

        /// <summary>
        /// Returns null here, so with the ujfia expectation and content not ignored, a content
        /// element throws unless a subclass supplies a handler.
        /// </summary>
        protected virtual xlbgj baval()
        {
            return null;
        }

        void xlbgj.nilog(xkjxt p0, bool p1, int p2)
        {
            tsujt.xjvyx(xkjxt.fcdgo, p0, p1);
        }

        xlbgj xlbgj.ecuha(xkjxt p0, bool p1, int p2)
        {
            switch (p2)
            {
                case 0: // doc element
                    return envelope;

                case 65536: // content element
                    contentFound = true;
                    if (expectedType == iusyi.ujfia)
                    {
                        if (ignoreContent)
                            return null;

                        contentHandler = baval();
                        if (contentHandler == null)
                        {
                            throw new CryptographicException("Unsupported content type '" + envelope.tjnat.xtwrs + "'.");
                        }
                    }
                    else
                    {
                        // Reads the content-type OID recorded while element 0 was parsed, so the
                        // envelope must be complete by now: signedData needs tbztz, while
                        // envelopedData and authEnvelopedData need uofmt.
                        switch (envelope.tjnat.xtwrs)
                        {
                            case "1.2.840.113549.1.7.2":
                                if (expectedType == iusyi.tbztz)
                                    break;
                                throw new CryptographicException("Unexpected content type.");

                            case "1.2.840.113549.1.7.3":
                            case "1.2.840.113549.1.9.16.1.23":
                                if (expectedType == iusyi.uofmt)
                                    break;
                                throw new CryptographicException("Unexpected content type.");

                            default:
                                throw new CryptographicException("Unexpected content type.");
                        }
                    }

                    return new wmozy(contentHandler, 0);
            }

            return null;
        }

        /// <summary>
        /// The bytes of this element are not needed and are dropped.
        /// </summary>
        void xlbgj.bgiyw(byte[] p0, int p1, int p2)
        {
            
        }

        /// <summary>
        /// contentFound is also set when the content is ignored, so this fails only when no content
        /// element arrived at all.
        /// </summary>
        void xlbgj.hkgcg()
        {
            if (!contentFound)
                throw new CryptographicException("Content was not found.");
        }

        void xlbgj.wgofq(nlmwj p0)
        {
            p0.bybgd(new xlbgj[] { envelope, new wmozy(contentHandler, 0) });
        }

        private readonly xyhcm envelope;
        private xlbgj contentHandler;
        private readonly bool ignoreContent;
        private readonly iusyi expectedType;

        private bool contentFound;
    }
}
