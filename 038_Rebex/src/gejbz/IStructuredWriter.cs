/*
 * Tag-based writer: headers take a ucpwz tag, a constructed flag and a length, OpenTag returns
 * another writer, and raw bytes or jguuq values can be written.
 */
namespace gejbz
{
    internal interface IStructuredWriter
    {
        void WriteTag(ucpwz tag, bool constructed, int length);

        IStructuredWriter OpenTag(ucpwz tag, bool constructed, int length);

        void WriteBytes(byte[] buffer, int offset, int count);

        void Close();

        void Write(jguuq value);
    }
}
