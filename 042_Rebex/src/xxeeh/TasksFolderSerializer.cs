/*
 * Fills an rtmre from a tasks folder element by passing every element or attribute node, with the
 * same target, to FolderSerializer.mtkvd; it adds no names of its own.
 */
namespace xxeeh
{
    using System;
    using System.Xml;

    internal class TasksFolderSerializer : qcrqy<rtmre>
    {
        private FolderSerializer folderSerializer;

        public static TasksFolderSerializer Get(string elementName)
        {
            var serializer = ishkr.iscur<TasksFolderSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new TasksFolderSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public TasksFolderSerializer(string elementName)
            : base(elementName)
        {
            // Obtained with a null element name through FolderSerializer.Get, which builds and
            // registers one if ishkr.iscur has none.
            this.folderSerializer = FolderSerializer.Get(null);
        }

        public override void mtkvd(XmlReader reader, rtmre target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The nested call runs its own loop on the same reader before this loop's
                    // nkzhl and tlkha checks.
                    this.folderSerializer.mtkvd(reader, target);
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
