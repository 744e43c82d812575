/*
 * Singleton jkcrx: githt returns the one instance made by the private constructor. Both methods
 * pass data through znewn.wszla, and xajmw first calls znewn.gxkpr.
 */
namespace tvxml
{
    internal class moqsf : jkcrx
    {
        public static jkcrx githt {
            get
            {
                return instance;
            }
        }
        private moqsf()
        {
        }
        public znewn xajmw(byte[] data)
        {
            znewn.gxkpr();
            return znewn.strpe(znewn.wszla(data));
        }
        public void izpxi(byte[] data, znewn value)
        {
            znewn.lhfqe(znewn.wszla(data), value);
        }
        private static readonly jkcrx instance = new moqsf();
    }
}
