/*
 * Exposes the Type of a private, empty nested class through a public static read-only field.
 */
using System;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;

namespace hpetd {
	static class ezxoi {

		public static readonly Type SessionType = typeof(FtpSession);

		class FtpSession {

			public FtpSession() {
			}

		}
	}
}
