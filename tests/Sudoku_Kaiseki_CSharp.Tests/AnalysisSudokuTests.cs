/*
 * Tests the solver with puzzles written as 81-digit strings. Solve turns a string into the 1-based
 * grid, runs Sudoku_Kaiseki_Main and flattens the grid it returns. Is_Solution_Of checks a result
 * against its puzzle. The facts cover a puzzle that needs hypotheses, a puzzle where the order
 * flag picks between solutions, and error inputs whose grid must come back unchanged.
 */
using Sudoku_Kaiseki.MyAnalysis;
using Xunit;

namespace Sudoku_Kaiseki_CSharp.Tests
{
    public class AnalysisSudokuTests
    {
        private const string strHard = "800000000003600000070090200050007000000045700000100030001000068008500010090000400";

        private static int Solve(string strPuzzle, bool SmallLarge, out string strGrid, out string s)
        {
            int j;
            int k;
            int lngRet;
            int[,] lngRangeS = new int[10, 10];
            IAnalysis_sudoku objAnalysis = new analysis_sudoku();

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    // '0' maps to the blank value 0; the puzzles here use only digits.
                    lngRangeS[j, k] = strPuzzle[((j - 1) * 9) + k - 1] - '0';
                }
            }

            // The marker must be overwritten; success sets it to "".
            s = "unset";
            lngRet = objAnalysis.Sudoku_Kaiseki_Main(ref lngRangeS, ref s, SmallLarge);

            strGrid = "";
            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    strGrid += lngRangeS[j, k];
                }
            }
            return lngRet;
        }

        private static bool Is_Solution_Of(string strGrid, string strPuzzle)
        {
            int j;
            int k;
            string strRow;
            string strCol;
            string strBox;

            // Every given digit must stay in its position; a '0' in the puzzle accepts any digit.
            for (j = 0; j <= 80; j++)
            {
                if ((strPuzzle[j] != '0') && (strPuzzle[j] != strGrid[j]))
                {
                    return false;
                }
            }

            for (j = 1; j <= 9; j++)
            {
                strRow = "";
                strCol = "";
                strBox = "";
                for (k = 1; k <= 9; k++)
                {
                    strRow += strGrid[((j - 1) * 9) + k - 1];
                    strCol += strGrid[((k - 1) * 9) + j - 1];
                    // j picks the box and k the cell inside it: the row is ((j-1)/3)*3+(k-1)/3 and
                    // the column is ((j-1)%3)*3+(k-1)%3. For j=5, k=1 that is row 3, column 3,
                    // index 30, the top-left cell of the centre box.
                    strBox += strGrid[((((j - 1) / 3) * 3 + ((k - 1) / 3)) * 9) + (((j - 1) % 3) * 3) + ((k - 1) % 3)];
                }
                for (k = 1; k <= 9; k++)
                {
                    // Nine characters that hold every digit from 1 to 9 must all differ, so
                    // repeats and zeros fail too.
                    if (!(strRow.Contains((char)('0' + k)) && strCol.Contains((char)('0' + k)) && strBox.Contains((char)('0' + k))))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        [Fact]
        public void Solves_A_Puzzle_That_Needs_Hypotheses()
        {
            string strGrid;
            string s;

            Assert.Equal(0, Solve(strHard, true, out strGrid, out s));
            Assert.Equal("", s);
            Assert.Equal("812753649943682175675491283154237896369845721287169534521974368438526917796318452", strGrid);
        }

        [Fact]
        public void Several_Solutions_Give_Another_Grid_For_Each_Order()
        {
            // Blanking the 8 in the first cell leaves two different valid grids, one for each
            // order flag.
            string strPuzzle = "0" + strHard.Substring(1);
            string strSmall;
            string strLarge;
            string s;

            Assert.Equal(0, Solve(strPuzzle, true, out strSmall, out s));
            Assert.Equal(0, Solve(strPuzzle, false, out strLarge, out s));
            Assert.True(Is_Solution_Of(strSmall, strPuzzle));
            Assert.True(Is_Solution_Of(strLarge, strPuzzle));
            Assert.NotEqual(strSmall, strLarge);
        }

        /// <summary>
        /// A full grid gives 2, and two 8s in row 1 give 3. In the sparse grid, 5 has no cell left
        /// in the middle-left box: rows 4 and 6 already hold a 5, column 3 has one in row 9, and
        /// row 5's first two cells hold 6 and 8.
        /// </summary>
        [Theory]
        [InlineData("812753649943682175675491283154237896369845721287169534521974368438526917796318452", 2, "既に全てのマスが埋まっています。")]
        [InlineData("880000000003600000070090200050007000000045700000100030001000068008500010090000400", 3, "この問題は解析不可能です。")]
        [InlineData("000000000000000000000000000000500000680000000000200500000000000000000000065000000", 3, "この問題は解析不可能です。")]
        public void Errors_Leave_The_Grid_As_Given(string strPuzzle, int lngExpected, string strMessage)
        {
            string strGrid;
            string s;

            Assert.Equal(lngExpected, Solve(strPuzzle, true, out strGrid, out s));
            Assert.Equal(strMessage, s);
            Assert.Equal(strPuzzle, strGrid);
        }
    }
}
