namespace FileServer {
    using System;
    using System.Collections.Generic;
    using System.Text;

    internal static class MlstFacts {
        /// <summary>
        /// Default is the bit combination 0x0F, exactly as defined by the MlstFact values.
        /// </summary>
        public static readonly MlstFact Default = ( MlstFact )0x0000000F;

        /// <summary>
        /// Array of all supported facts, for iterating.
        /// </summary>
        public static readonly MlstFact[] AllFacts = new[] {
            MlstFact.Type,
            MlstFact.Modify,
            MlstFact.Create,
            MlstFact.Size,
            MlstFact.Win32Attributes
        };

        /// <summary>
        /// Mapping from fact names (read from MLST command) to facts.
        /// </summary>
        private static readonly Dictionary<string, MlstFact> FactsByName =
            new Dictionary<string, MlstFact>( StringComparer.OrdinalIgnoreCase ) {
                { "Type", MlstFact.Type },
                { "Modify", MlstFact.Modify },
                { "Create", MlstFact.Create },
                { "Win32.Attributes", MlstFact.Win32Attributes },
                { "Size", MlstFact.Size },
            };

        /// <summary>
        /// Mapping from facts to facts names (used in MLST and MLSD replies).
        /// </summary>
        private static readonly Dictionary<MlstFact, string> NamesByFact =
            new Dictionary<MlstFact, string> {
                { MlstFact.Type, "Type" },
                { MlstFact.Modify, "Modify" },
                { MlstFact.Create, "Create" },
                { MlstFact.Win32Attributes, "Win32.Attributes" },
                { MlstFact.Size, "Size" },
            };

        /// <summary>
        /// Checks if <paramref name="v"/> contains <paramref name="ri"/>.
        /// </summary>
        public static bool Contains(MlstFact v, MlstFact ri) {
            // True only when every bit of ri is set in v. Because of this, a zero ri always
            // matches.
            return ( v & ri ) == ri;
        }

        /// <summary>
        /// Parses semicolon-separated (delimiter is ';') list of facts and
        /// returns the facts supported by this implementation.
        /// </summary>
        public static MlstFact Parse(string s) {
            var v = ( MlstFact )0;

            // Fact names are matched ignoring case. Unknown names and empty pieces, such as the
            // one after a trailing ';', are silently dropped. With no recognised names the result
            // is 0.
            foreach( var fs in s.Split( ';' ) ) {
                if( FactsByName.TryGetValue( fs, out var f ) )
                    v |= f;
            }

            return v;
        }

        /// <summary>
        /// Builds a semicolon-separated list of facts (with optional * for "current")
        /// for given <paramref name="v"/>.
        /// </summary>
        public static string BuildFeatureList(MlstFact v) {
            var sb = new StringBuilder();

            // Names come in the order of FactsByName, and each one ends with ';'. For example,
            // with Type and Size selected the text begins "Type*;Modify;Create;".
            foreach( var fp in FactsByName ) {
                sb.Append( fp.Key );

                // star if current
                if( Contains( v, fp.Value ) )
                    sb.Append( '*' );

                sb.Append( ';' );
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds a readable string with the supported facts (for diagnostic purposes).
        /// </summary>
        public static string Describe(MlstFact v) {
            var sb = new StringBuilder( "Requested facts:" );

            if( v != 0 )
                sb.Append( ' ' );

            foreach( var f in AllFacts ) {
                sb.Append( GetName( f ) );
                sb.Append( ';' );
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns fact name, as sent from the server (MLST/MLSD response).
        /// </summary>
        public static string GetName(MlstFact f) {
            // Throws for any value that has no single name, including a combination of several
            // facts.
            if( !NamesByFact.TryGetValue( f, out var m ) )
                throw new NotSupportedException( $"FTP: Fact {( int )f} not supported." );

            return m;
        }
    }
}
