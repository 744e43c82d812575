/*
 * Builds a read-only list of prompts from parallel prompt and echo arrays. A prompt is marked
 * secret when its echo flag is false. The responses callers set are later collected back into a
 * string array in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace akjei;
public class AuthPromptCollection : ReadOnlyCollection<AuthPrompt> {
  internal AuthPromptCollection() : base(new List<AuthPrompt>()) {
  }
  internal AuthPromptCollection(string[] prompt, bool[] echo) : this() {
    if (prompt == null) {
      throw new ArgumentNullException(ez.fo(681), ez.fo(594));
    }
    if (echo == null) {
      throw new ArgumentNullException(ez.fo(631), ez.fo(594));
    }
    if (prompt.Length != echo.Length) {
      throw new ArgumentException(ez.fo(626));
    }
    for (int i = 0; i < prompt.Length; i = i + 1) {
      this.Add(new AuthPrompt(prompt[i], !echo[i]));
    }
  }
  internal void Add(AuthPrompt prompt) {
    Items.Add(prompt);
  }
  internal string[] GetResponses() {
    var answers = new string[Count];
    for (int i = 0; i < Count; i = i + 1) {
      // An unanswered prompt yields an empty string, so the returned array has no null entries.
      if (this[i].Response == null) {
        answers[i] = string.Empty;
      }
      else {
        answers[i] = this[i].Response;
      }
    }
    return answers;
  }
}
