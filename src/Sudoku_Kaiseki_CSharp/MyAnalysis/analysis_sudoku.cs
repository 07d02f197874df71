/*
 * Solves a 9×9 Sudoku held in 1-based 10×10 arrays by pruning candidates and, where that stalls,
 * guessing with backtracking. Initialize_K allocates the working grid lngS and the candidate flags
 * bolKNum, and Equipment_K then loads the givens. The check passes prune candidates and place
 * forced digits, all reading and writing these two arrays and the shared counters. Examine turns
 * each unresolved cell into a number whose decimal digits list its candidates, and it marks the
 * cell with the fewest as the next guess. Each guessing stage keeps a snapshot in typSep;
 * Katei_Check tries the next candidate of the chosen cell, and Back_Stage restores the previous
 * stage's snapshot once every candidate has failed.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace Sudoku_Kaiseki.MyAnalysis
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class analysis_sudoku : IAnalysis_sudoku
    {
        /// <summary>
        /// Working grid indexed [row, column] from 1 to 9. A 0 is blank, 1–9 is a placed digit, and
        /// a value above 9 lists the cell's remaining candidates as ascending decimal digits (137
        /// means 1, 3 or 7).
        /// </summary>
        private int[,] lngS;
        /// <summary>
        /// Candidate flags indexed [row, column, digit]; once Number_Determination has run on a
        /// placed cell, that cell keeps only its own digit set.
        /// </summary>
        private bool[,,] bolKNum;
        /// <summary>
        /// Equipment_K returns ERR_0 when the grid loads and ERR_2 when the grid has no blank cell.
        /// </summary>
        private const byte ERR_0 = 0;
        private const byte ERR_1 = 1;
        private const byte ERR_2 = 2;
        private const byte ERR_3 = 3;
        private const byte ERR_4 = 4;
        private const string ERROR1 = "数値以外は入力しないで下さい。";
        private const string ERROR2 = "既に全てのマスが埋まっています。";
        private const string ERROR3 = "この問題は解析不可能です。";
        private const string ERROR4 = "解析に失敗しました。";
        /// <summary>
        /// 1-based position of the candidate digit to try next at the guessing cell, compared
        /// against the number of digits in lngKP.
        /// </summary>
        private int lngKI;
        /// <summary>
        /// Joined candidate number of the guessing cell, read from the current stage's snapshot.
        /// </summary>
        private int lngKP;
        /// <summary>
        /// Top-left row and column of the last box computed by Row_Col_Value; shared scratch that
        /// every caller must refresh just before use.
        /// </summary>
        private int lngKRow;
        private int lngKCol;
        /// <summary>
        /// Smallest joined value above 9 seen so far and its cell. Candidate digits are ascending
        /// and distinct, so fewer candidates always give a smaller value (89 &lt; 123); this picks
        /// the cell with the fewest candidates and breaks ties toward smaller digits.
        /// </summary>
        private int lngKMin;
        private int lngKMinY;
        private int lngKMinX;
        /// <summary>
        /// Number of cells that still have no placed digit.
        /// </summary>
        private int lngKBlank;
        /// <summary>
        /// Current snapshot index in typSep. It starts at 1, where Equipment_K stores the givens,
        /// and Back_Stage lowers it.
        /// </summary>
        private int lngExStage;
        /// <summary>
        /// Set by Back_Stage to mark that the solver returned to an earlier stage.
        /// </summary>
        private bool bolKExRe;
        /// <summary>
        /// Raised when any step finds a cell or a unit with no possible digit.
        /// </summary>
        private bool bolContradiction;
        /// <summary>
        /// Raised by Join_Number whenever Check_Alliance removes a candidate, so a pass can be
        /// tested for progress.
        /// </summary>
        private bool bolConcatenation;

        /// <summary>
        /// Snapshot for one guessing stage: Value holds the grid (digits and joined candidate
        /// numbers), and Count records how many candidates of each cell have been tried.
        /// </summary>
        public struct Separation
        {
            public int[,] Value;
            public int[,] Count;
        }

        private Separation[] typSep;
        private Separation typEmp;

        public analysis_sudoku()
        {
            // Stages are indexed from 1, and typRedim allocates a stage's arrays before they are
            // used.
            typSep = new Separation[53];
        }

        /// <summary>
        /// Must run before Equipment_K, which writes into the arrays allocated here.
        /// </summary>
        private void Initialize_K()
        {
            lngKBlank = 0;
            lngExStage = 1;
            bolKExRe = false;
            bolContradiction = false;
            lngS = new int[10, 10];
            bolKNum = new bool[10, 10, 10];
        }

        /// <summary>
        /// Loads a 1-based grid. Any value outside 1–9 counts as blank and gets all nine
        /// candidates; a given keeps only its own flag and is also copied into the stage-1
        /// snapshot.
        /// </summary>
        private int Equipment_K(int[,] lngRangeSudoku)
        {
            int i;
            int j;
            int k;
            int lngData;

            typRedim(1);

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    lngData = lngRangeSudoku[j, k];

                    switch (lngData)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            lngS[j, k] = lngData;
                            typSep[1].Value[j, k] = lngData;
                            bolKNum[j, k, lngData] = true;
                            break;

                        default:
                            for (i = 1; i <= 9; i++)
                            {
                                bolKNum[j, k, i] = true;
                            }
                            lngKBlank++;
                            break;
                    }
                }
            }

            if (lngKBlank == 0)
            {
                return ERR_2;
            }

            return ERR_0;
        }

        /// <summary>
        /// Allocates fresh zeroed arrays for stage i, which also resets its Count entries so
        /// guessing restarts from the first candidate.
        /// </summary>
        private void typRedim(int i)
        {
            typSep[i].Value = new int[10, 10];
            typSep[i].Count = new int[10, 10];
        }

        /// <summary>
        /// Returns true if any placed digit repeats in a row, column or box. Each pair is compared
        /// once: the row and column scans only look forward, and the box scan skips cells that
        /// share the row or column, since those pairs are already covered.
        /// </summary>
        private bool Check_Overlap()
        {
            int j;
            int k;
            int l;
            int m;
            int lngKTNum;

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    if (0 < lngS[j, k])
                    {
                        lngKTNum = lngS[j, k];

                        for (l = (j + 1); l <= 9; l++)
                        {
                            if (lngKTNum == lngS[l, k])
                            {
                                return true;
                            }
                        }

                        for (l = (k + 1); l <= 9; l++)
                        {
                            if (lngKTNum == lngS[j, l])
                            {
                                return true;
                            }
                        }

                        // A box pair in different rows always has one cell outside the band's last
                        // row, so box scans from rows where j % 3 is 0 would only repeat
                        // comparisons.
                        if ((j % 3) != 0)
                        {
                            Row_Col_Value(j, k);
                            for (l = lngKRow; l <= (lngKRow + 2); l++)
                            {
                                for (m = lngKCol; m <= (lngKCol + 2); m++)
                                {
                                    if (!((j == l) || (k == m)))
                                    {
                                        if (lngKTNum == lngS[l, m])
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Maps a cell to the top-left corner of its box; for y = 5, ((5 - 1) / 3) * 3 + 1 = 4.
        /// </summary>
        private void Row_Col_Value(int y, int x)
        {
            lngKRow = (((y - 1) / 3) * 3) + 1;
            lngKCol = (((x - 1) / 3) * 3) + 1;
        }

        /// <summary>
        /// Naked-single pass: clears every digit already seen in the cell's row, column and box,
        /// then lets Kakunin place a lone survivor. A digit placed here is seen by later cells in
        /// the same scan, and the scan stops at the first cell left with no candidate.
        /// </summary>
        private void First_Check_1()
        {
            int j;
            int k;

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    if (lngS[j, k] == 0)
                    {
                        Tate_Yoko(j, k);
                        Masu(j, k);
                        if (Kakunin(j, k))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Propagates every placed digit to its peers. A placed cell whose own flag is already
        /// cleared is a contradiction, because only a peer holding the same digit clears it earlier
        /// in this scan; otherwise its digit is removed from its row, column and box.
        /// </summary>
        private void First_Check_2()
        {
            int j;
            int k;

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    if (0 < lngS[j, k])
                    {
                        if (!bolKNum[j, k, lngS[j, k]])
                        {
                            bolContradiction = true;
                            return;
                        }
                        Row_Col_Value(j, k);
                        Number_Determination(lngKRow, lngKCol, j, k, lngS[j, k]);
                    }
                }
            }
        }

        /// <summary>
        /// Hidden-single pass over the blank cells; a digit placed early in the scan prunes the
        /// candidates of later cells.
        /// </summary>
        private void Second_Check()
        {
            int j;
            int k;

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    if (lngS[j, k] == 0)
                    {
                        Check_Other_Areas(j, k);
                    }
                }
            }
        }

        private void Tate_Yoko(int y, int x)
        {
            int j;

            for (j = 1; j <= 9; j++)
            {
                if (lngS[j, x] != 0)
                {
                    bolKNum[y, x, lngS[j, x]] = false;
                }
                if (lngS[y, j] != 0)
                {
                    bolKNum[y, x, lngS[y, j]] = false;
                }
            }
        }

        private void Masu(int y, int x)
        {
            int j;
            int k;

            Row_Col_Value(y, x);
            for (j = lngKRow; j <= (lngKRow + 2); j++)
            {
                for (k = lngKCol; k <= (lngKCol + 2); k++)
                {
                    if (lngS[j, k] != 0)
                    {
                        bolKNum[y, x, lngS[j, k]] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the cell's candidates. Exactly one places it, and lngTMin then holds that digit.
        /// None flags a contradiction and returns true so the scan stops. Two or more leave the
        /// cell blank.
        /// </summary>
        private bool Kakunin(int y, int x)
        {
            int j;
            int lngTCount = 0;
            int lngTMin = 0;

            for (j = 1; j <= 9; j++)
            {
                if (bolKNum[y, x, j])
                {
                    lngTCount++;
                    lngTMin = j;
                }
            }
            if (lngTCount == 1)
            {
                lngS[y, x] = lngTMin;
                lngKBlank--;
            }
            else if (lngTCount == 0)
            {
                bolContradiction = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Places the first candidate j of the cell that no other cell in its column, row or box
        /// can take. The three searches chain: the row is searched only if the column had another
        /// holder, and the box only if the row did too, so bolFound ends false as soon as one unit
        /// has no other holder.
        /// </summary>
        private void Check_Other_Areas(int y, int x)
        {
            int j;
            int k;
            int l;
            bool bolFound;

            Row_Col_Value(y, x);
            for (j = 1; j <= 9; j++)
            {
                if (bolKNum[y, x, j])
                {
                    bolFound = false;
                    for (k = 1; k <= 9; k++)
                    {
                        if ((y != k) && bolKNum[k, x, j])
                        {
                            bolFound = true;
                            break;
                        }
                    }

                    if (bolFound)
                    {
                        bolFound = false;
                        for (k = 1; k <= 9; k++)
                        {
                            if ((x != k) && bolKNum[y, k, j])
                            {
                                bolFound = true;
                                break;
                            }
                        }
                    }

                    if (bolFound)
                    {
                        bolFound = false;
                        // The inner break leaves only the column loop; the !bolFound test in this
                        // condition ends the row loop as well.
                        for (k = lngKRow; k <= (lngKRow + 2) && !bolFound; k++)
                        {
                            for (l = lngKCol; l <= (lngKCol + 2); l++)
                            {
                                if (!((y == k) && (x == l)))
                                {
                                    if (bolKNum[k, l, j])
                                    {
                                        bolFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (!bolFound)
                    {
                        lngS[y, x] = j;

                        // lngKRow and lngKCol still hold this cell's box from the Row_Col_Value
                        // call at the top of the method.
                        Number_Determination(lngKRow, lngKCol, y, x, j);
                        lngKBlank = lngKBlank - 1;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fixes digit LV at (LY, LX): clears the cell's other candidates and removes LV from its
        /// column, its row and its box, whose top-left is (LR, LC).
        /// </summary>
        private void Number_Determination(int LR, int LC, int LY, int LX, int LV)
        {
            int i;
            int j;

            for (i = 1; i <= 9; i++)
            {
                bolKNum[LY, LX, i] = false;
                bolKNum[i, LX, LV] = false;
                bolKNum[LY, i, LV] = false;
            }

            for (i = LR; i <= (LR + 2); i++)
            {
                for (j = LC; j <= (LC + 2); j++)
                {
                    bolKNum[i, j, LV] = false;
                }
            }

            // The loops above also cleared this cell's own flag, so it is restored last; without
            // this, First_Check_2 would report a false contradiction.
            bolKNum[LY, LX, LV] = true;
        }

        /// <summary>
        /// Replaces each blank cell with its joined candidates, tracks the best cell to guess, and
        /// returns true at the first cell with no candidate. With f false it then runs subset
        /// elimination over every cell, resetting bolConcatenation first so the flag reflects only
        /// this pass.
        /// </summary>
        private bool Examine(bool f = false)
        {
            int j;
            int k;

            lngKMin = 0;

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    if (lngS[j, k] == 0)
                    {
                        if (Concatenation(j, k))
                        {
                            return true;
                        }
                    }
                }
            }

            if (f)
            {
                return false;
            }
            else
            {
                bolConcatenation = false;
                for (j = 1; j <= 9; j++)
                {
                    for (k = 1; k <= 9; k++)
                    {
                        Check_Alliance(j, k);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A cell with a single candidate becomes a placed digit here, and lngKBlank is left
        /// unchanged; a cell with no candidate returns before anything is written.
        /// </summary>
        private bool Concatenation(int y, int x)
        {
            int lngTNum;

            lngTNum = Join_Main(y, x);

            if (lngTNum == 0)
            {
                bolContradiction = true;
                return true;
            }

            lngS[y, x] = lngTNum;
            MinY_MinX(y, x, lngTNum);

            return false;
        }

        /// <summary>
        /// Only joined values above 9 qualify; for example, with 37 stored, 259 is ignored and 18
        /// replaces it.
        /// </summary>
        private void MinY_MinX(int y, int x, int TNum)
        {
            if ((9 < TNum) && ((lngKMin == 0) || (TNum < lngKMin)))
            {
                lngKMin = TNum;
                lngKMinY = y;
                lngKMinX = x;
            }
        }

        /// <summary>
        /// Naked-subset elimination. If a unit has exactly as many cells sharing the same joined
        /// value as that value has digits (two cells holding 37, say), those digits are removed
        /// from the unit's other multi-candidate cells. Single digits and values longer than five
        /// digits are skipped.
        /// </summary>
        private void Check_Alliance(int y, int x)
        {
            int Y_K;
            int i;
            int j;
            int k;
            int l;
            int lngTC1;
            int lngTC2;
            int lngTC3;
            int lngTC4;
            int lngTC5;
            int lngTC6;
            int lngTLen;
            int TWork;

            lngTC1 = 0;
            lngTC2 = 0;
            lngTC3 = 0;
            lngTC4 = 0;
            lngTC5 = 0;
            lngTC6 = 0;

            if (lngS[y, x] < 10)
            {
                return;
            }

            Y_K = lngS[y, x];
            lngTLen = Convert.ToString(Y_K).Length;

            if (lngTLen > 5)
            {
                return;
            }

            // lngTC1 and lngTC3 count the cells equal to Y_K in the column and in the row; lngTC2
            // and lngTC4 count the cells below 10, so 9 minus them is the number of cells still
            // holding candidate lists.
            for (i = 1; i <= 9; i++)
            {
                if (Y_K == lngS[i, x])
                {
                    lngTC1++;
                }
                if (lngS[i, x] < 10)
                {
                    lngTC2++;
                }

                if (Y_K == lngS[y, i])
                {
                    lngTC3++;
                }
                if (lngS[y, i] < 10)
                {
                    lngTC4++;
                }
            }

            if (lngTC1 == lngTLen)
            {
                // When the subset already covers every unresolved cell of the unit, there is
                // nothing else to prune.
                if (!(lngTLen == (9 - lngTC2)))
                {
                    TWork = Y_K;

                    for (i = 1; i <= lngTLen; i++)
                    {
                        // Peels off digits from the right: for 37 this removes 7, then 3.
                        j = TWork % 10;

                        for (k = 1; k <= 9; k++)
                        {
                            Join_Number(k, x, j, Y_K);
                        }

                        TWork = TWork / 10;
                    }
                }
            }

            if (lngTC3 == lngTLen)
            {
                if (!(lngTLen == (9 - lngTC4)))
                {
                    TWork = Y_K;

                    for (i = 1; i <= lngTLen; i++)
                    {
                        j = TWork % 10;
                        for (k = 1; k <= 9; k++)
                        {
                            Join_Number(y, k, j, Y_K);
                        }
                        TWork = TWork / 10;
                    }
                }
            }

            Row_Col_Value(y, x);
            for (i = lngKRow; i <= (lngKRow + 2); i++)
            {
                for (j = lngKCol; j <= (lngKCol + 2); j++)
                {
                    if (Y_K == lngS[i, j])
                    {
                        lngTC5++;
                    }
                    if (lngS[i, j] < 10)
                    {
                        lngTC6++;
                    }
                }
            }

            if (lngTC5 == lngTLen)
            {
                if (!(lngTLen == (9 - lngTC6)))
                {
                    TWork = Y_K;
                    for (i = 1; i <= lngTLen; i++)
                    {
                        j = TWork % 10;
                        for (k = lngKRow; k <= (lngKRow + 2); k++)
                        {
                            for (l = lngKCol; l <= (lngKCol + 2); l++)
                            {
                                Join_Number(k, l, j, Y_K);
                            }
                        }
                        TWork = TWork / 10;
                    }
                }
            }

        }

        /// <summary>
        /// Touches only other multi-candidate cells. Removing Digit recomputes the joined value,
        /// which may shrink to a single digit and so place it.
        /// </summary>
        private void Join_Number(int y, int x, int Digit, int Y_K)
        {
            if ((9 < lngS[y, x]) && (Y_K != lngS[y, x]))
            {
                if (bolKNum[y, x, Digit])
                {
                    bolConcatenation = true;
                    bolKNum[y, x, Digit] = false;
                    lngS[y, x] = Join_Main(y, x);
                }
            }
        }

        /// <summary>
        /// Builds the joined value in ascending digit order: candidates 2, 5 and 9 give 2, then 25,
        /// then 259; a cell with no candidates gives 0.
        /// </summary>
        private int Join_Main(int y, int x)
        {
            int i;
            int lngTNum = 0;

            for (i = 1; i <= 9; i++)
            {
                if (bolKNum[y, x, i])
                {
                    if (lngTNum == 0)
                    {
                        lngTNum = i;
                    }
                    else
                    {
                        lngTNum = (lngTNum * 10) + i;
                    }
                }
            }
            return lngTNum;
        }

        /// <summary>
        /// Returns true when some digit has no possible cell in some row, column or box, which
        /// means the current grid cannot be completed. For each digit j, k indexes the row and the
        /// column tested, and the nine boxes are then scanned from their corners.
        /// </summary>
        private bool Check_bolKNum()
        {
            int j;
            int k;
            int l;
            int m;
            int n;
            bool bolFound;

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    bolFound = false;
                    for (l = 1; l <= 9; l++)
                    {
                        if (bolKNum[k, l, j])
                        {
                            bolFound = true;
                            break;
                        }
                    }
                    if (!bolFound)
                    {
                        return true;
                    }

                    bolFound = false;
                    for (l = 1; l <= 9; l++)
                    {
                        if (bolKNum[l, k, j])
                        {
                            bolFound = true;
                            break;
                        }
                    }
                    if (!bolFound)
                    {
                        return true;
                    }
                }

                for (k = 1; k <= 7; k += 3)
                {
                    for (l = 1; l <= 7; l += 3)
                    {
                        bolFound = false;
                        for (m = k; m <= (k + 2) && !bolFound; m++)
                        {
                            for (n = l; n <= (l + 2); n++)
                            {
                                if (bolKNum[m, n, j])
                                {
                                    bolFound = true;
                                    break;
                                }
                            }
                        }
                        if (!bolFound)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Advances the guess at the chosen cell. Count stores how many of the cell's candidates
        /// were already tried, so the next index is one more. Once that index passes the number of
        /// digits in lngKP, every option has failed and the solver backs up a stage.
        /// </summary>
        private void Katei_Check(bool SmallLarge)
        {
            lngKP = typSep[lngExStage].Value[lngKMinY, lngKMinX];

            lngKI = typSep[lngExStage].Count[lngKMinY, lngKMinX] + 1;

            if (Convert.ToString(lngKP).Length < lngKI)
            {
                Back_Stage();
                return;
            }

            typSep[lngExStage].Count[lngKMinY, lngKMinX] = lngKI;
            Run_Katei(SmallLarge);
        }

        /// <summary>
        /// Order matters here. The stage is lowered before Set_Again so the earlier snapshot is
        /// restored, and the abandoned stage's arrays are then reset so its Count starts from zero
        /// if that stage is entered again.
        /// </summary>
        private void Back_Stage()
        {
            lngExStage = lngExStage - 1;
            bolContradiction = true;
            bolKExRe = true;
            Set_Again();
            typRedim(lngExStage + 1);
        }

        /// <summary>
        /// With SmallLarge true the lngKI-th digit is taken from the left, so the smallest is tried
        /// first; with false it is taken from the right. For lngKP = 137 and lngKI = 1 that gives 1
        /// or 7, using the 1-based Strings.Mid.
        /// </summary>
        private void Run_Katei(bool SmallLarge)
        {
            int i;
            int lngTNum;

            if (SmallLarge)
            {
                lngTNum = Convert.ToInt32(Strings.Mid(Convert.ToString(lngKP), lngKI, 1));
            }
            else
            {
                lngTNum = Convert.ToInt32(Strings.Mid(Convert.ToString(lngKP),
                    Strings.Len(Convert.ToString(lngKP)) - lngKI + 1, 1));
            }

            // The guessed cell keeps only the chosen digit as its candidate, and the blank count
            // is then rebuilt.
            lngS[lngKMinY, lngKMinX] = lngTNum;

            for (i = 1; i <= 9; i++)
            {
                bolKNum[lngKMinY, lngKMinX, i] = false;
            }

            bolKNum[lngKMinY, lngKMinX, lngTNum] = true;
            Blank_Cells_Count();
        }

        /// <summary>
        /// Rebuilds lngS and bolKNum from the current stage's snapshot. A digit gets its single
        /// flag; a joined value counts as blank, is offered to MinY_MinX and gets a flag for each
        /// of its digits. Resetting lngKMin first lets the guessing cell be chosen afresh.
        /// </summary>
        private void Set_Again()
        {
            int i;
            int j;
            int k;
            int lngTLen;
            int lngTDigit;
            int lngTNum;

            lngKMin = 0;
            lngKBlank = 0;
            bolKNum = new bool[10, 10, 10];

            for (i = 1; i <= 9; i++)
            {
                for (j = 1; j <= 9; j++)
                {
                    lngS[i, j] = typSep[lngExStage].Value[i, j];
                    lngTNum = lngS[i, j];
                    if (lngTNum == 0)
                    {
                        lngKBlank += 1;
                    }
                    else if (lngTNum < 10)
                    {
                        bolKNum[i, j, lngTNum] = true;
                    }
                    else
                    {
                        lngKBlank += 1;
                        MinY_MinX(i, j, lngTNum);
                        lngTLen = Convert.ToString(lngTNum).Length;

                        for (k = 1; k <= lngTLen; k++)
                        {
                            lngTDigit = lngTNum % 10;
                            bolKNum[i, j, lngTDigit] = true;

                            lngTNum = lngTNum / 10;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the cells without a placed digit and turns joined values back into 0, so later
        /// passes treat them as blanks while their candidates stay in bolKNum.
        /// </summary>
        private void Blank_Cells_Count()
        {
            int i;
            int j;

            lngKBlank = 0;

            for (i = 1; i <= 9; i++)
            {
                for (j = 1; j <= 9; j++)
                {
                    if (lngS[i, j] == 0)
                    {
                        lngKBlank += 1;
                    }
                    else if (9 < lngS[i, j])
                    {
                        lngKBlank += 1;
                        lngS[i, j] = 0;
                    }
                }
            }
        }
    }
}
