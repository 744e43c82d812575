/*
 * Abstract base for pluggable chain building and validation: subclasses implement Validate and
 * BuildChain, and CertificateChain sends Auto requests here. One static engine, set by SetCurrent
 * and read by GetCurrent, is shared by all callers and may be null; GetCurrentOrDefault then falls
 * back to Default. Each engine owns a LogProxy, and the Log helpers write debug lines about chains
 * being built and validated.
 */
using przdo;
using System;
using System.Collections.Generic;
using LogProxy = swhhl.LogProxy;

namespace Rebex.Security.Certificates
{
	public abstract class CertificateEngine
	{
		private readonly LogProxy logger;

		/// <summary>
		/// Shared process-wide; null means no custom engine, and no lock guards access.
		/// </summary>
		private static CertificateEngine current;

		internal LogProxy Logger
		{
			get
			{
				return this.logger;
			}
		}

		public virtual ILogWriter LogWriter
		{
			get
			{
				return this.logger.Writer;
			}
			set
			{
				this.logger.Writer = value;
			}
		}

		public abstract zledm Validate(CertificateChain chain, ChainValidationParameters parameters);

		public CertificateChain BuildChain(vvfjp certificate)
		{
			return this.BuildChain(certificate, null);
		}

		public abstract CertificateChain BuildChain(vvfjp certificate, IEnumerable<vvfjp> extraCertificates);

		/// <summary>
		/// Turns the store into the extra list through fhond(None), or passes null when there is no
		/// store.
		/// </summary>
		internal virtual CertificateChain BuildChainFromStore(vvfjp certificate, nlulb extraStore)
		{
			return this.BuildChain(certificate, (extraStore != null) ? extraStore.fhond(CertificateFindOptions.None) : null);
		}

		/// <summary>
		/// Binds a private key to the certificate in the engine's key store.
		/// </summary>
		public virtual void Bind(vvfjp certificate, bbaen privateKey, ihkoy options)
		{
			// Only an override can bind; the base always throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// The base always throws, so callers need an engine that overrides it.
		/// </summary>
		public virtual void VisitChain(vvfjp certificate, bbaen visitor, ChainVisitParameters parameters)
		{
			throw new NotSupportedException();
		}

		public CertificateEngine()
		{
			Type type = base.GetType();
			// Instances of uktdr log under the CertificateEngine type instead of their own.
			if (type == typeof(uktdr))
			{
				type = typeof(CertificateEngine);
			}
			this.logger = new LogProxy(type, default(int?), null);
		}

		public static CertificateEngine GetCurrent()
		{
			return CertificateEngine.current;
		}

		internal static CertificateEngine GetCurrentOrDefault()
		{
			return CertificateEngine.current ?? CertificateEngine.Default;
		}

		public static void SetCurrent(CertificateEngine engine)
		{
			CertificateEngine.current = engine;
		}

		public static CertificateEngine Default
		{
			get
			{
				return uktdr.aqhwi();
			}
		}

		public static CertificateEngine Alternative
		{
			get
			{
				return uktdr.hzeks();
			}
		}

		internal void WriteLog(LogLevel level, string format, params object[] args)
		{
			LogExtensions.WriteFormat(this.logger, level, bg.ck(32128), format, args);
		}

		internal void LogBuilding(vvfjp certificate)
		{
			this.WriteLog(LogLevel.Debug, bg.ck(32133), new object[]
			{
				certificate.gpzmn()
			});
		}

		/// <summary>
		/// Logs the leaf's gpzmn(), the chain length, and whether a root was found.
		/// </summary>
		internal void LogBuilt(vvfjp certificate, CertificateChain chain)
		{
			this.WriteLog(LogLevel.Debug, bg.ck(31313), new object[]
			{
				certificate.gpzmn(),
				chain.Count,
				chain.RootCertificate != null
			});
		}

		/// <summary>
		/// An empty chain logs a fixed placeholder in place of the leaf value.
		/// </summary>
		internal void LogValidating(CertificateChain chain)
		{
			this.WriteLog(LogLevel.Debug, bg.ck(31259), new object[]
			{
				(chain.LeafCertificate != null) ? chain.LeafCertificate.gpzmn() : bg.ck(31269)
			});
		}

		internal void LogValidated(CertificateChain chain, zledm result)
		{
			this.WriteLog(LogLevel.Debug, bg.ck(31447), new object[]
			{
				(chain.LeafCertificate != null) ? chain.LeafCertificate.gpzmn() : bg.ck(31269),
				result.ybbbl,
				result.dbeca,
				result.wuwxl
			});
		}
	}
}
