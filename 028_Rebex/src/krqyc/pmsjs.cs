/*
 * Wraps a single text in a message of type qoqdq. On the wire the text is followed by a language
 * tag string.
 */
using Rebex.Net.Protocols.Ssh;
using System;

namespace krqyc
{
    internal class pmsjs : nauuh
    {
        private string text;

        protected override void jcdgf(fzgkq writer)
        {
            writer.jpotq(text);
            writer.jpotq(""); // the local user language tag
        }

        public pmsjs(fzgkq reader)
            : base(slale.qoqdq)
        {
            try
            {
                text = reader.hhcdo();
                // The incoming tag is read only to move past it and is not kept, so semkg returns
                // just the text and jcdgf writes an empty tag back.
                reader.hhcdo(); // the remote user language tag
            }
            catch (Exception ex)
            {
                throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
            }
        }

        public pmsjs(string value)
            : base(slale.qoqdq)
        {
            text = value;
        }

        public string semkg
        {
            get { return text; }
        }
    }
}
