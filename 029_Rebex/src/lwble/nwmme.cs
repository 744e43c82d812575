/*
 * Exposes three process-wide key agent instances, for OpenSSH, Pageant and legacy Pageant. Each is
 * created lazily on first access through a static property, which first checks a platform flag and
 * throws PlatformNotSupportedException when the flag is false. Each nested sealed subclass builds
 * one tlkel client for its agent kind, passing 200, and reports that kind through prknd. tartm
 * forwards to the client's xhlxh.
 */
using System;

namespace lwble
{
	/// <summary>
	/// Provides SSH key agent facilities.
	/// </summary>
	public abstract class nwmme
	{
		private const string OpenSshNotSupportedMessage = "OpenSSH authentication agent is not supported on this platform.";

		private const string PageantNotSupportedMessage = "Pageant authentication agent is not supported on this platform.";

		private const string LegacyPageantNotSupportedMessage = "Legacy Pageant authentication agent is not supported on this platform.";

		public static nwmme vcpxr
		{
			get
			{
				// nebqi always returns true, so this check never throws. The two Pageant
				// properties depend on vpdid.eukeu instead.
				if (!nebqi)
				{
					throw new PlatformNotSupportedException("OpenSSH authentication agent is not supported on this platform.");
				}
				return openSshAgent.Value;
			}
		}

		public static nwmme nixaa
		{
			get
			{
				if (!lldxz)
				{
					throw new PlatformNotSupportedException("Pageant authentication agent is not supported on this platform.");
				}
				return pageantAgent.Value;
			}
		}

		public static nwmme lyrkc
		{
			get
			{
				if (!krmar)
				{
					throw new PlatformNotSupportedException("Legacy Pageant authentication agent is not supported on this platform.");
				}
				return legacyPageantAgent.Value;
			}
		}

		/// <summary>
		/// Gets an indicator whether SSH key agent is supported on the current platform.
		/// </summary>
		/// <remarks>
		/// gets an indicator whether SSH key agent is supported on the current platform.
		/// </remarks>
		public static bool nebqi
		{
			get
			{
				return true;
			}
		}

		public static bool lldxz
		{
			get
			{
				return vpdid.eukeu;
			}
		}

		public static bool krmar
		{
			get
			{
				return vpdid.eukeu;
			}
		}

		public abstract cyxyd prknd { get; }

		internal abstract stuhk cwhey { get; }

		/// <summary>
		/// Lazy&lt;T&gt; with its default constructor uses the type's parameterless constructor and
		/// thread-safe initialization, so each agent is created at most once, even if first
		/// accessed concurrently.
		/// </summary>
		private static readonly Lazy<vskui> openSshAgent = new Lazy<vskui>();

		private static readonly Lazy<kgflx> pageantAgent = new Lazy<kgflx>();

		private static readonly Lazy<vcpsz> legacyPageantAgent = new Lazy<vcpsz>();

		/// <summary>
		/// We need a parameterless constructor accessible from our subclasses
		/// but we want to prevent users from inheriting this class.
		/// </summary>
		protected nwmme()
		{
		}

		/// <summary>
		/// Each call goes through the subclass's cwhey, so the result comes from that instance's
		/// single client.
		/// </summary>
		internal hqgrk<aktkx> tartm()
		{
			return cwhey.xhlxh();
		}

		internal sealed class vskui : nwmme
		{
			public vskui()
			{
				stuhk client;
				// The OpenSSH agent picks its client type from vpdid.eukeu: gumdq when it is false
				// and kdlic when it is true. Both use kind cyxyd.kxber and 200.
				if (!vpdid.eukeu)
				{
					client = new tlkel<gumdq>(cyxyd.kxber, 200);
				}
				else
				{
					client = new tlkel<kdlic>(cyxyd.kxber, 200);
				}
				this.agentClient = client;
			}

			private readonly stuhk agentClient;

			public override cyxyd prknd
			{
				get
				{
					return cyxyd.kxber;
				}
			}

			internal override stuhk cwhey
			{
				get
				{
					return agentClient;
				}
			}
		}

		internal sealed class kgflx : nwmme
		{
			public kgflx()
			{
				// The Pageant agent always uses a kdlic client, whereas the legacy one below uses
				// ynbng.
				this.agentClient = new tlkel<kdlic>(cyxyd.rqmyv, 200);
			}

			private readonly stuhk agentClient;

			public override cyxyd prknd
			{
				get
				{
					return cyxyd.rqmyv;
				}
			}

			internal override stuhk cwhey
			{
				get
				{
					return agentClient;
				}
			}
		}

		internal sealed class vcpsz : nwmme
		{
			public vcpsz()
			{
				this.agentClient = new tlkel<ynbng>(cyxyd.ixdnj, 200);
			}

			private readonly stuhk agentClient;

			public override cyxyd prknd
			{
				get
				{
					return cyxyd.ixdnj;
				}
			}

			internal override stuhk cwhey
			{
				get
				{
					return agentClient;
				}
			}
		}
	}
}
