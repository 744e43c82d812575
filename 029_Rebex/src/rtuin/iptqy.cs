/*
 * Static helpers that throw the module's ObjectDisposedException and InvalidOperationException
 * with formatted messages, plus kpdey, which walks an exception's wrappers.
 */
using System;
using System.Runtime.CompilerServices;

namespace rtuin
{
	// Common exception triggers for the TLS 1.3 module.
	internal class iptqy
	{
		///////////////////////////////
		// ObjectDisposedException functions
		///////////////////////////////

		public static void vyoxc(System.Type p0)
		{
			// The object name is null, and hhbsn.ojryw puts the type's full name into the message
			// instead.
			throw new System.ObjectDisposedException(null, hhbsn.ojryw(
				"TLS 1.3: Cannot access a disposed instance ({0}).", p0.FullName));
		}


		///////////////////////////////
		// InvalidOperationException functions
		///////////////////////////////

		public static void ahvdm<TObject>(
			)
		{
			throw new System.InvalidOperationException(hhbsn.ojryw(
				"TLS 1.3: Object is not valid ({0}).", typeof(TObject).FullName));
		}


		///////////////////////////////
		// Exception filters
		///////////////////////////////

		public static void vrlwb(System.Exception p0)
		{
			kpdey(null, p0);
		}

		public static void kpdey(string p0, System.Exception p1)
		{
			// Peels one AggregateException level and returns at null, at qxpzl or at a
			// TaskCanceledException with no inner exception. It unwraps hffhg or Tls13Exception
			// one more level before repeating the null and qxpzl check.
			var e = p1;

			if (e is AggregateException)
				e = e.InnerException;

			if (e == null || e is qxpzl)
				return;

			if ((e is System.Threading.Tasks.TaskCanceledException) && e.InnerException == null)
				return;

			if (!(e is hffhg) && !(e is Rebex.Net.Tls13.Tls13Exception))
				return;

			e = e.InnerException;

			if (e == null || e is qxpzl)
				return;
		}
	}
}
