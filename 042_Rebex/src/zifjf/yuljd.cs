/*
 * Returns a shared yuljd for each local name and namespace pair, looking it up in xrpdl first and
 * creating and registering it only when none exists.
 */
namespace zifjf
{
    internal partial class yuljd : oapbu
    {
        public static yuljd vleyn(string localName, string namespaceUri)
        {
            // The lookup key is the namespace, a slash, then the local name, so "urn:x" and "a"
            // give "urn:x/a".
            yuljd instance = xrpdl.objmg<yuljd>(namespaceUri + "/" + localName);
            if (instance == null)
            {
                instance = new yuljd(localName, namespaceUri);
                xrpdl.uexvo(instance);
            }

            return instance;
        }

        public yuljd(string localName, string namespaceUri) : base(localName, namespaceUri)
        {

        }
    }
}
