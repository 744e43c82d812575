/*
 * Contract exposing six int settings, a flag, a LogLevel, an Encoding and strings. It also offers
 * a generic call that takes a ccdkf and a T and returns a T, an exception report for a udegh, and
 * formatted logging.
 */
using System;
using System.Text;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace wvwnv
{
	internal interface zruuv
	{
		T cvbhz<T>(ccdkf p0, T p1);

		int skwhk
		{
			get;
		}

		int qfigh
		{
			get;
		}

		int nuwjk
		{
			get;
		}

		int ssemh
		{
			get;
		}

		int rdppd
		{
			get;
		}

		int jdtxt
		{
			get;
		}

		bool wwxer
		{
			get;
		}

		LogLevel zdlzx
		{
			get;
		}

		gtqyn alhuz();

		string oknxu();

		object jfzpd
		{
			get;
		}

		string dfsqu
		{
			get;
		}

		/// <summary>
		/// Returns a bool and, through out parameters, yields an int and an sfrxn built from a
		/// pczks, a bmhul, a string and a wyjvh.
		/// </summary>
		bool abtqi(pczks p0, bmhul p1, string p2, wyjvh p3, out int p4, out sfrxn p5);

		Encoding eftst();

		void lqqit(udegh p0, Exception p1);

		void nbbib(LogLevel p0, string p1, params object[] p2);
	}
}
