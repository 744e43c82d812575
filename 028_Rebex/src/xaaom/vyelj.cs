using System;
using System.Threading.Tasks;

namespace xaaom;

/// <summary>
/// Representation of an FTP command.
/// </summary>
internal struct vyelj
{
	/// <summary>
	/// Command name.
	/// </summary>
	public string qumff;

	/// <summary>
	/// Command arguments.
	/// </summary>
	public string ryosb;

	/// <summary>
	/// This stays null only for a default-constructed struct. The constructor always assigns either
	/// a known definition or the unsupported marker.
	/// </summary>
	private inaxu _definition;

	/// <summary>
	/// Command description.
	/// </summary>
	public string ewzqd => _definition.nwhrr;

	/// <summary>
	/// Whether a delayed action needs to be initiated after sending the response.
	/// </summary>
	public bool oytur => _definition.xnjrp;

	/// <summary>
	/// Whether a context must be validated before executing the command.
	/// </summary>
	public bool gafnv => _definition.srpec;

	/// <summary>
	/// Whether command needs an active session.
	/// </summary>
	public bool jejhn => _definition.foonf;

	/// <summary>
	/// Whether the command was not initialized.
	/// </summary>
	public bool hazvr => _definition == null;

	/// <summary>
	/// Whether command is not supported.
	/// </summary>
	public bool twxzk => _definition == quzki.yyjqm;

	/// <summary>
	/// Initializes the command as a straight copy from the input.
	/// </summary>
	public vyelj(string line, bool useAlternateTable = false)
	{
		// The line is split at the first space. For example, "STOR a b" gives the name "STOR" and
		// the arguments "a b". A trailing lone space gives empty arguments.
		int num = line.IndexOf(' ');
		if (num >= 0)
		{
			qumff = line.Substring(0, num);
			ryosb = ((num + 1 >= line.Length) ? string.Empty : line.Substring(num + 1));
		}
		else
		{
			qumff = line;
			ryosb = string.Empty;
		}
		// Table lookup uses the name exactly as received, so any case-insensitivity depends on the
		// dictionary's comparer. A match replaces the name with the definition's own form.
		if (useAlternateTable ? quzki.ogogz.TryGetValue(qumff, out _definition) : quzki.ilggw.TryGetValue(qumff, out _definition))
		{
			qumff = _definition.hlold;
		}
		else
		{
			// An unknown name is uppercased and kept, so a reply can echo it back in a consistent
			// form.
			qumff = qumff.ToUpperInvariant();
			_definition = quzki.yyjqm;
		}
		// Arguments are trimmed only when the definition asks for it. Other commands keep their
		// spaces, which can be significant in file paths.
		if (_definition.ywmhi & (ryosb.Length > 0))
		{
			ryosb = ryosb.Trim();
		}
	}

	/// <summary>
	/// Performs the command.
	/// </summary>
	public Task sappp(fepwb context)
	{
		// A default-constructed struct has no definition, so it is rejected here.
		if (_definition == null)
		{
			throw new InvalidOperationException("Command was not initialized.");
		}
		if (_definition.ecjba == null)
		{
			throw new InvalidOperationException("Invalid use of command.");
		}
		return _definition.ecjba(context, qumff, ryosb);
	}
}
