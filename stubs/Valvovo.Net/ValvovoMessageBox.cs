// Stand-in for the host program's message boxes: messages go to standard error, and a question
// is answered by one line of standard input (y or yes is yes; anything else or no input is no).
using System;
using System.Windows;

namespace Valvovo.Net.Interop
{
    public static class ValvovoMessageBox
    {
        public static void ErrOk(string text) => Console.Error.WriteLine(text);

        public static void ErrOk(string text, string detail) => Console.Error.WriteLine(text + Environment.NewLine + detail);

        public static void InfoBox(string text) => Console.Error.WriteLine(text);

        public static bool CheckDelete() => Ask("Delete?");

        public static bool CheckCancel(string text) => Ask(text);

        public static MessageBoxResult ErrYesNo(string text) => Ask(text) ? MessageBoxResult.Yes : MessageBoxResult.No;

        private static bool Ask(string text)
        {
            Console.Error.WriteLine(text + " (y/n)");
            string answer = Console.In.ReadLine()?.Trim().ToLowerInvariant();
            return answer == "y" || answer == "yes";
        }
    }
}
