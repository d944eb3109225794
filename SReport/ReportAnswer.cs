/*
 * Holds one shared set of boolean flags, grouped by numbered prefix, which any code can set and
 * read, plus a method that clears them all to false.
 */
namespace SReport
{
    public class ReportAnswer
    {
        /// <summary>
        /// Static, so every caller sees the same copy; each flag is false until something assigns
        /// it.
        /// </summary>
        public static bool Rpt1_BLACK;
        public static bool Rpt1_24SIZE;
        public static bool Rpt2_MERGER;
        public static bool Rpt3_E34;
        public static bool Rpt3_E35;
        public static bool Rpt4;
        public static bool Rpt5;
        public static bool Rpt6_F34;
        public static bool Rpt6_E28;
        public static bool Rpt7_BLACK;
        public static bool Rpt7_24SIZE;
        public static bool Rpt7_UNDERLINE;
        public static bool Rpt8_C17;
        public static bool Rpt8_E18;
        public static bool Rpt9;
        public static bool Rpt10_B36;
        public static bool Rpt10_C36;

        /// <summary>
        /// Sets each of the seventeen flags back to false, their startup state; a newly added flag
        /// needs a line here too, or it keeps its value across resets.
        /// </summary>
        public static void ResetAnswer()
        {
            Rpt1_BLACK = false;
            Rpt1_24SIZE = false;
            Rpt2_MERGER = false;
            Rpt3_E34 = false;
            Rpt3_E35 = false;
            Rpt4 = false;
            Rpt5 = false;
            Rpt6_F34 = false;
            Rpt6_E28 = false;
            Rpt7_BLACK = false;
            Rpt7_24SIZE = false;
            Rpt7_UNDERLINE = false;
            Rpt8_C17 = false;
            Rpt8_E18 = false;
            Rpt9 = false;
            Rpt10_B36 = false;
            Rpt10_C36 = false;
        }
    }
}
