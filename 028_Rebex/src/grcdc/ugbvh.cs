using System;
using System.Threading.Tasks;

namespace grcdc
{
	// Struktura zabalující informace o jednom příkazu - název příkazu, data a další věci, které může mít příkaz u sebe
	internal struct ugbvh
	{
		/// <summary>
		/// Command name; after construction it is the table's registered spelling or, for unknown
		/// names, the input upper-cased.
		/// </summary>
		public string fkzwa;
		/// <summary>
		/// Argument text after the first space; never null after construction, empty when absent.
		/// </summary>
		public string ryvta;
		private pjyqa command;

		public string peozs => command.oohnc;
		public bool cusjk => command.rnere;
		public bool svfvw => command.mzrbm;
		public bool gdlfl => command.ltxqs;
		/// <summary>
		/// True only for a default-initialised struct, because the constructor always assigns a
		/// command, the fallback included.
		/// </summary>
		public bool jqktw => command == null;
		/// <summary>
		/// True when the name matched no table entry and the fallback handler will run.
		/// </summary>
		public bool mbkee => command == evzdw.ingsd;

		/// <summary>
		/// Throws NullReferenceException on a null line. With extended set, only the alternate
		/// table is searched, never the main one.
		/// </summary>
		public ugbvh ( string line, bool extended = false )
		{
			// Splitting at the first space only, so "X a b" gives argument "a b" and "X  a" keeps
			// the leading space unless trimming is on.
			int spaceIndex = line.IndexOf ( ' ' );

			// Pokud je v textu mezera, odděl název příkazu od parametrů
			if ( spaceIndex >= 0 )
			{
				this.fkzwa = line.Substring ( 0, spaceIndex );
				// A line ending in a single space yields an empty argument.
				this.ryvta = ( spaceIndex + 1 ) < line.Length ? line.Substring ( spaceIndex + 1 ) : String.Empty;
			}
			else
			{
				this.fkzwa = line;
				this.ryvta = String.Empty;
			}

			// Získat objekt reprezentující příkaz

			if ( ( extended ? evzdw.fncko.TryGetValue ( this.fkzwa, out this.command ) : evzdw.riict.TryGetValue ( this.fkzwa, out this.command ) ) )
			{
				// Pokud je příkaz i seznamu příkazů, pracuj s převzatým názvem místo původně zadaným (například pro zkrácené verze příkazu)
				this.fkzwa = this.command.aexsv;
			}
			else
			{
				// Pokud názvem neodpovídá žádnému příkazu, převeď název na velká písmena
				this.fkzwa = this.fkzwa.ToUpperInvariant();
				command = evzdw.ingsd;
			}

			// Arguments are trimmed only for commands that ask for it; others receive whitespace
			// exactly as sent.
			if ( this.command.qlaru && this.ryvta.Length > 0 )
			{
				this.ryvta = ryvta.Trim ();
			}
		}

		/// <summary>
		/// Passes the resolved name, not the raw one, so the fallback handler sees the upper-cased
		/// input.
		/// </summary>
		public Task meris ( vwaoq session )
		{
			// Pokud je objekt null, není možné provádět příkaz, takže je hozená chyba
			if ( command == null )
			{
				throw new InvalidOperationException ( cf.cu ( 14624 ) );
			}

			if ( command.vprgb == null )
			{
				throw new InvalidOperationException ( cf.cu ( 15043 ) );
			}

			// Spustí příkaz
			return this.command.vprgb ( session, this.fkzwa, this.ryvta );
		}
	}
}
