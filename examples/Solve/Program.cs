/*
 * Reads a puzzle from the first argument, solves it through IAnalysis_sudoku, and prints the
 * return code, the message and then the nine rows of the grid that comes back.
 */
using System;
using Sudoku_Kaiseki.MyAnalysis;

namespace Solve
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int j;
            int k;
            int lngRet;
            int[,] lngRangeS = new int[10, 10];
            string s = "";
            string strLine;
            IAnalysis_sudoku objAnalysis = new analysis_sudoku();

            if ((args.Length == 0) || (args[0].Length != 81))
            {
                Console.WriteLine("usage: Solve <81 characters, row by row: 1-9 a given, 0 or . a blank> [false]");
                return 1;
            }

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    // IndexOf gives -1 for '0', '.' or any non-digit, so adding 1 turns blanks
                    // into 0, and '7' at index 6 becomes 7. Both indexes run 1 to 9, so index 0 of
                    // the 10x10 array is never used.
                    lngRangeS[j, k] = "123456789".IndexOf(args[0][((j - 1) * 9) + k - 1]) + 1;
                }
            }

            // The order flag stays true unless a second argument is exactly "false".
            lngRet = objAnalysis.Sudoku_Kaiseki_Main(ref lngRangeS, ref s, !((1 < args.Length) && (args[1] == "false")));

            Console.WriteLine(lngRet + " " + s);
            for (j = 1; j <= 9; j++)
            {
                strLine = "";
                for (k = 1; k <= 9; k++)
                {
                    strLine += lngRangeS[j, k];
                }
                Console.WriteLine(strLine);
            }
            return 0;
        }
    }
}
