/*
 * Carries a named selection request made of string values, an enabled flag and a slice of
 * candidate certificate chains, and leaves Selected and Text for a selector to fill in.
 * DefaultCertificateSelector is a stateless singleton that sets Selected to every candidate.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Holds the candidate certificate chains and the chains selected from them.
	/// </summary>
	internal class CertificateSelection
	{
		[TranslatedAs]
		private ValueList<string> _values;

		public CertificateSelection(string name, ValueList<string> values, bool enabled)
			: this(name, values, ArraySlice<TlsCertificateChain>.Empty, enabled)
		{
		}

		public CertificateSelection(string name, ValueList<string> values, ArraySlice<TlsCertificateChain> candidates, bool enabled)
		{
			Name = name;
			_values = values;
			Enabled = enabled;
			Candidates = candidates;
		}

		/// <summary>
		/// Selected is left as it was, so it can still refer to the earlier candidates until a
		/// selector runs again.
		/// </summary>
		public void SetCandidates(ArraySlice<TlsCertificateChain> candidates)
		{
			Candidates = candidates;
		}

		public string Name { get; private set; }

		public ValueList<string> Values
		{
			get { return _values; }
		}

		public bool Enabled { get; private set; }

		public ArraySlice<TlsCertificateChain> Candidates { get; private set; }

		public ArraySlice<TlsCertificateChain> Selected { get; set; }

		public string Text { get; set; }
	}

	/// <summary>
	/// Selects all candidate chains.
	/// </summary>
	internal class DefaultCertificateSelector : ICertificateSelector
	{
		private DefaultCertificateSelector()
		{
		}

		void ICertificateSelector.Select(CertificateSelection selection)
		{
			if (selection == null)
				throw new ArgumentNullException(StringTable.Get(56698));

			// The same slice is passed through, so an empty candidate slice gives an empty
			// selection.
			selection.Selected = selection.Candidates;
		}

		public static readonly DefaultCertificateSelector Instance = new DefaultCertificateSelector();
	}
}
