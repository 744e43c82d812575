/*
 * Fills a jlkwv from a managed folder information element, looping over nodes until tlkha(reader)
 * returns false. Each recognised child name reads the text node that follows and stores it: five
 * booleans, two integers and three strings. Each boolean and integer also sets its own companion
 * field to true; the three strings have no such field. Names not listed in the switch fall through
 * it without changing target.
 */
namespace xxeeh
{
    using System;
    using System.Xml;

    internal class ManagedFolderInformationSerializer : qcrqy<jlkwv>
    {
        /// <summary>
        /// Returns the instance ishkr.iscur has for elementName, or builds one and registers it
        /// with ishkr.tznpd when that call returns null.
        /// </summary>
        public static ManagedFolderInformationSerializer Get(string elementName)
        {
            var serializer = ishkr.iscur<ManagedFolderInformationSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ManagedFolderInformationSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public ManagedFolderInformationSerializer(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, jlkwv target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "CanDelete":
                            // Every case here guards with IsEmptyElement. A self-closing tag such
                            // as <CanDelete/> has no text node, so the field and its flag keep
                            // their earlier values. Otherwise Read moves onto the child text.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts "true" or "false" in any letter case,
                                // with surrounding white space trimmed; text such as "1" throws
                                // FormatException.
                                target.dacxb = Convert.ToBoolean(reader.Value);
                                target.pnxpj = true;
                            }

                            break;
                        case "CanRenameOrMove":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.rqjzk = Convert.ToBoolean(reader.Value);
                                target.phjhx = true;
                            }

                            break;
                        case "MustDisplayComment":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.dhztn = Convert.ToBoolean(reader.Value);
                                target.lzjkc = true;
                            }

                            break;
                        case "HasQuota":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.ciqks = Convert.ToBoolean(reader.Value);
                                target.qxbjz = true;
                            }

                            break;
                        case "IsManagedFoldersRoot":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.zkmjk = Convert.ToBoolean(reader.Value);
                                target.glxbv = true;
                            }

                            break;
                        case "ManagedFolderId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Strings are stored as read, with no companion flag and no
                                // conversion that could throw.
                                target.zmbsu = reader.Value;
                            }

                            break;
                        case "Comment":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.mfjuh = reader.Value;
                            }

                            break;
                        case "StorageQuota":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt32 parses base-ten text, so "1048576" gives
                                // 1048576. A value above 2147483647 throws OverflowException, and
                                // non-numeric text throws FormatException.
                                target.yyrcu = Convert.ToInt32(reader.Value);
                                target.qavlw = true;
                            }

                            break;
                        case "FolderSize":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Same int parsing as StorageQuota; the result goes to vyiui and
                                // fmpse is set.
                                target.vyiui = Convert.ToInt32(reader.Value);
                                target.fmpse = true;
                            }

                            break;
                        case "HomePage":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.zkqwa = reader.Value;
                            }

                            break;
                    }
                }

                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
