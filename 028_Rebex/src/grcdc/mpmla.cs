/*
 * Interface offering a generic mquys keyed by an mzqza that also takes a default value of the same
 * type, six int properties, an Encoding from ahhlu, and yadxg taking a format string with
 * arguments. vzvyn returns a bool and passes back an int code and an sssou through out parameters.
 */
using System;

namespace grcdc
{
	internal interface mpmla
	{
		T mquys<T>(mzqza option, T defaultValue);

		int kwelk { get; }

		int pxvcr { get; }

		int aabrx { get; }

		int wtikr { get; }

		int bayli { get; }

		int anreg { get; }

		bool zsjxz { get; }

		scnxi dhygj { get; }

		phvhi rdxtf();

		string qgyek();

		object wvfvk { get; }

		string eoqas { get; }

		bool vzvyn(fccli client, sxjil logger, string name, jcyzf context, out int code, out sssou result);

		System.Text.Encoding ahhlu();

		void tnhzv(pgsvb channel, System.Exception error);

		void yadxg(scnxi level, string format, params object[] args);
    }
}
