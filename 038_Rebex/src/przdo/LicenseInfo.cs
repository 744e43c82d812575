using System;
using System.Reflection;

namespace przdo
{
	/// <summary>
	///		Represents a Rebex License.
	/// </summary>
	internal class LicenseInfo
	{
		/// <summary>
		///		Gets the assembly that created the instance.
		/// </summary>
		public Assembly CallingAssembly { get; private set; }

		/// <summary>
		///		Gets the edition of the Rebex License.
		/// </summary>
		public uotis Edition { get; private set; }

        /// <summary>
        ///		Gets the name of the Rebex License.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///		Gets the revision number of the Rebex License.
        /// </summary>
        public int Revision { get; private set; }

        /// <summary>
        ///		Gets the Rebex Tags of the Rebex License.
        /// </summary>
        public string Tags { get; private set; }

        /// <summary>
        ///		Gets the company name of the Rebex License.
        /// </summary>
        public string CompanyName { get; private set; }

		/// <summary>
		///		Gets the levels of the Rebex License.
		/// </summary>
		public gmpnf Levels { get; private set; }

		/// <summary>
		///		Constructs an instance of the Rebex License.
		/// </summary>
		/// <param name="edition">Type of the license editions.</param>
		/// <param name="name">Name of the license.</param>
		/// <param name="revision">Revision number.</param>
		/// <param name="rebexTagsString">Rebex Tags.</param>
		/// <param name="companyName">The fullname (company name) of the licensee.</param>
		/// <param name="levels">Levels of the license.</param>
		public LicenseInfo( uotis edition, string name, int revision, string rebexTagsString, string companyName, gmpnf levels )
		{
            // catch the 'calling assembly' first
            if ( !xrpcj.cqzbk )
            {
                // Must run first in the constructor so the caller recorded is the code creating
                // the license.
                try
                {
                    // If reflection fails the assembly stays null rather than aborting
                    // construction.
                    CallingAssembly = Assembly.GetCallingAssembly();
                }
                catch { CallingAssembly = null; }
            }

            this.Edition          = edition;
            // The stored name always carries the "Rebex " prefix, and ToString returns it
            // unchanged.
            this.Name              = "Rebex " + name;
            this.Revision            = revision;
            this.Tags         = rebexTagsString;
            this.CompanyName = companyName;
            this.Levels     = levels;
		}

		/// <summary>
		///		Returns the name of the license.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
