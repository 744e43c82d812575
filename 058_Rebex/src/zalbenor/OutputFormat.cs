/*
 * Output rendering choice; Text is the zero default.
 */
namespace zalbenor;

public enum OutputFormat
{
    Text = 0,
    Json = 1,
}
