/*
 * Wraps one boolean flag, set to false on construction and exposed read-write.
 */
namespace draralor
{
    internal class cytrv
    {
        public cytrv()
        {
            fknwy = false;
        }

        private bool state;
        public bool fknwy
        {
            get { return state; }
            set { state = value; }
        }
    }
}
