/*
 * Carries one of two configurations: a required non-null yptcd provider, or a non-empty list of
 * extra authentication method names with zbosg set to true; the other members stay at their
 * defaults.
 */
using System;
using System.Collections.Generic;

namespace wvwnv
{
	class fdspk
	{
		private yptcd provider;
		private bool hasAdditionalMethods;
		private IEnumerable<string> additionalMethods;

		public yptcd yleoh
		{
			get
			{
				return provider;
			}
			private set
			{
				provider = value;
			}
		}
		public bool zbosg
		{
			get
			{
				return hasAdditionalMethods;
			}
			private set
			{
				hasAdditionalMethods = value;
			}
		}
		public IEnumerable<string> phptz
		{
			get
			{
				return additionalMethods;
			}
			private set
			{
				additionalMethods = value;
			}
		}
		/// <summary>
		/// In this form zbosg stays false and phptz stays null.
		/// </summary>
		public fdspk(yptcd provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}
			yleoh = provider;
		}
		public fdspk(IList<string> additionalAuthenticationMethods)
		{
			if (additionalAuthenticationMethods == null)
			{
				throw new ArgumentNullException("additionalAuthenticationMethods");
			}
			// zbosg is only set to true for a list that is non-empty when constructed.
			if (additionalAuthenticationMethods.Count == 0)
			{
				throw new ArgumentException("No additional authentication method specified.");
			}
			phptz = additionalAuthenticationMethods;
			zbosg = true;
		}
	}
}
