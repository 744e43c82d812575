/*
 * Declares ppmwp, the host contract that cmkdc logs through. It offers option lookup by qoqws key
 * with a caller-supplied default, integer and flag properties, and a factory for gpjnw. It also
 * provides a text encoding, an error callback with a hapfl source, and yjpba, which returns an
 * exit code and a handler through out parameters. Its logging methods take a LogLevel with a
 * message, with one to three arguments, or with a params array, and wbsiu tests a level.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal interface ppmwp
	{
		T mirxn<T>(qoqws option, T defaultValue);
		
		int gkkai { get; }

		int mhjhd { get; }

		int mriew { get; }

		int wmyuf { get; }

		int sknjp { get; }

		int tpdmq { get; }

		bool dowmp { get; }

		LogLevel nntwi { get; }

		gpjnw nkijj();

		string mrpzj();

		object atshu { get; }

		string ulrii { get; }

		string ltdwz { get; }

		bool yjpba(xkmqe session, skqfk output, string command, zywqh options, out int exitCode, out zxtaf handler);

		System.Text.Encoding utsxy();
		
		void hcoob(hapfl source, Exception error);

		bool wbsiu(LogLevel level);
		
		void ohjyy(LogLevel level, string message);

		void wnrlr(LogLevel level, string format, object arg0);

		void svfey(LogLevel level, string format, object arg0, object arg1);

		void lopff(LogLevel level, string format, object arg0, object arg1, object arg2);

		void lsvyo(LogLevel level, string format, params object[] args);
	}
}
