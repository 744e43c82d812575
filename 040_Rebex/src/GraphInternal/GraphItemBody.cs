/*
 * Pairs a body's content type with its content as two free strings; nothing ties the content's
 * format to the declared type.
 */
namespace GraphInternal
{
    internal class GraphItemBody
    {
        private string contentType;
        private string content;
        public string ContentType {
            get {
                return this.contentType;
            }
            set {
                this.contentType = value;
            }
        }
        public string Content {
            get {
                return this.content;
            }
            set {
                this.content = value;
            }
        }

    }
}
