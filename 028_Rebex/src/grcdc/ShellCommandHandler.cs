/*
 * Runs one named shell-style command against the session's file system: listing, copying, moving,
 * removing items and making or removing directories. The constructor captures the session's
 * current directory, format options, file system and path helper. afqhx then dispatches on the
 * command name to a single handler. Handlers report failure by setting the shared errorMessage and
 * exitCode fields rather than throwing. afqhx turns those fields, or any exception, into one error
 * report and a final krcft call. Paths from arguments are resolved against the current directory
 * with byels, and a wildcard in the last segment is split off by SplitMask.
 */
using Rebex.IO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace grcdc;

#nullable disable
internal class ShellCommandHandler : zvgra
{
  /// <summary>
  /// Kept so that ListItems can read the session's fdzjm dictionary after construction.
  /// </summary>
  private readonly fccli session;
  private readonly string command;
  private readonly jcyzf arguments;
  private readonly mpmla formatOptions;
  private readonly string currentDirectory;
  private readonly phvhi fileSystem;
  private readonly emfit paths;
  /// <summary>
  /// Set by any handler that fails; afqhx reports it once after the handler returns.
  /// </summary>
  private string errorMessage;
  /// <summary>
  /// Stays 0 unless a handler or afqhx sets it; a handler may set errorMessage without setting
  /// this, and afqhx then raises it to 127.
  /// </summary>
  private int exitCode;
  private static readonly char[] wildcards = new char[2]
  {
    '*',
    '?'
  };
  /// <summary>
  /// Holds one character when colts and zsqva are equal and two otherwise, so each separator is
  /// searched only once.
  /// </summary>
  private readonly char[] separators;

  private string SplitMask(string path, out string mask)
  {
    int separatorIndex = path.LastIndexOfAny(this.separators);
    int wildcardIndex = path.IndexOfAny(ShellCommandHandler.wildcards, separatorIndex + 1);
    if (wildcardIndex <= separatorIndex)
    {
      mask = (string) null;
      return path;
    }
    mask = path.Substring(separatorIndex + 1);
    path = path.Substring(0, separatorIndex);
    return path;
  }

  public ShellCommandHandler(fccli session, string command, jcyzf arguments)
    : base(session)
  {
    this.session = session;
    this.command = command;
    this.arguments = arguments;
    this.formatOptions = session.vtvdr;
    this.currentDirectory = session.zxlpt;
    this.fileSystem = session.stxqn;
    this.paths = this.fileSystem.knpxa();
    if ((int) this.paths.colts == (int) this.paths.zsqva)
    {
      this.separators = new char[1]{ this.paths.colts };
    }
    else
    {
      this.separators = new char[2]
      {
        this.paths.colts,
        this.paths.zsqva
      };
    }
  }

  /// <summary>
  /// Dispatches first on name length and then on the first character, and only then makes a full
  /// string comparison. A name that matches no case runs nothing and ends with exit code 0.
  /// </summary>
  protected override void afqhx()
  {
    try
    {
      string name = this.command;
      if (name != null)
      {
        switch (name.Length)
        {
          case 2:
            switch (name[0])
            {
              case 'c':
                if (name == cf.cu(31848))
                  this.CopyItems();
                break;
              case 'l':
                if (name == cf.cu(31841))
                  this.ListItems();
                break;
              case 'm':
                if (name == cf.cu(31851))
                  this.MoveItems();
                break;
              case 'r':
                if (name == cf.cu(31854))
                  this.RemoveItems();
                break;
            }
            break;
          case 3:
            if (name == cf.cu(31861))
              this.ListItems();
            break;
          case 5:
            switch (name[0])
            {
              case 'm':
                if (name == cf.cu(31857))
                  this.MakeDirectories();
                break;
              case 'r':
                if (name == cf.cu(31867))
                  this.RemoveDirectories();
                break;
            }
            break;
          case 6:
            if (name == cf.cu(31749))
              this.RejectCommand();
            break;
        }
      }
    }
    catch (Exception ex)
    {
      // Trailing spaces, newlines and periods are trimmed from the exception text so that the
      // composed message does not end in doubled punctuation.
      this.errorMessage = cf.cu(31758) + this.command + cf.cu(31763) + ex.Message.TrimEnd(' ', '\n', '.');
      this.exitCode = (int) sbyte.MaxValue;
    }
    // This one path covers handler errors and caught exceptions alike. A message set with exit
    // code still 0 is forced to 127, so a reported error never ends in success.
    if (this.errorMessage != null)
    {
      this.vndnr(cf.cu(31775), (object) this.command, (object) this.errorMessage);
      if (this.exitCode == 0)
        this.exitCode = (int) sbyte.MaxValue;
    }
    // Runs on every path, including after an exception, so the command always completes with some
    // exit code.
    this.krcft(this.exitCode);
  }

  private void RejectCommand() => this.errorMessage = cf.cu(31782);

  private void MakeDirectories()
  {
    // Either of two option spellings turns on creation of parent directories.
    bool createParents = this.arguments.zqxkd.Contains(cf.cu(31048)) || this.arguments.zqxkd.Contains(cf.cu(32193));
    foreach (string argument in this.arguments.vpegv)
    {
      // Trailing separators are trimmed so that the final component is not empty; a path that is
      // all separators trims to "" and is skipped.
      string path = this.paths.byels(this.currentDirectory, argument).TrimEnd(this.separators);
      if (path.Length == 0)
        continue;
      if (!createParents)
      {
        this.fileSystem.weyld(path);
        continue;
      }
      // The search starts at index 1, which skips a leading separator. For "/a/b/c" the loop
      // checks "/a" and then "/a/b", creating each one for which oenvy returns null, and then
      // creates "/a/b/c" itself.
      int index = 0;
      while (true)
      {
        index = path.IndexOfAny(this.separators, index + 1);
        if (index == -1)
        {
          this.CreateDirectory(path);
          break;
        }
        string parent = path.Substring(0, index);
        if (this.fileSystem.oenvy(parent) == null)
          this.CreateDirectory(parent);
      }
    }
  }

  /// <summary>
  /// An error from weyld of kind AlreadyExists is ignored, so a directory that appears between the
  /// oenvy check and creation, or an existing final directory, does not fail the command. Any other
  /// hyazq error propagates.
  /// </summary>
  private void CreateDirectory(string path)
  {
    try
    {
      this.fileSystem.weyld(path);
    }
    catch (hyazq ex)
    {
      if (ex.ucngf != ijfrs.AlreadyExists)
        throw;
    }
  }

  private void RemoveDirectories()
  {
    foreach (string argument in this.arguments.vpegv)
    {
      string path = this.paths.byels(this.currentDirectory, argument);
      this.fileSystem.qqtqn(path);
    }
  }

  private void CopyItems() => this.Transfer(false);

  private void MoveItems() => this.Transfer(true);

  /// <summary>
  /// Needs at least two positional arguments before a target is taken out of the list.
  /// </summary>
  private void Transfer(bool move)
  {
    if (this.arguments.vpegv.Count < 2)
    {
      this.errorMessage = cf.cu(32201);
      this.exitCode = 1;
      return;
    }
    string operation = move ? cf.cu(32228) : cf.cu(32217);
    // The target comes from an option value. Another option instead takes the first positional
    // argument, and giving both is an error. With neither, the last positional argument is used.
    // The chosen argument is removed, so vpegv then holds only sources.
    string target = this.arguments.rfzgu(cf.cu(32239));
    if (this.arguments.rfzgu(cf.cu(31052)) != null)
    {
      if (target != null)
      {
        this.errorMessage = cf.cu(32254);
        this.exitCode = 1;
        return;
      }
      target = this.arguments.vpegv[0];
      this.arguments.vpegv.RemoveAt(0);
    }
    if (target == null)
    {
      int index = this.arguments.vpegv.Count - 1;
      target = this.arguments.vpegv[index];
      this.arguments.vpegv.RemoveAt(index);
    }
    bool verbose = this.arguments.rfzgu(cf.cu(32141)) != null || this.arguments.rfzgu(cf.cu(32139)) != null;
    bool force = this.arguments.rfzgu(cf.cu(31050)) != null || this.arguments.rfzgu(cf.cu(32147)) != null;
    bool noClobber = this.arguments.rfzgu(cf.cu(32157)) != null || this.arguments.rfzgu(cf.cu(32155)) != null;
    // The unresolved argument is kept for the "same item" messages, which show the text as the
    // user typed it.
    string targetArgument = target;
    target = this.paths.byels(this.currentDirectory, target);
    btvtd targetItem = this.fileSystem.oenvy(target);
    // Several sources are only accepted when the target already exists as a directory.
    if (this.arguments.vpegv.Count > 1 && (targetItem == null || targetItem.ivqvg != ItemType.Directory))
    {
      this.errorMessage = xtexa.jtszp(cf.cu(32175), (object) operation, (object) target);
      this.exitCode = 1;
      return;
    }
    if (targetItem != null && targetItem.ivqvg != ItemType.Directory && targetItem.ivqvg != ItemType.File)
    {
      this.errorMessage = xtexa.tmsnd(cf.cu(32083), (object) operation, (object) target, (object) targetItem.ivqvg.ToString().ToLower(CultureInfo.InvariantCulture));
      this.exitCode = 1;
      return;
    }
    // Sources are handled in order, and the first failure returns at once, leaving earlier
    // transfers in place.
    foreach (string sourceArgument in this.arguments.vpegv)
    {
      string source = this.paths.byels(this.currentDirectory, sourceArgument);
      btvtd sourceItem = this.fileSystem.oenvy(source);
      if (sourceItem == null)
      {
        this.errorMessage = xtexa.jtszp(cf.cu(32115), (object) operation, (object) source);
        this.exitCode = 1;
        return;
      }
      string destination = target;
      switch (sourceItem.ivqvg)
      {
        case ItemType.File:
          // A file going into an existing directory keeps its own name there; otherwise the target
          // path is the new name.
          if (targetItem != null && targetItem.ivqvg == ItemType.Directory)
            destination = this.paths.byels(target, sourceItem.evgep);
          if (source == destination)
          {
            this.errorMessage = xtexa.tmsnd(cf.cu(32039), (object) operation, (object) sourceArgument, (object) targetArgument);
            return;
          }
          break;
        case ItemType.Directory:
          // A directory can only go into an existing directory, where it keeps its name. If the
          // target does not exist, the directory takes the target path as its new name.
          if (targetItem != null)
          {
            if (targetItem.ivqvg != ItemType.Directory)
            {
              this.errorMessage = xtexa.jtszp(cf.cu(32453), (object) operation, (object) source);
              this.exitCode = 1;
              return;
            }
            destination = this.paths.byels(target, sourceItem.evgep);
          }
          // Also rejects the case where the source directory is the target itself.
          if (source == destination || source == target)
          {
            this.errorMessage = xtexa.tmsnd(cf.cu(32482), (object) operation, (object) sourceArgument, (object) targetArgument);
            return;
          }
          break;
        default:
          this.errorMessage = xtexa.tmsnd(cf.cu(32403), (object) operation, (object) source, (object) sourceItem.ivqvg.ToString().ToLower(CultureInfo.InvariantCulture));
          this.exitCode = 1;
          return;
      }
      // Any existing item at the destination is removed first, or the transfer stops with an
      // error.
      if (!this.ClearTarget(operation, source, destination, verbose, force, noClobber))
        return;
      if (move)
        this.fileSystem.salxh(source, destination);
      else
        this.fileSystem.zssrt(source, destination);
      if (verbose)
        this.vndnr(xtexa.tmsnd(cf.cu(32426), (object) operation, (object) source, (object) destination));
    }
  }

  /// <summary>
  /// Returns true when the destination is absent or was removed. The no-clobber flag wins over
  /// force, so force alone allows replacement. Removal is recursive and forced, so a directory tree
  /// at the destination is cleared entirely.
  /// </summary>
  private bool ClearTarget(
    string operation,
    string source,
    string target,
    bool verbose,
    bool force,
    bool noClobber)
  {
    btvtd existing = this.fileSystem.oenvy(target);
    if (existing == null)
      return true;
    if (noClobber || !force)
    {
      this.errorMessage = xtexa.tmsnd(cf.cu(32443), (object) operation, (object) source, (object) target);
      return false;
    }
    return this.RemoveItem(target, existing, verbose, true, true);
  }

  /// <summary>
  /// Stops at the first item that cannot be removed and sets exit code 1.
  /// </summary>
  private void RemoveItems()
  {
    bool verbose = this.arguments.rfzgu(cf.cu(32141)) != null || this.arguments.rfzgu(cf.cu(32139)) != null;
    bool force = this.arguments.rfzgu(cf.cu(31050)) != null || this.arguments.rfzgu(cf.cu(32147)) != null;
    bool recursive = this.arguments.rfzgu(cf.cu(31062)) != null || this.arguments.rfzgu(cf.cu(32365)) != null || this.arguments.rfzgu(cf.cu(32363)) != null;
    if (this.arguments.vpegv.Count == 0)
    {
      this.errorMessage = cf.cu(32201);
      this.exitCode = 1;
      return;
    }
    foreach (string argument in this.arguments.vpegv)
    {
      string path = this.paths.byels(this.currentDirectory, argument);
      if (!this.RemoveItem(path, (btvtd) null, verbose, force, recursive))
      {
        this.exitCode = 1;
        return;
      }
    }
  }

  /// <summary>
  /// Removes one item, or every match when the path ends in a mask. The item argument lets callers
  /// pass an entry they already hold and skip a second oenvy lookup; null means look it up. Returns
  /// false after setting errorMessage.
  /// </summary>
  private bool RemoveItem(string path, btvtd item, bool verbose, bool force, bool recursive)
  {
    string mask;
    path = this.SplitMask(path, out mask);
    if (mask != null)
    {
      // When not recursive, matched directories are not removed. Only the first one is remembered
      // so that an error can be reported for it after the matching files are deleted.
      btvtd firstDirectory = (btvtd) null;
      iozbx listing = this.fileSystem.iwlju(path, mask);
      try
      {
        btvtd entry;
        while ((entry = listing.okqzz()) != null)
        {
          string name = entry.evgep;
          // These two names are skipped so that a listing never recurses into the directory itself
          // or its parent.
          if (name == cf.cu(31155) || name == cf.cu(31153))
            continue;
          if (!recursive && entry.ivqvg == ItemType.Directory)
          {
            if (firstDirectory == null)
              firstDirectory = entry;
          }
          else
          {
            string childPath = this.paths.byels(path, name);
            if (!this.RemoveItem(childPath, entry, verbose, force, recursive))
              return false;
          }
        }
      }
      finally
      {
        ((vljbo) listing).nenit(true);
      }
      if (recursive || firstDirectory == null)
        return true;
      // The path is redirected to the first skipped directory. Because recursive is false here,
      // the Directory case below then reports the error for it.
      path = this.paths.byels(path, cf.cu(32369) + firstDirectory.evgep);
      item = firstDirectory;
    }
    if (item == null)
      item = this.fileSystem.oenvy(path);
    if (item == null)
    {
      // With force, a missing item counts as success, which also lets ClearTarget and mask matches
      // proceed.
      if (force)
        return true;
      this.errorMessage = cf.cu(32381) + path + cf.cu(32269);
      return false;
    }
    // Items with bit 1024 or bit 1 set in wauvs are refused, each with its own message.
    if (((int) item.wauvs & 1024) != 0)
    {
      this.errorMessage = cf.cu(32381) + path + cf.cu(32288);
      return false;
    }
    if (((int) item.wauvs & 1) != 0)
    {
      this.errorMessage = cf.cu(32381) + path + cf.cu(32314);
      return false;
    }
    switch (item.ivqvg)
    {
      case ItemType.File:
        this.fileSystem.jbdkr(path);
        if (verbose)
          this.vndnr(cf.cu(32714) + path + cf.cu(32720));
        return true;
      case ItemType.Directory:
        if (!recursive)
        {
          this.errorMessage = cf.cu(32381) + path + cf.cu(32734);
          return false;
        }
        // Builds the directory path, a separator and a mask. The recursive call deletes all
        // contents through the mask branch, and the now-empty directory is then removed.
        string contents = this.paths.byels(path, "");
        contents = contents + this.paths.colts + cf.cu(31984);
        if (!this.RemoveItem(contents, (btvtd) null, verbose, force, recursive))
          return false;
        this.fileSystem.qqtqn(path);
        if (verbose)
          this.vndnr(cf.cu(32714) + path + cf.cu(32720));
        return true;
      default:
        this.errorMessage = cf.cu(32381) + path + cf.cu(32748) + item.ivqvg.ToString().ToLower(CultureInfo.InvariantCulture);
        return false;
    }
  }

  /// <summary>
  /// Writes one formatted line per entry through bjgxb. Paths that do not exist are skipped without
  /// an error.
  /// </summary>
  private void ListItems()
  {
    // Set from a session dictionary value and passed through to every formatted line.
    bool environmentFlag;
    if (this.session.fdzjm.TryGetValue(cf.cu(31166), out string value) && value != null)
      environmentFlag = value.StartsWith(cf.cu(31043));
    else
      environmentFlag = false;
    // Format 0 is the default. The first option gives 2 and the second gives 1, and the first is
    // preferred when both are given.
    int format = 0;
    if (this.arguments.rfzgu(cf.cu(32757)) != null)
      format = 2;
    else if (this.arguments.rfzgu(cf.cu(32763)) != null)
      format = 1;
    IEnumerable<string> sources;
    if (this.arguments.vpegv.Count == 0)
      sources = new string[1] { this.currentDirectory };
    else
      sources = (IEnumerable<string>) this.arguments.vpegv;
    // Captured once, so every line in one listing is formatted against the same current time.
    DateTime now = DateTime.Now;
    StringBuilder sb = new StringBuilder();
    foreach (string argument in sources)
    {
      string path = this.paths.byels(this.currentDirectory, argument);
      string filter;
      path = this.SplitMask(path, out filter);
      if (filter == null)
      {
        btvtd entry = this.fileSystem.oenvy(path);
        if (entry == null)
          continue;
        // A single non-directory item is printed alone; a directory falls through to a listing
        // with a match-all filter.
        if (entry.ivqvg != ItemType.Directory)
        {
          // The builder is cleared and reused for each line, and each line is written as it is
          // built.
          sb.Length = 0;
          uqgqx.afrkg(sb, entry, now, environmentFlag, this.formatOptions, format);
          sb.Append('\n');
          this.bjgxb(sb.ToString());
          continue;
        }
        filter = cf.cu(31984);
      }
      iozbx listing = this.fileSystem.iwlju(path, filter);
      try
      {
        btvtd info;
        while ((info = listing.okqzz()) != null)
        {
          // The directory and parent entries are shown only in the non-default formats.
          if (format != 0 || info.evgep != cf.cu(31155) && info.evgep != cf.cu(31153))
          {
            sb.Length = 0;
            uqgqx.afrkg(sb, info, now, environmentFlag, this.formatOptions, format);
            sb.Append('\n');
            this.bjgxb(sb.ToString());
          }
        }
      }
      finally
      {
        ((vljbo) listing).nenit(true);
      }
    }
  }
}
