namespace fvsqv {
    internal class GetSharingFolderElement: rmesq {

        public static GetSharingFolderElement GetOrCreate(string localName, string namespaceUri) {
            // Builds the lookup key as namespace, slash, local name, e.g. "urn:a" and "Folder"
            // give "urn:a/Folder"; when that lookup returns null, a new element is created and
            // registered.
            GetSharingFolderElement element = gqesh.krvcw<GetSharingFolderElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new GetSharingFolderElement(localName, namespaceUri);
                gqesh.ruimz(element);
            }
            return element;
        }

        public GetSharingFolderElement(string localName, string namespaceUri)
      : base(localName, namespaceUri){

        }

        public void WriteElement(System.Xml.XmlWriter writer, int depth) {
            if (quclf != null) {
                // quclf goes in as the local name and nqeqc as the namespace, with the prefix
                // derived from nqeqc.
                writer.WriteStartElement(ubpoj.jakud(nqeqc), quclf, nqeqc);
            }

            // Repeats the null check so an end tag is written only after a start tag.
            if (quclf != null) {
                writer.WriteEndElement();
            }
        }
    }
}
