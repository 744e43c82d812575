/*
 * Abstract qcsvp subclass that forwards both constructor arguments to its base and requires
 * subclasses to implement gkkqk.
 */
using Rebex.Net;
using Rebex.Mail;

namespace wvrtm
{
	internal abstract class tudnn: qcsvp
	{
		public tudnn(wxhut p0, psznx p1): base(p0, p1)
		{
		}

		public abstract loeoy gkkqk();
	}
}
