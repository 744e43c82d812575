/*
 * Extension checks over mnnyq that read either its whqel exception or its wcsal alert and pass
 * reied a handler lambda plus a fallback lambda. The predicates classify the outcome by exception
 * type, by cancellation state or by alert description. jvlmr and ioeeg instead turn the outcome
 * into a Tls13Exception or a bcrir alert. Every method except exzhf throws ArgumentNullException
 * on a null p0.
 */
using System;

namespace rtuin
{
	// TryCatchExtensions

	internal static class bewqw
	{
		public static bool gxmzo(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.whqel;

			return e.reied(
				(Exception p) =>
					p is umhiw,
				() => false);
		}

		public static bool onalz(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.whqel;

			return e.reied(
				(Exception p) =>
					p is qxpzl,
				() => false);
		}

		/// <summary>
		/// A cancellation passes through unchanged only while p1.pkdyx has no request. Otherwise it
		/// falls to the later checks: qxpzl passes through, matches of atfxi.tzjmg become timeout
		/// errors, and the rest are wrapped with wukuj and wcsal.
		/// </summary>
		public static Exception jvlmr(this mnnyq p0, vabek p1)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.whqel;

			return e.reied(
				(Exception p) =>
				{
					var t = p as OperationCanceledException;
					if (t != null)
					{
						if (!p1.pkdyx.IsCancellationRequested)
							return p;
					}

					if (p is qxpzl)
						return p;

					if (atfxi.tzjmg(p))
						return Rebex.Net.Tls13.Tls13Exception.CreateTimeoutTls13Exception(p);

					return Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(p0.wukuj, p, p0.wcsal);
				},
				() =>
					Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(string.IsNullOrEmpty(p0.wukuj) ? rbkmt.hztsu(p0.wcsal) : p0.wukuj, null, p0.wcsal)
				);
		}

		public static bool ewhhw(this mnnyq p0, vabek p1)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.whqel;

			return e.reied(
				(Exception p) =>
				{
					// True only for a cancellation that the token in p1 did not request.
					if (p is OperationCanceledException)
						return !p1.pkdyx.IsCancellationRequested;

					return false;
				},
				() => false
				);
		}

		public static bool mijse(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.whqel;

			if (e.alkxh)
				if (e.zrtmu() is OperationCanceledException)
					return true;

			return false;
		}

		public static bool exzhf(this mnnyq p0)
		{
			var e = p0.wcsal;

			return e.reied(
				(bcrir p) =>
					p.rgrau == Rebex.Net.Tls13.AlertProtocol.AlertDescription.CloseNotify,
				() => false
				);
		}

		public static bcrir ioeeg(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.wcsal;
			// Falls back to a Fatal alert whose description swfoo.erdrt maps from whqel's
			// exception, or InternalError.
			return e.reied(
				p => p,
				() => new bcrir(tgtzv.Fatal, p0.whqel.reied(
					(Exception x) => swfoo.erdrt(x),
					() => Rebex.Net.Tls13.AlertProtocol.AlertDescription.InternalError))
				);
		}

		public static bool zfgge(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			// When aacbk is set, this returns false before whqel is looked at; otherwise only a
			// cancellation gives false.
			if (p0.aacbk) return false;

			var e = p0.whqel;

			return e.reied(
				(Exception p) =>
					!(p is OperationCanceledException),
				() => true
				);
		}

		public static bool tqnfi(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.wcsal;

			return e.reied(
				(bcrir p) =>
					p.rgrau == Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadRecordMac,
				() => false
				);
		}

		public static bool hyxvf(this mnnyq p0)
		{
			if (p0 == null) throw new ArgumentNullException("error");
			var e = p0.whqel;

			if (e.alkxh)
				return atfxi.tzjmg(e.zrtmu());

			return false;
		}
	}
}
