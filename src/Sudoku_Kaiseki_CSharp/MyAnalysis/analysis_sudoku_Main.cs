/*
 * Loads and checks the grid, then alternates rounds of deduction with hypotheses. Each new
 * hypothesis stage saves a copy of lngS in typSep, and Katei_Check backs out of stages after a
 * contradiction. The caller's grid is written only on success, so every error return leaves it as
 * given.
 */
namespace Sudoku_Kaiseki.MyAnalysis
{
    public partial class analysis_sudoku
    {
        public int Sudoku_Kaiseki_Main(ref int[,] lngRangeS, ref string s, bool SmallLarge = true)
        {
            int j;
            int k;
            int lngTBlank;

            Initialize_K();
            // The tests show ERR_2 here for a grid that is already full.
            if (Equipment_K(lngRangeS) == ERR_2)
            {
                s = ERROR2;
                return ERR_2;
            }
            if (Check_Overlap())
            {
                s = ERROR3;
                return ERR_3;
            }

            while (true)
            {
                // Rounds repeat while each one lowers the blank count. They stop on a
                // contradiction, on a round that fills nothing, or when no blanks are left.
                do
                {
                    lngTBlank = lngKBlank;
                    First_Check_1();
                    if (!bolContradiction)
                    {
                        First_Check_2();
                    }
                    if (!bolContradiction)
                    {
                        Second_Check();
                    }
                } while (!bolContradiction && (lngKBlank < lngTBlank) && (0 < lngKBlank));

                if (!bolContradiction && (lngKBlank == 0))
                {
                    break;
                }

                // When Examine fails with bolConcatenation set, the blanks are recounted and
                // deduction starts again without opening a stage.
                if (!bolContradiction && !Examine())
                {
                    if (bolConcatenation)
                    {
                        Blank_Cells_Count();
                        continue;
                    }
                    bolContradiction = Check_bolKNum();
                }

                if (!bolContradiction)
                {
                    // At most 52 stages can be open; hitting that cap returns ERR_4.
                    if (lngExStage == 52)
                    {
                        s = ERROR4;
                        return ERR_4;
                    }
                    lngExStage++;
                    typRedim(lngExStage);
                    for (j = 1; j <= 9; j++)
                    {
                        for (k = 1; k <= 9; k++)
                        {
                            typSep[lngExStage].Value[j, k] = lngS[j, k];
                        }
                    }
                }

                Set_Again();
                do
                {
                    // Katei_Check runs again while it sets bolKExRe. Finding lngExStage at 1 means
                    // no stage is left to back out of, so the call returns ERR_3.
                    bolKExRe = false;
                    if (lngExStage == 1)
                    {
                        s = ERROR3;
                        return ERR_3;
                    }
                    Katei_Check(SmallLarge);
                } while (bolKExRe);
                bolContradiction = false;
            }

            for (j = 1; j <= 9; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    lngRangeS[j, k] = lngS[j, k];
                }
            }
            s = "";
            return ERR_0;
        }
    }
}
