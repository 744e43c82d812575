/*
 * Builds a type-50 message: user name, service name, method name, then an optional method-specific
 * tail prepared ahead of time in methodData. Each constructor or the factory pcpsz fixes the
 * method name and serializes its own tail at once, so csnyw only appends those bytes as they are.
 * Constructors take the service name first, but the wire order puts the user name first.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class tevni : ixoqg
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 50);
			jcsgo.mkzpz(writer, this.userName);
			jcsgo.mkzpz(writer, this.serviceName);
			jcsgo.mkzpz(writer, this.methodName);
			// With the two-argument constructor methodData stays null, and the message ends after
			// the method name.
			if (this.methodData != null)
			{
				jcsgo.tggxo(writer, this.methodData, true);
			}
		}

		private tevni()
		{
		}

		/// <summary>
		/// The tail is the key count followed by each key's vgbrb(text).sojqk() bytes, written as
		/// an explicit length and then the raw bytes. Passing true to tggxo fits this, because the
		/// length was written just before. Two keys give the count 2 and then two length/bytes
		/// pairs.
		/// </summary>
		public static tevni pcpsz(string serviceName, string userName, string[] keys)
		{
			tevni result = new tevni();
			result.serviceName = serviceName;
			result.userName = userName;
			result.methodName = "K1";
			tpbsu writer = new tpbsu(bdnvk.chbdp);
			jcsgo.uqizs(writer, (uint)keys.Length);
			foreach (string text in keys)
			{
				byte[] array = new vgbrb(text).sojqk();
				jcsgo.uqizs(writer, (uint)array.Length);
				jcsgo.tggxo(writer, array, true);
			}
			result.methodData = writer.ToArray();
			return result;
		}

		public tevni(string serviceName, string userName)
		{
			this.serviceName = serviceName;
			this.userName = userName;
			this.methodName = "n1";
		}

		public tevni(string serviceName, string userName, string password, Encoding encoding) : this(serviceName, userName)
		{
			this.methodName = "i4";
			tpbsu writer = new tpbsu(encoding);
			// A leading false flag marks the form with one password; the next overload writes true
			// and two passwords, old before new. Both use the caller's encoding, while the other
			// tails use bdnvk.chbdp.
			jcsgo.qmdxc(writer, false);
			jcsgo.mkzpz(writer, password);
			this.methodData = writer.ToArray();
		}

		public tevni(string serviceName, string userName, string oldPassword, string newPassword, Encoding encoding) : this(serviceName, userName)
		{
			this.methodName = "i4";
			tpbsu writer = new tpbsu(encoding);
			jcsgo.qmdxc(writer, true);
			jcsgo.mkzpz(writer, oldPassword);
			jcsgo.mkzpz(writer, newPassword);
			this.methodData = writer.ToArray();
		}

		public tevni(string serviceName, string userName, string[] submethods) : this(serviceName, userName)
		{
			this.methodName = "i5";
			tpbsu writer = new tpbsu(bdnvk.chbdp);
			// An empty string comes before the submethod name list.
			jcsgo.mkzpz(writer, "");
			jcsgo.uenjq(writer, submethods);
			this.methodData = writer.ToArray();
		}

		public tevni(string serviceName, string userName, byte[] sessionId, aktkx key, string algorithm, bool sign, bool option) : this(serviceName, userName)
		{
			this.methodName = "c2";
			tpbsu writer = new tpbsu(bdnvk.chbdp);
			// When sign is false, the tail ends after the algorithm name and key blob.
			jcsgo.qmdxc(writer, sign);
			jcsgo.mkzpz(writer, algorithm);
			jcsgo.tggxo(writer, key.gauor(algorithm), false);
			if (sign)
			{
				// The signed data is the session id, the type byte 50, the user, service and
				// method names, then the tail written so far. It is built before the signature is
				// appended, so the signature never covers itself.
				tpbsu signedWriter = new tpbsu(bdnvk.chbdp);
				jcsgo.tggxo(signedWriter, sessionId, false);
				jcsgo.dmgmj(signedWriter, 50);
				jcsgo.mkzpz(signedWriter, this.userName);
				jcsgo.mkzpz(signedWriter, this.serviceName);
				jcsgo.mkzpz(signedWriter, this.methodName);
				// Only the first Length bytes of writer's buffer are copied in.
				signedWriter.Write(writer.GetBuffer(), 0, (int)writer.Length);
				byte[] array = signedWriter.ToArray();
				byte[] array2 = key.newba(array, algorithm, option);
				jcsgo.tggxo(writer, array2, false);
			}
			this.methodData = writer.ToArray();
		}

		private string userName;

		private string serviceName;

		private string methodName;

		private byte[] methodData;
	}
}
