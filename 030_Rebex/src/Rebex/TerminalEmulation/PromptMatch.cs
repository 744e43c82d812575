using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace Rebex.TerminalEmulation
{
	// All "variable" prompt rules are stored and processed here.
	// Provides methods to get regex from window title.
	internal static class PromptMatch
	{
		/// <summary>
		/// Parses variable prompt. List "prompts" contains Regex patterns of known prompts with named group "VAR".
		/// </summary>
		private static readonly Regex _parser;

		static PromptMatch()
		{
			List<string> prompts = new List<string>();

			// most common:
			// anonymous@server:~/tmp$ 
			prompts.Add( @"[^@]+@[^:]+:(?<VAR>.*)[$#>] ?" );

			// user @ host /cygdrive/d/dir
			prompts.Add( @"[^@]+@[^ ]+\ (?<VAR>.*)[$#>] ?" );

			Debug.Assert( prompts.Count > 0 );
			_parser = new Regex( JoinPrompts( prompts ) );
		}

		private static string JoinPrompts( List<string> prompts )
		{
			StringBuilder sb = new StringBuilder();

			for ( int i = 0; i < prompts.Count; i++ )
			{
				if ( i != 0 )
					sb.Append( '|' );

				sb.AppendFormat( "({0})", prompts[ i ] );
			}

			// The trailing $ anchors the whole alternation to the end of the input.
			return string.Format( @"({0})$", sb.ToString() );
		}


		// Parses variable prompt and returns valid Regex.
		// Input string  :   a@b:?>sdcb cdf asdv-cc-xc#asdf
		// Output        : string:a@b:?>
		//    analogy to : regex:a@b:.*?>
		// ---
		// Input string  :   a@b:/>sdcb cdf asdv-cc-xc$asdf
		// Output        : regex:a@b:.*/>
		public static string DeterminePrompt( string input )
		{
			Match m = _parser.Match( input );
			Group g = m.Groups[ "VAR" ];

			string output;
			if ( m.Success && g.Success )
				output = string.Format( @"regex:{0}.*{1}", Regex.Escape( input.Substring( 0, g.Index ) ), Regex.Escape( input.Substring( g.Index + g.Length ) ) );
			else
				output = @"string:" + input;

			return output;
		}
	}
}
