/*
 * Holds one command's name, description, four Boolean options and the handler that ugbvh.meris
 * calls with the session, the resolved name and the argument text; every value is fixed when the
 * object is constructed.
 */
using System;
using System.Threading.Tasks;

namespace grcdc
{
	internal class pjyqa
	{
		private String name;
		private Func<vwaoq, String, String, Task> handler;
		private String description;
		private Boolean primaryFlag;
		private Boolean secondaryFlag;
		/// <summary>
		/// Read by the ugbvh constructor: when true and the argument text is non-empty, that text
		/// is trimmed before being stored.
		/// </summary>
		private Boolean trimArguments;
		private Boolean extraFlag;

		/// <summary>
		/// The private setters are called only from the constructor, so each property keeps its
		/// constructed value for the object's lifetime.
		/// </summary>
		public String aexsv { get => name; private set => name = value; }
		public Func<vwaoq, String, String, Task> vprgb { get => handler; private set => handler = value; }
		public String oohnc { get => description; private set => description = value; }
		public Boolean rnere { get => primaryFlag; private set => primaryFlag = value; }
		public Boolean mzrbm { get => secondaryFlag; private set => secondaryFlag = value; }
		public Boolean qlaru { get => trimArguments; private set => trimArguments = value; }
		public Boolean ltxqs { get => extraFlag; private set => extraFlag = value; }

		/// <summary>
		/// Arguments are stored as given without checks; a null handler shows up only when
		/// ugbvh.meris runs and throws InvalidOperationException.
		/// </summary>
		public pjyqa ( String commandName, Func<vwaoq, String, String, Task> commandHandler, String commandDescription, Boolean primary = true, Boolean secondary = false, Boolean trim = false, Boolean extra = false )
		{
			this.aexsv = commandName;
			this.vprgb = commandHandler;
			this.oohnc = commandDescription;
			this.rnere = primary;
			this.mzrbm = secondary;
			this.qlaru = trim;
			this.ltxqs = extra;
		}
	}
}
