/*
 * Lists a client hello's extensions by walking its raw extension bytes as repeated type, two-byte
 * length and body.
 */
using System;
using System.Collections.Generic;

namespace ntcst {
	internal static class lmdex {
		/// <summary>
		/// Checks for null eagerly, because the iterator below would defer the check until
		/// enumeration.
		/// </summary>
		public static IEnumerable<kmyhz> fpwty(this fwune clientHello) {
			if (clientHello == null) {
				throw new ArgumentNullException("clientHello");
			}
			return lmdex.EnumerateExtensions(clientHello);
		}

		private static IEnumerable<kmyhz> EnumerateExtensions(fwune clientHello) {
			if (clientHello.xlgmo == null || clientHello.xlgmo.Length == 0) {
				yield break;
			}
			using (hohxj reader = bzjum.aiqew.phqmp((fdobv<byte>)clientHello.xlgmo)) {
				while (!mlocv.zgnay(reader)) {
					jgqsg extensionType = (jgqsg)reader.wikef();
					int start = reader.btcwq;
					ushort length = reader.wikef();
					// The slice starts at the length field and spans length + 2 bytes, so each
					// extension's data keeps its length prefix.
					fdobv<byte> data = reader.xznzu().czjfo(start, (int)length + 2);
					reader.tanwp((int)length);
					yield return kmyhz.yuaza(extensionType, data, wtfjb.kfewf);
				}
			}
		}
	}
}
