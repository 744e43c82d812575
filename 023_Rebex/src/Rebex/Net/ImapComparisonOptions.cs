/*
 * Holds mutable settings for comparing addresses: whether display names, comments and fold are
 * compared, and which case sensitivity applies to display names and to comments. Each property
 * only reads or writes its backing field, with no validation, and only the constructor sets
 * defaults.
 */
using AddressComparisonMode = CmdParse.CaseSensitivityMode;
namespace Rebex.Net
{
	internal class ImapComparisonOptions
	{
		private bool _isEqual;
		private bool _compareDisplayNames;
		private bool _compareComments;
		/// <summary>
		/// The constructor leaves this at false, unlike the display-name and comment flags.
		/// </summary>
		private bool _compareFold;
		private AddressComparisonMode _displayNameComparison;
		private AddressComparisonMode _commentComparison;
		/// <summary>
		/// The constructor does not set this, so a new instance reports false until a caller
		/// assigns it.
		/// </summary>
		private bool _isDefault;

		public bool IsEqual
		{
			get { return _isEqual; }
			set { _isEqual = value; }
		}

		public bool CompareDisplayNames
		{
			get { return _compareDisplayNames; }
			set { _compareDisplayNames = value; }
		}

		public bool CompareComments
		{
			get { return _compareComments; }
			set { _compareComments = value; }
		}

		public bool CompareFold
		{
			get { return _compareFold; }
			set { _compareFold = value; }
		}

		/// <summary>
		/// Display name comparison mode.
		/// </summary>
		public AddressComparisonMode DisplayNameComparison
		{
			get { return _displayNameComparison; }
			set { _displayNameComparison = value; }
		}

		/// <summary>
		/// Comment comparison mode.
		/// </summary>
		public AddressComparisonMode CommentComparison
		{
			get { return _commentComparison; }
			set { _commentComparison = value; }
		}

		internal bool IsDefault
		{
			get { return _isDefault; }
			set { _isDefault = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapComparisonOptions"/> class.
		/// </summary>
		internal ImapComparisonOptions()
		{
			// default values
			_compareDisplayNames = true;
			_compareComments = true;
			// The two defaults differ: display names compare case-insensitively, while comments
			// compare case-sensitively.
			_displayNameComparison = AddressComparisonMode.CaseInsensitive;
			_commentComparison = AddressComparisonMode.CaseSensitive;
		}
	}
}
