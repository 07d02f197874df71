/*
 * COM-visible entry point that analyzes a 9×9 grid passed by reference.
 */
using System.Runtime.InteropServices;

namespace Sudoku_Kaiseki.MyAnalysis
{
    [ComVisible(true)]
    public interface IAnalysis_sudoku
    {
        int Sudoku_Kaiseki_Main(ref int[,] lngRangeS, ref string s, bool SmallLarge = true);
    }
}
