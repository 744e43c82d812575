/*
 * Holds one named item: its string values, a flag, the offered mepqk<yzwyl> and, once chosen, the
 * selected one and its name. The offered value defaults to mepqk<yzwyl>.vgorb and only changes
 * through the constructor or ytkrc, while zfjzh and pvpko are set by callers; qelax, for example,
 * copies the offered value straight into zfjzh.
 */
namespace tvxml
{
    internal class cgbfj
    {
        [tzvij]
        private aedwa<string> values;
        private string name;
        private bool flag;
        private mepqk<yzwyl> offered;
        private mepqk<yzwyl> selected;
        private string selectedName;
        public cgbfj(string name, aedwa<string> values, bool flag)
            : this(name, values, mepqk<yzwyl>.vgorb, flag)
        {
        }
        public cgbfj(string name, aedwa<string> values, mepqk<yzwyl> offered, bool flag)
        {
            ewgyz = name;
            this.values = values;
            hiwvv = flag;
            auxzo = offered;
        }
        /// <summary>
        /// Replaces only the offered value and leaves any earlier zfjzh selection as it was.
        /// </summary>
        public void ytkrc(mepqk<yzwyl> offered)
        {
            auxzo = offered;
        }
        public string ewgyz
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }
        public aedwa<string> kfdbk
        {
            get
            {
                return values;
            }
        }
        public bool hiwvv
        {
            get
            {
                return flag;
            }
            private set
            {
                flag = value;
            }
        }
        public mepqk<yzwyl> auxzo
        {
            get
            {
                return offered;
            }
            private set
            {
                offered = value;
            }
        }
        /// <summary>
        /// Stays at its default until a caller assigns it, and nothing here keeps it in step with
        /// auxzo.
        /// </summary>
        public mepqk<yzwyl> zfjzh
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }
        public string pvpko
        {
            get
            {
                return selectedName;
            }
            set
            {
                selectedName = value;
            }
        }
    }
}
