/*
 * Decides whether terminal output ends with a known question prompt. The factory nyjtu returns an
 * instance only when at least one prompt is supplied, and the constructor copies the prompts and
 * creates a qigir from the same terminal options. iuxvx checks each prompt in turn and returns
 * true when the text after that prompt's last occurrence holds only line breaks or characters that
 * promptParser.zjsmm accepts.
 */
using System;

namespace ntxuo
{
    class hwgdr
    {
        private readonly String[] prompts;
        private readonly qigir promptParser;

        /// <summary>
        /// Returns null for a null or empty prompt list, so callers must treat null as "no prompt
        /// detection" rather than call iuxvx on it.
        /// </summary>
        public static hwgdr nyjtu(Rebex.TerminalEmulation.TerminalOptions options, String[] alternativeQuestionPrompt)
        {
            if (alternativeQuestionPrompt == null || alternativeQuestionPrompt.Length <= 0)
            {
                return null;
            }

            return new hwgdr(options, alternativeQuestionPrompt);
        }

        private hwgdr(Rebex.TerminalEmulation.TerminalOptions options, String[] alternativeQuestionPrompt)
        {
            promptParser = new qigir(options);


            // The prompts go into a new array, so later writes to the caller's array do not change
            // what is matched.
            prompts = new String[alternativeQuestionPrompt.Length];

            for (int index = 0; index < prompts.Length; index++)
            {
                String value = alternativeQuestionPrompt[index];
                prompts[index] = value;
            }
        }

        public bool iuxvx(String data)
        {
            for (int index = 0; index < prompts.Length; index++)
            {
                String prompt = prompts[index];


                // Only the last occurrence of each prompt is tested; if its tail fails, earlier
                // occurrences of the same prompt are not tried and the next prompt is checked.
                int promptIndex = data.LastIndexOf(prompt);

                if (promptIndex >= 0)
                {
                    // bboyo runs once for each prompt found, before its tail is scanned with
                    // zjsmm.
                    promptParser.bboyo();

                    bool onlyAccepted = true;

                    // An empty tail leaves onlyAccepted true, so text ending exactly with the
                    // prompt matches.
                    for (int index3 = promptIndex + prompt.Length; index3 < data.Length; index3++)
                    {
                        if (data[index3] != '\n' && data[index3] != '\r' && !promptParser.zjsmm(data[index3]))
                        {
                            onlyAccepted = false;
                            break;
                        }
                    }

                    if (onlyAccepted)
                    {
                        return true;
                    }
                }

            }

            return false;
        }
    }
}
