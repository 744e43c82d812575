/*
 * Fills an HZJ from the children of one XML element, with no nested readers and no fallback
 * reader. Nine properties are copied verbatim as strings. GroupType is converted by WHR.Parse,
 * IsMember and IsPinned by Convert.ToBoolean, and JoinDate by Convert.ToDateTime; each of these
 * four also sets its Specified flag. Names outside the switch are ignored. GetReader shares one
 * instance per name through EmbeddedPool, and because the class holds no fields, reuse carries no
 * state between calls.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class VWR : PA<HZJ>
    {

        public VWR(string p_name)
            : base(p_name)
        {
        }

        /// <summary>
        /// Returns the pooled reader for p_name, creating and adding one when EmbeddedPool.Get
        /// returns null.
        /// </summary>
        public static VWR GetReader(string p_name)
        {
            VWR t_item = EmbeddedPool.Get<VWR>(p_name);
            if (t_item == null)
            {
                t_item = new VWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        public override void Parse(XmlReader p_reader, HZJ p_obj)
        {
            // The if governs only FastSkip; the do loop runs in every case and handles the entry
            // node first.
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        // With no default branch, unknown child names pass through this switch
                        // untouched and are left to the skip step.
                        switch (p_reader.LocalName)
                        {
                            case "Alias":
                                // String cases share one rule: a self-closing element keeps any
                                // previous value, and an open-and-close pair with no text stores
                                // an empty string because the reader then sits on the end tag.
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var alias = p_reader.Value;
                                    p_obj.Alias = alias;
                                }
                                    break;
                            case "CalendarUrl":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var calendarUrl = p_reader.Value;
                                    p_obj.CalendarUrl = calendarUrl;
                                }
                                    break;
                            case "DisplayName":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var displayName = p_reader.Value;
                                    p_obj.DisplayName = displayName;
                                }
                                    break;
                            case "ExternalDirectoryObjectId":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var externalID = p_reader.Value;
                                    p_obj.ExternalDirectoryObjectId = externalID;
                                }
                                    break;
                            // The flag is set only after WHR.Parse returns, so if that call
                            // throws, GroupTypeSpecified stays false.
                            case "GroupType":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var groupType = p_reader.Value;
                                    p_obj.GroupType = WHR.Parse(groupType);
                                    p_obj.GroupTypeSpecified = true;
                                }
                                    break;
                            case "InboxUrl":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var inboxUrl = p_reader.Value;
                                    p_obj.InboxUrl = inboxUrl;
                                }
                                    break;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding whitespace; other text such as "1" or "0" throws
                            // FormatException before the flag is set.
                            case "IsMember":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var isMember = p_reader.Value;
                                    p_obj.IsMember = Convert.ToBoolean(isMember);
                                    p_obj.IsMemberSpecified = true;
                                }
                                    break;
                            // Same conversion and flag rules as IsMember.
                            case "IsPinned":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var isPinned = p_reader.Value;
                                    p_obj.IsPinned = Convert.ToBoolean(isPinned);
                                    p_obj.IsPinnedSpecified = true;
                                }
                                    break;
                            // Convert.ToDateTime parses with the current culture; text ending in Z
                            // or carrying an offset yields a value converted to local time.
                            // Unparseable text throws FormatException, and the flag stays false.
                            case "JoinDate":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var joinDate = p_reader.Value;
                                    p_obj.JoinDate = Convert.ToDateTime(joinDate);
                                    p_obj.JoinDateSpecified = true;
                                }
                                    break;
                            case "LegacyDn":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var legacyDn = p_reader.Value;
                                    p_obj.LegacyDn = legacyDn;
                                }
                                    break;                          
                            // The remaining string cases follow the same copy rule as Alias.
                            case "PeopleUrl":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var peopleUrl = p_reader.Value;
                                    p_obj.PeopleUrl = peopleUrl;
                                }
                                    break;
                            case "PhotoUrl":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var photoUrl = p_reader.Value;
                                    p_obj.PhotoUrl = photoUrl;
                                }
                                    break;
                            case "SmtpAddress":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var smtpAddress = p_reader.Value;
                                    p_obj.SmtpAddress = smtpAddress;
                                }
                                    break;
                        }
                    }
                    if (SchemaMatched)
                        FastSkip(p_reader);
                }
                while (ReadNext(p_reader));
        }

    }
}
