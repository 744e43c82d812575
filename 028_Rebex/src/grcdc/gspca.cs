/*
 * Disposable interface exposing two endpoints, two DateTime values, an ofsph value, an sxnpx array
 * from tvrpe, and an evrzy event whose data is wsztv wrapping an Exception.
 */
using System;
using System.Net;

namespace grcdc
{
    internal interface gspca : IDisposable
	{
		int rzqno { get; }

		object hepvs { get; set; }

		object ldghm { get; }

		EndPoint wpxjd { get; }

		string gjxry { get; }

		EndPoint ymmei { get; }

		fwzzs arceu { get; set; }

		sxnpx[] tvrpe();

		void gdgam();

		void sekvr();

		event EventHandler<wsztv<Exception>> evrzy;

		ofsph ilrbi { get; }

		DateTime mwidg { get; }

		DateTime ljwjd { get; }
	}
}
