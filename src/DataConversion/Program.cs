using System;

namespace SelbeVia
{
    /// <summary>
    /// DataConversion [-k] [-f] [-v] [-h] [-u] [DataPath1] [DataPath2]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments the help text is shown; the option is lowercased, so "-K" and "-k"
            // both match.
            string option = args.Length > 0 ? args[0].ToLower() : "-h";
            // Both conversions need an input and an output path; with fewer arguments help is
            // shown instead.
            if ((option == "-k" || option == "-f") && args.Length > 2)
            {
                if (option == "-k")
                {
                    DataConversionclass.Tohhkrtohhfb(args[1], args[2]);
                }
                else
                {
                    DataConversionclass.ToHhfbtoHhkr(args[1], args[2]);
                }
            }
            else if (option == "-v" && args.Length > 1)
            {
                DataConversionclass.PrintData(args[1]);
            }
            else if (option == "-u")
            {
                DataConversionclass.OpenUrl();
            }
            else
            {
                DataConversionclass.PrintHelp();
            }
        }
    }
}
