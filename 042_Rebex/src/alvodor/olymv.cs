/*
 * Reads one attendee element into an hrlhy item. A nested Mailbox element is read by the pqdec
 * reader over its own subtree. Four text elements fill the response type, the last response time,
 * and the proposed start and end. Each of those four fields has a companion flag that is set to
 * true once a value is stored, so an absent or self-closing element leaves its flag as it was. The
 * switch has no default case, so other elements are ignored.
 */
using System;

namespace alvodor
{
    internal class olymv : loqhh<hrlhy>
    {
		private pqdec mailboxReader;

		public static olymv tvjgd(string name)
        {
            olymv instance = nddso.peips<olymv>(name);
            if (instance == null) {
                instance = new olymv(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public olymv(string name) : base(name)
        {
		}
        public override void uyzam(System.Xml.XmlReader reader, hrlhy item)
        {
            if (qqgqu(reader))
            {
				uzcoh(reader);
			}
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
						case "Mailbox": {

							// The pqdec reader is fetched by name on each match rather than kept
							// from the constructor. It is then fed a subtree bounded to this
							// Mailbox element.
							mailboxReader = pqdec.rqahu("Mailbox");
                            var subtree = reader.ReadSubtree();
                            item.gstsl = mailboxReader.vccpr(subtree);
                            uugem(reader, "Mailbox");

							break;
						}
						case "ResponseType": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // xapge.smvbn converts the response-type text. hfdii marks that
							    // phzln now holds a value that was read.
							    item.phzln = xapge.smvbn(value);
								 	item.hfdii = true;
						
                            }

							break;
						}
						case "LastResponseTime": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The response time is parsed with Convert.ToDateTime, which throws
							    // on text it cannot parse.
							    item.fiedy = Convert.ToDateTime(value);
								 	item.zrrea = true;
						
                            }

							break;
						}
						case "ProposedStart": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Unlike LastResponseTime, the proposed times use XmlConvert with
							    // RoundtripKind. A trailing Z gives a UTC DateTime, an offset
							    // gives local time, and text with no zone gives an Unspecified
							    // kind.
							    item.anabp = System.Xml.XmlConvert.ToDateTime(
							        value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
								 	item.dszqp = true;
						
                            }

							break;
						}
						case "ProposedEnd": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.jfdzl = System.Xml.XmlConvert.ToDateTime(
							        value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
								 	item.xvpuk = true;
						
                            }

							break;
						}
                    }

                }
                if (ibdvv)
                {
					uzcoh(reader);
				}
            }
            while (ovvrv(reader));
        }
    }
}
