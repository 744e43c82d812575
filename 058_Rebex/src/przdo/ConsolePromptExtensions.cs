/*
 * Helpers that run a step under a description and choose the text shown for its result. The plain
 * variants escape the description for Spectre markup, and the Markup variants pass it through as
 * markup.
 */
using Spectre.Console;
using System;

namespace przdo
{
    public static class ConsolePromptExtensions
    {
        public static bool Check(this indvn client, string description, Func<bool> logic)
            => client.xqpnh(description.EscapeMarkup(), logic, x => x ? global::af.av(15202) : global::af.av(15220));


        public static pyxrq? ReadValue(this ueoqc client, string description)
        {
            // Loops until the entered text parses. Each failure prints the escaped input inside a
            // message and asks again, so any value returned is non-null.
            pyxrq? d = null;
            while (d is null)
            {
                string s = client.bkyxo(description, global::af.av(15290));

                string tmp = s;
                d = client.Evaluate(global::af.av(15265), () => { pyxrq.prgop(tmp, out var parsed); return parsed; }, x => x is not null);

                if (d is null)
                    jmrgw.yazan.qgxez(global::af.av(15254) + s.EscapeMarkup() + global::af.av(15263));
            };

            return d;
        }

        public static void Execute(this indvn client, string description, Action action) => client.ExecuteMarkup(description.EscapeMarkup(), action);

        public static void ExecuteMarkup(this indvn client, string description, Action action)
            => client.xqpnh(description, () => { action.Invoke(); return 0; }, data => global::af.av(15184));


        public static T Evaluate<T>(this indvn client, string description, Func<T> logic, Predicate<T>? predicate = null) => client.EvaluateMarkup(description.EscapeMarkup(), logic, predicate);
        public static T EvaluateMarkup<T>(this indvn client, string description, Func<T> logic, Predicate<T>? predicate = null)
            => client.xqpnh(description, logic, data => predicate?.Invoke(data) == false ? global::af.av(15197) : global::af.av(15184));
    }
}
