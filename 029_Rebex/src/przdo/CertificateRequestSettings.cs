using System;
using Rebex.Net;
namespace przdo
{
	/// <summary>Contains settings of pending certificate request.</summary>
	public class CertificateRequestSettings : ICloneable
	{
		/// <summary>
		/// Same OID that GetEnhancedKeyUsageOids returns for ohxwc.zfgqv.
		/// </summary>
		internal const string NtlmOid = "1.3.6.1.4.1.311.2.2.10";

		/// <summary>
		/// Same OID that GetEnhancedKeyUsageOids returns for ohxwc.boshf.
		/// </summary>
		internal const string KerberosOid = "1.2.840.113554.1.2.2";

		private string subject;

		private string argument;

		private string templateName;

		private string serverName;

		private string dnsName;

		/// <summary>
		/// Never null after construction: SetEnhancedKeyUsages always assigns either a copy of the
		/// input or a two-element default.
		/// </summary>
		private ohxwc[] enhancedKeyUsages;

		private bool exportable;

		/// <summary>
		/// Performs a shallow copy of the current <see cref="T:Rebex.Security.Certificates.CertificateRequestSettings" /> instance.
		/// </summary>
		/// <returns>A shallow copy of the current instance.</returns>
		public CertificateRequestSettings Clone()
		{
			// The constructor resets key usages to the default, so the object initializer has to
			// assign enhancedKeyUsages again after it.
			return new CertificateRequestSettings(subject, templateName, argument)
			{
				serverName = serverName,
				dnsName = dnsName,
				enhancedKeyUsages = enhancedKeyUsages,
				exportable = exportable
			};
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Gets or sets a certificate subject (distinguished name).
		/// </summary>
		public string Subject
		{
			get
			{
				return subject;
			}
			set
			{
				subject = value;
			}
		}

		/// <summary>
		/// Gets or sets an optional argument of the requesting public key.
		/// </summary>
		public string Argument
		{
			get
			{
				return argument;
			}
			set
			{
				argument = value;
			}
		}

		/// <summary>Gets or sets a certificate template identifier.</summary>
		public string TemplateName
		{
			get
			{
				return templateName;
			}
			set
			{
				templateName = value;
			}
		}

		/// <summary>
		/// Gets or sets a server name to use for server authentication.
		/// </summary>
		public string ServerName
		{
			get
			{
				return serverName;
			}
			set
			{
				serverName = value;
			}
		}

		/// <summary>
		/// Gets or sets a DNS name to assign to a Service Principal Name.
		/// </summary>
		/// <remarks>
		/// This property has no effect on CSRs.
		/// </remarks>
		public string DnsName
		{
			get
			{
				return dnsName;
			}
			set
			{
				dnsName = value;
			}
		}

		internal string[] GetEnhancedKeyUsageOids()
		{
			// One OID per stored usage, in the same order; the setter accepts only the two values
			// mapped here, so the null case does not arise in practice.
			string[] array = new string[enhancedKeyUsages.Length];
			for (int i = 0; i < array.Length; i++)
			{
				string array2 = enhancedKeyUsages[i] switch
				{
					ohxwc.zfgqv => "1.3.6.1.4.1.311.2.2.10", 
					ohxwc.boshf => "1.2.840.113554.1.2.2", 
					_ => null, 
				};
				array[i] = array2;
			}
			return array;
		}

		/// <summary>
		/// Gets or sets a flag indicating whether a certificate should be marked as exportable or non-exportable.
		/// </summary>
		/// <remarks>
		/// This property has no effect on CSRs.
		/// </remarks>
		public bool Exportable
		{
			get
			{
				return exportable;
			}
			set
			{
				exportable = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.CertificateRequestSettings" /> class.
		/// </summary>
		public CertificateRequestSettings()
		{
			// Null selects the default of both usages, so a new instance never has an empty or
			// null usage list.
			SetEnhancedKeyUsages(null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.CertificateRequestSettings" /> class
		/// with the specified settings.
		/// </summary>
		/// <param name="subject">The subject (distinguished name) of pending certificate request.</param>
		/// <param name="templateName">The name of the template to use when creating the certificate.</param>
		/// <param name="publicKey">Identifies an optional argument of the underlying (used) public key.</param>
		/// <seealso cref="P:Rebex.Security.Certificates.CertificateRequestSettings.Subject" />
		/// <seealso cref="P:Rebex.Security.Certificates.CertificateRequestSettings.Argument" />
		/// <seealso cref="P:Rebex.Security.Certificates.CertificateRequestSettings.TemplateName" />
		public CertificateRequestSettings(string subject, string templateName, string publicKey)
			: this()
		{
			this.subject = subject;
			argument = publicKey;
			this.templateName = templateName;
		}

		/// <summary>
		/// Returns the array of enhanced key usages (application policies).
		/// </summary>
		public ohxwc[] GetEnhancedKeyUsages()
		{
			// Returns a copy so callers cannot change the stored usages without going through the
			// setter's validation.
			return (ohxwc[])enhancedKeyUsages.Clone();
		}

		/// <summary>
		/// Sets the array of enhanced key usages (application policies).
		/// </summary>
		public void SetEnhancedKeyUsages(params ohxwc[] usages)
		{
			// Null or empty input does not mean "no usages"; it restores the default pair.
			if (usages != null && usages.Length != 0)
			{
				ohxwc[] array = usages;
				for (int i = 0; i < array.Length; i++)
				{
					// Every element must be one of the two supported values; a single other value
					// rejects the whole array and leaves the previous usages unchanged.
					switch (array[i])
					{
					case ohxwc.zfgqv:
					case ohxwc.boshf:
						continue;
					}
					throw new ArgumentException("Unsupported application policy specified.", "enhancedKeyUsages");
				}
				// Copied so later changes to the caller's array do not bypass validation;
				// duplicates are kept as given.
				enhancedKeyUsages = (ohxwc[])usages.Clone();
			}
			else
			{
				enhancedKeyUsages = new ohxwc[2]
				{
					ohxwc.zfgqv,
					ohxwc.boshf
				};
			}
		}
	}
}
