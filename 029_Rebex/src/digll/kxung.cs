/*
 * An exception that carries an rlfnw status for HTTP response failures and can point back to the
 * cssjv response. The status is stored in Exception.Data under an et.fi key. The response field is
 * NonSerialized, so it is null after deserialization. The three shorter constructors forward to
 * the four-argument one, which also maps the status to a ubtsr fault type in fzzvt.
 */
using System;
using System.Runtime.Serialization;

using Rebex;

namespace digll
{
	/// <summary>
	/// Represents an exception raised while processing an HTTP response.
	/// </summary>
	[Serializable]
	internal class kxung : miguc
	{
		internal const string mtbdp = "HttpStatus";

		[NonSerialized]
		private readonly cssjv response;

		/// <summary>
		/// Gets the status identifying the type of issue; the value is stored in <see cref="Exception.Data"/>.
		/// </summary>
		public rlfnw sjdvj
		{
			get
			{
				object value = Data[et.fi(5626)];
				// A missing entry or a value of another type reads as pcvkv.
				return value is rlfnw ? (rlfnw)value : rlfnw.pcvkv;
			}
			private set { Data[et.fi(5626)] = value; }
		}

		public cssjv yujxj
		{
			get { return response; }
		}

		#region .ctor

		internal kxung(string message, rlfnw status)
			: this(message, status, null, null)
		{
		}

		internal kxung(string message, rlfnw status, cssjv response)
			: this(message, status, response, null)
		{
		}

		internal kxung(string message, rlfnw status, Exception innerException)
			: this(message, status, null, innerException)
		{
		}

		internal kxung(string message, rlfnw status, cssjv response, Exception innerException)
			: base(message, innerException)
		{
			sjdvj = status;
			this.response = response;
			fzzvt = GetFaultType(status);
		}

		/// <summary>
		/// qnjgu and oevqs share ysyuc; any status not listed falls back to mxafv.
		/// </summary>
		private static ubtsr GetFaultType(rlfnw status)
		{
			switch (status)
			{
				case rlfnw.qnjgu: return ubtsr.ysyuc;
				case rlfnw.oevqs: return ubtsr.ysyuc;
				case rlfnw.oqpit: return ubtsr.vcpmd;
				case rlfnw.kqjsi: return ubtsr.nnsve;
				case rlfnw.rlnkk: return ubtsr.tpvwq;
				case rlfnw.mshfx: return ubtsr.ztoyz;
				case rlfnw.zsqen: return ubtsr.pujrd;
				default: return ubtsr.mxafv;
			}
		}

		/// <summary>
		/// Restores base state only; the response reference is not carried over.
		/// </summary>
		public kxung(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion .ctor
	}
}
