/*
 * Prompt answers; None (zero) means no answer was given.
 */
namespace zalbenor;

public enum PromptAnswer
{
    None = 0,
    Yes = 1,
    No = 2,
}
