/*
 * Holds a status code, message text, display flag and language, all set internally after
 * construction.
 */
namespace akjei;
public class MessageInfo {
  int code;
  string message;
  bool alwaysDisplay;
  string language;
  public long Code => this.code;
  public string Message => message;
  public bool AlwaysDisplay => this.alwaysDisplay;
  public string Language => language;
  internal MessageInfo() {
  }
  internal void SetCode(uint status) {
    // A status above int.MaxValue wraps negative, so Code, widened to long, reports a negative
    // number.
    this.code = (int)status;
  }
  internal void SetMessage(string message, bool alwaysDisplay, string language) {
    this.message = message;
    this.alwaysDisplay = alwaysDisplay;
    this.language = language;
  }
}
