/*
 * Serves as the last fallback for the recurrence readers. liwoz walks the reader with the same
 * qqgqu, uzcoh, ibdvv and ovvrv steps as the other readers, but it reads no value and never
 * touches its toxay item.
 */
namespace alvodor
{
    internal class wfifh : hzbur
    {

		public static wfifh uhwfo(string name)
        {
            wfifh instance = nddso.peips<wfifh>(name);
            if (instance == null) {
                instance = new wfifh(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public wfifh(string name) : base(name)
        {
		}
        public void liwoz(System.Xml.XmlReader reader, toxay item)
        {
            if (qqgqu(reader))
            {
				uzcoh(reader);
			}
            do
            {
                if (ibdvv)
                {
					uzcoh(reader);
				}
            }
            while (ovvrv(reader));
        }
    }
}
