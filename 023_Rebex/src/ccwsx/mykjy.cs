/*
 * Abstract operations that yield an njqlr response, one computing it on demand and one backed by a
 * stored value.
 */
namespace ccwsx
{
	internal abstract class ResponseOperation : oxhxj
    {
        public abstract njqlr GetResponse();

        public ResponseOperation(apfyu a0, caqev a1) : base(a0, a1)
        {

        }
    }

    internal abstract class StoredResponseOperation : ResponseOperation
    {
        public abstract njqlr Response { get; }

        public StoredResponseOperation(apfyu a0, caqev a1) : base(a0, a1)
        {
        }

        /// <summary>
        /// Returns the stored Response, so subclasses supply only that property.
        /// </summary>
        public override njqlr GetResponse()
        {
            return Response;
        }
    }
}
