using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.TerminalEmulation;
using System.Text.RegularExpressions;
using System.Drawing;
  
namespace ntxuo
{
  /// <summary>
  /// Class containing datas used during performing the script process.
  /// </summary>
  internal class ScriptProcessState
  {
    /// <summary>
    /// Gets the flag, if the console ContentOwner property should be changed in the process, or not.
    /// </summary>
    public bool ShouldChangeContentOwner
    {
      get
      {
        return Match.Success;
      }
    }

    /// <summary>
    /// Gets the match result of the run.
    /// </summary>
    public ScriptMatch Match { get; private set; }

    /// <summary>
    /// Gets the list of compiled expected ScriptEvents.
    /// </summary>
    public urqsb Events { get; private set; }

    /// <summary>
    /// Gets or sets the compiled prompt regex.
    /// </summary>
    public Regex Prompt { get; private set; }

    /// <summary>
    /// Gets or sets the used console.
    /// </summary>
    /// <value>
    /// The console.
    /// </value>
    public xzslo Console { get; private set; }

    /// <summary>
    /// Gets the accumulated fragment of incoming data this far.
    /// </summary>
    /// <value>
    /// The accumulated fragment of incoming data this far.
    /// </value>
    public int FragmentLength
    {
      get;
      set;
    }

    public int DataOffset
    {
      get;
      set;
    }

    /// <summary>
    /// Prompt and Console are set before Validate runs, because the prompt check reads Prompt and
    /// the bounds checks read the Console sizes. Events is built only after validation passes, so
    /// an invalid script throws before any state exists.
    /// </summary>
    public ScriptProcessState(ScriptEvent events, Regex prompt, xzslo console)
    {
      Prompt = prompt;
      Console = console;
      Validate(events);
      Events = new urqsb(events, this);
      Match = new ScriptMatch();

      delays = new List<int>();
      durations = new List<int>();
      CollectTimes(events);
      // Both lists are sorted ascending because GetRemainingDuration and GetRemainingDelay return
      // the first entry greater than the elapsed time.
      delays.Sort();
      durations.Sort();
    }

    /// <summary>
    /// Recursive method creating list of time parameters of the script events.
    /// </summary>
    private void CollectTimes(ScriptEvent p0)
    {
      // Walks the event tree: awwnf and bqmzt have two children, hrxfg has one, and igoit and
      // oqtxy are the leaves holding a time. Other kinds are ignored, and repeated times are
      // stored once.
      switch (p0.najvd)
      {
        case okgvc.awwnf:
        case okgvc.bqmzt:
          CollectTimes(p0.uhpcf);
          CollectTimes(p0.yamle);
          break;
        case okgvc.hrxfg:
          CollectTimes(p0.uhpcf);
          break;
        case okgvc.igoit:
          if (!durations.Contains(p0.lmuns))
          {
            durations.Add(p0.lmuns);
          }
          break;
        case okgvc.oqtxy:
          if (!delays.Contains(p0.lmuns))
          {
            delays.Add(p0.lmuns);
          }
          break;
      }
    }

    /// <summary>
    /// List of delays of the script events.
    /// </summary>
    private List<int> delays;

    /// <summary>
    /// List of durations of the script events.
    /// </summary>
    private List<int> durations;

    /// <summary>
    /// Gets the time remaining to the next duration from the sorted list.
    /// </summary>
    public int GetRemainingDuration(int p0)
    {
      // With no durations in the script, int.MaxValue means there is no duration to wait for.
      if (durations.Count == 0)
      {
        return int.MaxValue;
      }
      for (int i = 0; i < durations.Count; i++)
      {
        if (p0 < durations[i])
        {
          return durations[i] - p0;
        }
      }
      // Once the elapsed time has passed every duration, the result is capped at 50. Example: with
      // durations {100, 300}, 150 gives 150 and 400 gives Min(50, 100) = 50.
      return Math.Min(50, durations[0]);
    }

    /// <summary>
    /// Gets the time remaining to the next delay from the sorted list.
    /// </summary>
    public int GetRemainingDelay(int p0)
    {
      if (delays.Count == 0)
      {
        return int.MaxValue;
      }
      for (int i = 0; i < delays.Count; i++)
      {
        if (p0 < delays[i])
        {
          return delays[i] - p0;
        }
      }
      // Once every delay has passed, no further delay wait remains.
      return int.MaxValue;
    }

    /// <summary>
    /// Update of datas. Returns true, if we know full result from Run method.
    /// </summary>
    public bool Update()
    {
      var a = Events.ajamm();
      // The assignment inside the condition stores the result in Match.Success, which
      // ShouldChangeContentOwner also reports. On failure the prompt and line flags are cleared
      // and irueq is called, so no partial result is left.
      if ((Match.Success = a) == false)
      {
        Match.IsPrompt = false;
        Match.IsLine = false;
        Match.irueq();
      }
      return a;
    }

    /// <summary>
    /// Returns true, if some of Expect command is successfull.
    /// </summary>
    public bool ProcessEvent(okgvc p0)
    {
      var c = Events.fbycv(p0);
      // The loop body runs at most once, because every branch returns.
      while (c)
      {
        var a = Update();
        switch (p0)
        {
          // Only the mvuft and nxqif kinds record their outcome in a flag, and the flag equals the
          // Update result.
          case okgvc.mvuft:
            Match.IsTimeout = a;
            return a;

          case okgvc.nxqif:
            Match.IsClosed = a;
            return a;
        }
        return a;
      }
      return false;
    }

    /// <summary>
    /// Validates the events again.
    /// </summary>
    internal void Reset()
    {
      // Re-runs the checks on the stored root event against the current Prompt and Console sizes.
      Validate(Events.cjdqy);
    }

    /// <summary>
    /// Validates the specified parent event, including its children.
    /// </summary>
    private void Validate(ScriptEvent p0)
    {
      // Every event kind must be listed here, because the default branch throws
      // NotImplementedException.
      switch (p0.najvd)
      {
        case okgvc.awwnf:
        case okgvc.bqmzt:
          Validate(p0.uhpcf);
          Validate(p0.yamle);
          break;

        case okgvc.hrxfg:
          Validate(p0.uhpcf);
          break;

        case okgvc.hnhhr:
          if (Prompt == null)
            {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
                        "Cannot perform operation, please specify the Prompt property first.");
          }
          break;
        case okgvc.etond:
          // The position must satisfy 0 <= Y < tocvh and 0 <= X < dfjqg.
          if (!(p0.gluha.Y < Console.tocvh && p0.gluha.X < Console.dfjqg && p0.gluha.Y >= 0 && p0.gluha.X >= 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Position of the text is outside of bounds of terminal screen.");
          }
          if ((p0.hajvp == null || p0.hajvp.Length == 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Text must not be null or empty.");
          }
          break;

        case okgvc.lpnub:
          if (!(p0.gluha.Y < Console.tocvh && p0.gluha.X < Console.dfjqg && p0.gluha.Y >= 0 && p0.gluha.X >= 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Position of the text is outside of bounds of terminal screen.");
          }
          // The region may end exactly at the edge. Example: with dfjqg = 80 and X = 70, a width
          // of 10 passes and a width of 11 throws.
          if (p0.gluha.X + p0.rapxu.Width > Console.dfjqg)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Region exceeds the console width.");
          }
          if (p0.gluha.Y + p0.rapxu.Height > Console.tocvh)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
                    "Region exceeds the console height.");
          }
          if ((p0.hajvp == null || p0.hajvp.Length == 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Text must not be null or empty.");
          }
          break;

        case okgvc.xolyi:
          if (!(p0.gluha.Y < Console.tocvh && p0.gluha.X < Console.dfjqg && p0.gluha.Y >= 0 && p0.gluha.X >= 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Position of the cursor is outside of bounds of terminal screen.");
          }
          break;

        case okgvc.pmcvq:
          if (!(p0.gluha.Y < Console.tocvh && p0.gluha.X < Console.dfjqg && p0.gluha.Y >= 0 && p0.gluha.X >= 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Position of the cursor is outside of bounds of terminal screen.");
          }
          if (p0.gluha.X + p0.rapxu.Width > Console.dfjqg)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Region exceeds the console width.");
          }
          if (p0.gluha.Y + p0.rapxu.Height > Console.tocvh)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
                    "Region exceeds the console height.");
          }
          break;

        case okgvc.oqtxy:
          // Only positive values pass, so GetRemainingDelay and GetRemainingDuration never return
          // zero or a negative wait for a listed time.
          if (p0.lmuns <= 0)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
                    "Delay must be greater than 0 miliseconds.");
          }
          break;

        case okgvc.igoit:
          if (p0.lmuns <= 0)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
                    "Duration time must be greater than 0 miliseconds.");
          }
          break;

        case okgvc.xarvg:
        case okgvc.thxey:
        case okgvc.qkezk:
          if ((p0.hajvp == null || p0.hajvp.Length == 0))
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Text must not be null or empty.");
          }
          break;

        case okgvc.imlhb:
          // Only the pattern text is tested, and an empty pattern is rejected.
          if (p0.lpyhv == null || p0.lpyhv.ToString().Length == 0)
          {
            throw new TerminalException(TerminalExceptionStatus.UnclassifiableError,
              "Regex must not be null or match empty string.");
          }
          break;

        case okgvc.mvuft:
        case okgvc.xbmxt:
        case okgvc.kolzp:
        case okgvc.nxqif:
        case okgvc.qnhov:
          break;
        default:
          throw new NotImplementedException(string.Format("Forgotten implementation of validate for '{0}' ScriptEvent.",
              p0.najvd));
      }
    }
  }
}
