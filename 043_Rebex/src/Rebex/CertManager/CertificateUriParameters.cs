// Written from their callers (CertificateUri, CertificateUriSource and ParameterStringParser in CertificateUri.cs): the
// parsing and loading parameters, the exception and the delegates of certificate URIs.
using System;
using System.Collections.Generic;
using Rebex.Security.Certificates;

namespace Rebex.CertManager
{
	/// <summary>
	/// Selects the certificate to use from the chains that match a URI.
	/// </summary>
	public delegate CertificateChain CertificateSelectMethod(CertificateUri uri, IList<CertificateChain> chains);

	/// <summary>
	/// Gives the value of a variable named in a URI ("$NAME" or "${NAME}"), or null when it is unknown.
	/// </summary>
	public delegate string VariableResolver(string name, VariableReference reference);

	/// <summary>
	/// Where a variable stands in the string being parsed.
	/// </summary>
	public struct VariableReference
	{
		public string Input;
		public int Offset;
		public int Length;
	}

	/// <summary>
	/// Parameters that influence how a certificate URI is parsed and its certificate loaded.
	/// </summary>
	public class CertificateUriParameters
	{
		internal static readonly CertificateUriParameters Default = new CertificateUriParameters();

		public CertificateUriParameters()
		{
			KeySetOptions = KeySetOptions.Exportable | KeySetOptions.UserKeySet;
		}

		/// <summary>Parses the string with URI rules (percent-escapes) instead of plain text.</summary>
		public bool UseUriRules { get; set; }

		/// <summary>Resolves the variables named in the string; null leaves them as text.</summary>
		public VariableResolver ResolveVariable { get; set; }

		/// <summary>The folder that relative file paths resolve against; null means the current folder.</summary>
		public string BaseDirectory { get; set; }

		/// <summary>Accepts parameters other than those of the URI's location type.</summary>
		public bool AllowUnknownParameters { get; set; }

		/// <summary>Refuses a certificate without a private key.</summary>
		public bool RequirePrivateKey { get; set; }

		/// <summary>Selects a certificate from the matching chains; null means CertificateUri.DefaultSelectMethod.</summary>
		public CertificateSelectMethod SelectMethod { get; set; }

		/// <summary>How the private key of a PKCS#12 file is imported.</summary>
		public KeySetOptions KeySetOptions { get; set; }

		internal CertificateUriParameters Clone()
		{
			return (CertificateUriParameters)MemberwiseClone();
		}
	}

	/// <summary>
	/// The outcome of a failed load: the URI, the error and the exception behind it.
	/// </summary>
	public struct CertificateLoadResult
	{
		public CertificateLoadResult(string uri, CertificateError error, Exception exception)
		{
			Uri = uri;
			Error = error;
			Exception = exception;
		}

		public string Uri { get; }

		public CertificateError Error { get; }

		public Exception Exception { get; }
	}

	/// <summary>
	/// A certificate URI that could not be parsed, or whose certificate could not be loaded.
	/// </summary>
	public class CertificateUriException : Exception
	{
		public CertificateUriException(string uri, CertificateError error, Exception innerException, ParameterStringParser.ParseError parseError, int? errorPosition)
			: base(GetMessage(uri, error, innerException, parseError, errorPosition), innerException)
		{
			Uri = uri;
			Error = error;
			ParseError = parseError;
			ErrorPosition = errorPosition;
		}

		public string Uri { get; }

		public CertificateError Error { get; }

		public ParameterStringParser.ParseError ParseError { get; }

		public int? ErrorPosition { get; }

		private static string GetMessage(string uri, CertificateError error, Exception innerException, ParameterStringParser.ParseError parseError, int? errorPosition)
		{
			string message = string.Format("Certificate URI '{0}': {1}.", uri, error);
			if (parseError != ParameterStringParser.ParseError.None)
				message += string.Format(" {0}{1}.", parseError, errorPosition.HasValue ? " at " + errorPosition.Value : "");
			if (innerException != null)
				message += " " + innerException.Message;
			return message;
		}
	}
}
