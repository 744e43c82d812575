/*
 * Holds one prompt's text, whether its answer should be hidden, and the response a caller fills
 * in.
 */
namespace akjei;
public class AuthPrompt {
  string prompt;
  string response;
  bool isSecret;
  internal AuthPrompt(string prompt, bool isSecret) {
    this.prompt = prompt;
    this.isSecret = isSecret;
  }
  public string Prompt => prompt;
  public string Response {
    get => this.response;
    set => this.response = value;
  }
  public bool IsSecret => this.isSecret;
}
