using System;

namespace jikdl {
  using Rebex.TerminalEmulation;

  internal class QuestionPromptDetector {
    private readonly string[] prompts;
    private readonly EscapeSequenceDetector parser;

    // creates a detector for the given prompts, or null if there is no prompt
    public static QuestionPromptDetector Create(TerminalOptions options, string[] alternativeQuestionPrompt) {
      // Null or empty input gives no detector, so callers must check the result for null.
      if (alternativeQuestionPrompt == null || alternativeQuestionPrompt.Length <= 0) {
        return null;
      }

      return new QuestionPromptDetector(options, alternativeQuestionPrompt);
    }

    private QuestionPromptDetector(TerminalOptions options, string[] alternativeQuestionPrompt) {
      parser = new EscapeSequenceDetector(options);

      // make copy of the alternative prompts (so it's harder to modify it by the user)
      prompts = new string[alternativeQuestionPrompt.Length];
      // Only the array is copied, so later changes to the caller's array do not affect the
      // detector. The strings are shared, and they are immutable.
      for (int i = 0; i < prompts.Length; i++) {
        string s = alternativeQuestionPrompt[i];
        prompts[i] = s;
      }
    }

    // checks if last text line was a question
    public bool IsQuestion(string text) {
      for (int i = 0; i < prompts.Length; i++) {
        string s = prompts[i];
        // Only the last occurrence of each prompt is checked. The prompts are tried in order, and
        // the first one that matches wins.
        int promptIndex = text.LastIndexOf(s);
        if (promptIndex >= 0) {
          // got it => scan for control characters
          parser.Reset();

          bool isQuestion = true;
          // Text after the prompt may only be CR, LF or characters the parser accepts. Anything
          // else means the prompt is not at the end.
          for (int j = promptIndex + s.Length; j < text.Length; j++) {
            if (text[j] != '\r' && text[j] != '\n' && !parser.IsEscapeSequence(text[j])) {
              isQuestion = false;
              break;
            }
          }

          if (isQuestion) {
            return true;
          }
        }
      }

      return false;
    }
  }
}
