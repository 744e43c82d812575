using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace przdo
{
	/// <summary>
	///	Provides helpers for looking up, detecting and displaying text encodings.
	/// </summary>
	public static class EncodingHelper
	{
		#region Properties

		private static Encoding defaultTextEncoding;
		private static Encoding rawAscii;
		private static Encoding utf8;
		
		/// <summary>
		///	Gets the <see cref="Encoding.ASCII"/> encoding.
		/// </summary>
		public static Encoding Ascii => Encoding.ASCII;
		
		
		/// <summary>
		///	Gets or sets the <see cref="Encoding"/> encoder/decoder that is recommended for use in text files.
		/// </summary>
		/// <remarks>
		///	<para>
		///   By default this is the system default encoding unless it is UTF-8,
		///   in which case the Windows-1252 code page is used.
		///	</para><para>
		///   This property cannot be set to null.
		///	</para>
		/// </remarks>
		/// <returns>An <see cref="Encoding"/> object which is recommended for use in text files.</returns>
		/// <exception cref="ArgumentNullException">The value is null.</exception>
		public static Encoding DefaultTextEncoding 
		{ 
			get
			{
				// Reads the field once; concurrent first calls may each compute a value and the
				// last store wins, which is harmless since all compute the same way.
				Encoding e = defaultTextEncoding;

				if ( e == null )
				{
					if ( xrpcj.zzkvt )
					{
						// Prefers the built-in 1252 table and falls back to UTF-8 without preamble
						// if it is absent.
						e = FindEncoding( 1252 ) ?? Utf8;
					}
					else
					{
						e = Encoding.Default;
						// A UTF-8 system default is rejected so the result is always a
						// single-table code page when one can be found.
						if ( e != null && IsUtf8( e ) ) 
						    e = null;
						
						if ( e == null )
						{
							// Looks for 1252 among the platform's registered encodings before
							// using the built-in tables.
							foreach ( EncodingInfo info in Encoding.GetEncodings() )
								if ( info.CodePage == 1252 )
								{
									e = info.GetEncoding();
									break;
								}
						
							if ( e == null )
								e = FindEncoding( 1252 ) ?? Utf8;
						}
					}

                    defaultTextEncoding = e;
				}
				
				return e;
			}
			set
			{
				if ( value == null ) 
					throw new ArgumentNullException( "value" );

                // Once set, the getter never recomputes; the setter is the only way to replace a
                // cached value.
                defaultTextEncoding = value;
			}
		}
		
		
		#endregion
		
		#region ASCII
		
		internal static Encoding RawAscii
		{ 
			get
			{
				// Created lazily and reused; an unsynchronized race can only create an extra equal
				// instance.
				if ( rawAscii == null )
					rawAscii = new pptin(
						"US-ASCII", "ASCII", 0, 255 );
						
				return rawAscii;
			}
		}

        #endregion

        #region UTF8

        /// <summary>
        /// Returns UTF8Encoding instance, same as Encoding.UTF8 but with disabled preamble.
        /// </summary>
        public static Encoding Utf8
        {
            get
            {
                // The preamble is disabled so encoded output never starts with a byte-order mark.
                utf8 ??= new UTF8Encoding( false );
                return utf8;
            }
        }

		#endregion
		
		#region Querying for Registered MIME Encodings
		
		static readonly string[] encodingNames;
		static readonly string[] displayNames;
		static readonly int[] codePages;

		static EncodingHelper()
		{
			// The three arrays are parallel: entry i of each describes the same encoding, so they
			// must keep the same length and order.
			encodingNames = new string[]
			{
				bg.ck( 21173 ), bg.ck( 21158 ), bg.ck( 21331 ), bg.ck( 21340 ), bg.ck( 21321 ), bg.ck( 21370 ),
				bg.ck( 21351 ), bg.ck( 21264 ), bg.ck( 21277 ), bg.ck( 21262 ), bg.ck( 21301 ), bg.ck( 21280 ),
				bg.ck( 21295 ), bg.ck( 21466 ), bg.ck( 21441 ), bg.ck( 21452 ), bg.ck( 21499 ), bg.ck( 21478 ),
				bg.ck( 21485 ), bg.ck( 21401 ), bg.ck( 21381 ), bg.ck( 21425 )
			};
			displayNames = new string[]
			{
				bg.ck( 21432 ), bg.ck( 21417 ), bg.ck( 20566 ), bg.ck( 20551 ), bg.ck( 20553 ), bg.ck( 20593 ),
				bg.ck( 20600 ), bg.ck( 20579 ), bg.ck( 20586 ), bg.ck( 20566 ), bg.ck( 21432 ), bg.ck( 20497 ),
				bg.ck( 20480 ), bg.ck( 21417 ), bg.ck( 20600 ), bg.ck( 20551 ), bg.ck( 20593 ), bg.ck( 20553 ),
				bg.ck( 20531 ), bg.ck( 20532 ), bg.ck( 20541 ), bg.ck( 20517 )
			};
			codePages = new int[]
			{
				1250, 1251, 1252, 1253, 1254, 1255, 1256, 1257, 1258,
				28591, 28592, 28593, 28594, 28595, 28596, 28597, 28598, 28599,
				874, 28603, 28605, 437
			};
		}

		/// <summary>
		///	Gets an array containing the names of the encodings that are available on this device.
		/// </summary>
		/// <returns>An array of <see cref="string"/>-s that contains the names of the encodings that are available on this device.</returns>
		public static string[] GetEncodingNames()
		{
			// the built-in encodings come first
			ArrayList l = new ArrayList( 8 );
			l.AddRange( encodingNames );
			// On this branch only the built-in names are returned and the platform list is not
			// queried.
			if ( xrpcj.cqzbk )
				return (string[])l.ToArray( typeof( string ) );

			EncodingInfo[] infos = Encoding.GetEncodings();
			for ( int i = 0 ; i < infos.Length ; i++ )
			{
				EncodingInfo info = infos[ i ];
				string s = info.Name.ToLower( CultureInfo.InvariantCulture );
				// Names already present from the built-in list are skipped so each appears once;
				// the comparison is case-sensitive.
				if ( ( xrpcj.zzkvt && ( s == "us-ascii" || s == "utf-" || s == "iso-8859-" ) )
					|| l.Contains( info.Name ) )
					continue;
				
				l.Add( info.Name );
			}

            
			return (string[])l.ToArray( typeof( string ) );
		}


		internal static Encoding FindEncoding( string encodingName )
		{
			for ( int index = 0 ; index < encodingNames.Length ; index++ )
			{
				// On a match the canonical spelling from the table replaces the caller's casing.
				if ( string.Equals( encodingName, encodingNames[ index ], StringComparison.OrdinalIgnoreCase ) )
				{
					encodingName = encodingNames[ index ];
					string displayName = displayNames[ index ];
					int codePage = codePages[ index ];
					return new larlz(
						index, encodingName, displayName, codePage
						);
				}
			}

            // These ASCII and 437 fallbacks are checked only after the table, so table entries
            // take precedence.
            if ( string.Equals( encodingName, "US-ASCII", StringComparison.OrdinalIgnoreCase ) )
                return new pptin( "US-ASCII", "ASCII", 0, 255 );
			if ( string.Equals( encodingName, "IBM437", StringComparison.OrdinalIgnoreCase ) || string.Equals( encodingName, "cp437", StringComparison.OrdinalIgnoreCase ) )
				return new pptin( "IBM437", "OEM US", 20127, 127 );
			
			return null;
		}
		
		#endregion
		
		#region Standard Encodings
		
		/// <summary>
		///	Gets an <see cref="Encoding"/> object for the encoding chosen by its name.
		/// </summary>
		/// <param name="encodingName">
		///	Name of the character encoding to get.
		///	The character encoding names are not case-sensitive.
		/// </param>
		/// <returns>Returns an <see cref="Encoding"/> value.</returns>
		/// <exception cref="ArgumentException">The encoding is not supported.</exception>
		public static Encoding GetEncoding( string encodingName )
		{
			try
			{
				// The platform encoding wins; any failure falls through to the built-in tables
				// rather than propagating.
				return Encoding.GetEncoding( encodingName );
			}
			catch {}

			Encoding enc = FindEncoding( encodingName );
			if ( enc == null )
				throw new ArgumentException( "Encoding '" + encodingName + "' is not supported.", "encodingName" );
			
			return enc;
		}
		
		
		private static Encoding FindEncoding( int codePage )
		{
			for ( int index = 0 ; index < codePages.Length ; index++ )
			{
				if ( codePages[ index ] == codePage )
				{
					string encodingName = encodingNames[ index ];
					string displayName = displayNames[ index ];
					codePage = codePages[ index ];
					return new larlz(
						index, encodingName, displayName, codePage
						);
				}
			}

            // Reached only when no table entry matched, so codePage still holds the caller's
            // value.
            if ( codePage == 20127 )
                return new pptin( "IBM437", "OEM US", codePage, 127 );
			
			return null;
		}

		/// <summary>
		///	Gets the <see cref="Encoding"/> value for code page provided as number.
		/// </summary>
		/// <param name="codePage">
		///	The code page of the encoding.
		/// </param>
		/// <returns>Returns an <see cref="Encoding"/> value.</returns>
		/// <exception cref="NotSupportedException">
		///	Encoding with selected code page is not supported on this device.
		/// </exception>
		public static Encoding GetEncoding( int codePage )
		{
			try
			{
				// As with the name overload, exceptions are swallowed and the built-in lookup
				// decides the result.
				return Encoding.GetEncoding( codePage );
			}
			catch {}

			Encoding enc = FindEncoding( codePage );
			if ( enc == null )
				throw new NotSupportedException( "CodePage '" + codePage.ToString() + "' is not supported." );
			
			return enc;
		}
		
		#endregion
		
		#region ascii buffers
		
		static byte[] allByteValues;
		
		private static byte[] AllByteValues
		{
			get
			{
				if ( allByteValues == null )
				{
					// a byte array with values [ 0, 255 ]
					byte[] _b256 = new byte[ 256 ];
					// Example: index 200 holds byte 200; the array is the input for decoding every
					// single-byte value at once.
					for ( int i = 0 ; i < 256 ; i++ ) _b256[ i ] = unchecked( (byte) i );
					allByteValues = _b256;
				}

				return allByteValues;
			}
		}

        /// <summary>Returns whether the string contains only characters in range 32-127.</summary>
        internal static bool IsPrintableAscii( string s )
        {
            if ( s == null )
                throw new ArgumentNullException( "value" );

            for ( int i = 0; i < s.Length; i++ )
                if ( s[ i ] < 32 || s[ i ] >= 128 )
                    return false;

            return true;
        }
		
		internal static string ToPrintableString( Encoding e, byte[] b, int start, int count )
		{
			char[] c = e.GetChars(
				b, start, count
				);

			StringBuilder s = new StringBuilder();

			for ( int i = 0; i < c.Length; i++ )
			{
				char q = c[ i ];

				// the text ends at the first null character
				if ( q == '\0' )
					break;

				switch ( q )
				{
					case '\r':
						s.Append( "<CR>" );
						break;
					case '\n':
						s.Append( "<LF>" );
						break;
					default:
						// C0 controls and the 127–159 range become numeric tags, e.g. char 7 is
						// written as <#7>.
						if ( q < 32 || ( q >= 127 && q < 160 ) )
						{
							xfhbf.tizkm( s, "<#{0}>", (int)q );
						}
						else s.Append( q );
						break;
				}
			}

			return s.ToString();
		}
		
		#endregion

		#region Encoding detection

		internal static bool IsValidUtf8( byte[] buf )
		{
			int count = buf.Length;
			int state = 0;
			int index;
			unchecked
			{			
				for ( index = 0; index < count; index++ )
				{
					byte c = buf[ index ];
					if ( state == 0 )
					{
						// Bytes below 0x7F are accepted as single-byte characters without entering
						// a sequence.
						if ( c < 0x7F )
							continue;

						// The lead-byte ranges set how many continuation bytes must follow: C2–DF
						// one, E0–EF two, F0–F4 three; C0, C1 and F5–FF are rejected.
						if ( c >= '\xC2' && c <= '\xDF' )
						{
							state = 1;
							continue;
						}
						if ( c >= '\xE0' && c <= '\xEF' )
						{
							state = 2;
							continue;
						}
						if ( c >= '\xF0' && c <= '\xF4' )
						{
							state = 3;
							continue;
						}

						return false;
					}

					// state != 0
					if ( ( c & 0xC0 ) != 0x80 )
						return false;

					// Each continuation byte (10xxxxxx) counts down the bytes still owed by the
					// current sequence.
					state--;
				}
			}

			if ( state != 0 ) // ended in partial multibyte sequence
				return false;

			return true;
		}

		internal static bool EndsWithTwoZeroBytes( byte[] buf )
		{
			int count = buf.Length;
			// Needs at least two bytes; an empty or one-byte buffer returns false.
			if ( count < 2 || buf[ count - 2 ] != 0 )
				return false;

			return buf[ count - 1 ] == 0;
		}

        internal static bool TryDetectUtf16( byte[] buf, out Encoding encoding )
	    {
	        const int buffer = 1024; // examine no more than 1K for encoding detection - enough to decide.
	        
	        encoding = null;
	        
	        // Only the first 1024 bytes are examined, so a long buffer costs the same as a 1K one.
	        int count = Math.Min( buf.Length, buffer );
	        
	        if ( count <= 0 ) // nothing to do...
	            return false;

	        // zero bytes at even offsets
	        int pairsOfZeroes    = 0;
	        // zero bytes at odd offsets
	        int reversedPairs     = 0;
	        bool isOdd = true;

	        // For a one-byte buffer pairCount is 0 and the ratios below become infinity or NaN.
	        int pairCount = count / 2;

	        // count the zero bytes on both positions of the pairs
	        unchecked
	        {
		        for ( int i = 0 ; i < count ; i++ )
		        {
			        if ( buf[ i ] == 0 )
			        {
				        if ( isOdd )
					        pairsOfZeroes++;
				        else
					        reversedPairs++;
			        }
			        
			        isOdd = !isOdd;
		        }
	        }

	        // Example: 1024 bytes with 480 zeros at even offsets gives 480/512 ≈ 0.94.
	        double pair0percent = ( (double) pairsOfZeroes / pairCount );
	        double reverse0percent = ( (double) reversedPairs / pairCount );
	        
	        // if percents are low, it's probably not unicode
	        if ( ( ( pair0percent < 0.05 ) && ( reverse0percent < 0.05 ) ) )
		        return false;
	        
	        // Zeros mostly at even offsets mean the high byte comes first, hence big-endian; ties
	        // pick little-endian.
	        if ( pair0percent > reverse0percent ) // 0,a mostly
	            encoding = Encoding.BigEndianUnicode;
	        else
		        encoding = Encoding.Unicode;

	        return true;
	    }

		internal static bool IsAsciiCompatibleMultiByte( Encoding enc )
		{
			if ( IsSingleByte( enc ) )
				return false;

			// all multibyte encodings are probably good except UTF-16 and UTF-32
			string name = enc.WebName.ToLower( CultureInfo.InvariantCulture );
			// Matched against lowercased WebName, so these UTF-16/32 names return false.
			switch ( name )
			{
				case "utf-16be":
				case "utf-16":
				case "unicodefffe":
				case "utf-32":
					return false;
			}

			return true;
		}

		#endregion

		#region Encoding properties
		
		internal static bool IsUtf8( Encoding e )
		{
			if ( e == null ) throw new ArgumentNullException( "e" );
			return string.Equals( e.WebName, Encoding.UTF8.WebName, StringComparison.OrdinalIgnoreCase );
		}
		
		internal static bool IsSingleByte( Encoding e )
		{
			if ( e == null ) throw new ArgumentNullException( "e" );
            return e.IsSingleByte;
		}
		
		internal static oaezz GetEncodingKind( Encoding e, char[] chars )
		{
			if ( IsSingleByte( e ) )
			{
				// The caller's array must hold at least 256 chars; it receives the character for
				// every byte value.
				e.GetChars( AllByteValues, 0, 256, chars, 0 );
				return oaezz.uekqs;
			}

			if ( IsUtf8( e ) )
				return oaezz.nxewe;

            return oaezz.vebto;
		}
		
		#endregion
	}
}
