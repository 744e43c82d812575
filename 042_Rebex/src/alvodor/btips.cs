/*
 * Fills an nxixu from one XML element of tracking data. Plain text children such as Subject,
 * SubmittedTime and the two hop servers are copied into fields, and Sender and PurportedSender are
 * each handed on a subtree reader to a pqdec parser. The Recipients and Properties lists are
 * walked child by child into fresh arrays. Instances come from pdidt, which reuses what
 * nddso.peips returns for a name before building one. Each element matched by name overwrites the
 * field it targets, so a repeated element keeps only its last value, and names the switch does not
 * list are ignored.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class btips : loqhh<nxixu>
    {
        /// <summary>
        /// Holds the pqdec used for the most recent Sender, PurportedSender or Mailbox element; it
        /// is reassigned before each use, so nothing carries over between elements.
        /// </summary>
        private pqdec mailboxParser;

        /// <summary>
        /// Set to the rbrtk fetched for each TrackingPropertyType child of Properties, just before
        /// that child is parsed.
        /// </summary>
        private rbrtk propertyParser;

        /// <summary>
        /// Returns what nddso.peips yields for name; only when that is null is a new btips built,
        /// passed to nddso.qovip and returned.
        /// </summary>
        public static btips pdidt(string name)
        {
            btips m = nddso.peips<btips>(name);
            if ((m == null))
            {
                m = new btips(name);
                nddso.qovip(m);
            }
            return m;
        }

        public btips(string name) : 
                base(name)
        {
        }

        /// <summary>
        /// Dispatches on LocalName for both element and attribute nodes and writes into target as
        /// it goes; target is changed in place and nothing is returned.
        /// </summary>
        public override void uyzam(XmlReader reader, nxixu target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "Subject":
                            // For an empty <Subject/> the field keeps its prior value; otherwise
                            // Read moves onto the text child, whose Value becomes the subject.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string subject = reader.Value;
                                target.nequd = subject;
                            }
                            break;
                        case "Sender":
                            this.mailboxParser = pqdec.rqahu("Sender");
                            // ReadSubtree gives the pqdec a reader bounded by the Sender element,
                            // so the nested mailbox markup is parsed apart from this loop.
                            target.awzfa = this.mailboxParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Sender");
                            break;
                        case "PurportedSender":
                            this.mailboxParser = pqdec.rqahu("PurportedSender");
                            target.jwysp = this.mailboxParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "PurportedSender");
                            break;
                        case "Recipients":
                            // Each Mailbox child is parsed into a list that replaces domwc
                            // wholesale: an empty Recipients yields a zero-length array, not null,
                            // and recipients already on target are discarded.
                            XmlReader recipientsReader = reader.ReadSubtree();
                            List<scuaw> recipients = new List<scuaw>();
                            while ((this.stmtu(recipientsReader) == true))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = recipientsReader.LocalName;
                                    switch (childName)
                                    {
                                        case "Mailbox":
                                            this.mailboxParser = pqdec.rqahu("Mailbox");
                                            recipients.Add(this.mailboxParser.vccpr(recipientsReader.ReadSubtree()));
                                            this.uugem(reader, "Mailbox");
                                            break;
                                    }
                                }
                                // uzcoh is called on the child reader on every pass, whether or
                                // not the child matched Mailbox.
                                this.uzcoh(recipientsReader);
                            }
                            target.domwc = recipients.ToArray();
                            break;
                        case "SubmittedTime":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string submittedTime = reader.Value;
                                // Convert.ToDateTime parses with the current culture; text it
                                // cannot parse throws FormatException and stops the whole parse.
                                target.qwaix = System.Convert.ToDateTime(submittedTime);
                            }
                            break;
                        case "MessageTrackingReportId":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string reportId = reader.Value;
                                target.sdgcq = reportId;
                            }
                            break;
                        case "PreviousHopServer":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string previousHopServer = reader.Value;
                                target.ozeei = previousHopServer;
                            }
                            break;
                        case "FirstHopServer":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string firstHopServer = reader.Value;
                                target.vlncn = firstHopServer;
                            }
                            break;
                        case "Properties":
                            // Properties is collected the same way as Recipients: one entry per
                            // TrackingPropertyType child, assigned to lwhxc as a fresh array.
                            XmlReader propertiesReader = reader.ReadSubtree();
                            List<beqns> properties = new List<beqns>();
                            while ((this.stmtu(propertiesReader) == true))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = propertiesReader.LocalName;
                                    switch (childName)
                                    {
                                        case "TrackingPropertyType":
                                            this.propertyParser = rbrtk.rvgaq("TrackingPropertyType");
                                            properties.Add(this.propertyParser.vccpr(propertiesReader.ReadSubtree()));
                                            this.uugem(reader, "TrackingPropertyType");
                                            break;
                                    }
                                }
                                this.uzcoh(propertiesReader);
                            }
                            target.lwhxc = properties.ToArray();
                            break;
                    }
                }
                // When ibdvv is true the outer reader is passed to uzcoh before ovvrv is asked
                // whether to loop again.
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            return;
        }
    }
}
