/*
 * Chooses and records the bot's move on a tic-tac-toe board stored in an int array, where cells 1
 * to 9 hold 0 for empty, 1 for the other player's mark and 2 for the bot's mark. WriteBotComp
 * first scans the eight three-cell lines for two player marks next to an empty cell, checking
 * rows, then columns, then diagonals, and blocks that cell. If no such line exists, it takes the
 * centre, then a corner, then an edge. The chosen cell is written into the array and its number is
 * left in the shared static j, so a caller should read j only after a true result.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace XvsO
{
    public class botmove
    {
        /// <summary>
        /// Cell number (1 to 9) of the last move placed by WriteBotComp. It is static, so every
        /// caller shares it, and it keeps its previous value when the method returns false.
        /// </summary>
        public static int j = 0;

        /// <summary>
        /// Places one bot mark and returns true, or returns false when cells 1 to 9 are all
        /// non-zero. The array needs at least ten elements because index 9 is read; index 0 is
        /// never touched. Only the first matching rule fires, so reordering the checks changes
        /// which cell is blocked when several threats exist. Example: with checker[1] = 1,
        /// checker[2] = 1 and checker[3] = 0, the first check sets checker[3] = 2 and j = 3.
        /// </summary>
        internal static bool WriteBotComp(ref int[] checker)
        {
            // Row 1-2-3: the three checks cover each position the empty cell can take. Rows 4-5-6
            // and 7-8-9 follow the same pattern.
            if (checker[1] == 1 && checker[2] == 1 && checker[3] == 0 && checker[3] != 2)
            {
                checker[3] = 2;
                j = 3; return true;
            }
            
            if (checker[1] == 1 && checker[3] == 1 && checker[2] == 0 && checker[2] != 2)
            {
                checker[2] = 2;
                j = 2; return true;
            }
            
            if (checker[2] == 1 && checker[3] == 1 && checker[1] == 0 && checker[1] != 2)
            {
                checker[1] = 2;
                j = 1; return true;
            }
            
            if (checker[4] == 1 && checker[5] == 1 && checker[6] == 0 && checker[6] != 2)
            {
                checker[6] = 2;
                j = 6; return true;
            }

            if (checker[4] == 1 && checker[6] == 1 && checker[5] == 0 && checker[5] != 2)
            {
                checker[5] = 2;
                j = 5; return true;
            }
            
            if (checker[5] == 1 && checker[6] == 1 && checker[4] == 0 && checker[4] != 2)
            {
                checker[4] = 2;
                j = 4; return true;
            }
            
            if (checker[7] == 1 && checker[8] == 1 && checker[9] == 0 && checker[9] != 2)
            {
                checker[9] = 2;
                j = 9; return true;
            }

            if (checker[7] == 1 && checker[9] == 1 && checker[8] == 0 && checker[8] != 2)
            {
                checker[8] = 2;
                j = 8; return true;
            }

            if (checker[8] == 1 && checker[9] == 1 && checker[7] == 0 && checker[7] != 2)
            {
                checker[7] = 2;
                j = 7; return true;
            }
            
            // Columns 1-4-7, 2-5-8 and 3-6-9 are tested only after all rows.
            if (checker[1] == 1 && checker[4] == 1 && checker[7] == 0 && checker[7] != 2)
            {
                checker[7] = 2;
                j = 7; return true;
            }
            
            if (checker[1] == 1 && checker[7] == 1 && checker[4] == 0 && checker[4] != 2)
            {
                checker[4] = 2;
                j = 4; return true;
            }

            if (checker[4] == 1 && checker[7] == 1 && checker[1] == 0 && checker[1] != 2)
            {
                checker[1] = 2;
                j = 1; return true;
            }
            
            if (checker[2] == 1 && checker[5] == 1 && checker[8] == 0 && checker[8] != 2)
            {
                checker[8] = 2;
                j = 8; return true;
            }

            if (checker[2] == 1 && checker[8] == 1 && checker[5] == 0 && checker[5] != 2)
            {
                checker[5] = 2;
                j = 5; return true;
            }

            if (checker[5] == 1 && checker[8] == 1 && checker[2] == 0 && checker[2] != 2)
            {
                checker[2] = 2;
                j = 2; return true;
            }

            if (checker[3] == 1 && checker[6] == 1 && checker[9] == 0 && checker[9] != 2)
            {
                checker[9] = 2;
                j = 9; return true;
            }

            if (checker[3] == 1 && checker[9] == 1 && checker[6] == 0 && checker[6] != 2)
            {
                checker[6] = 2;
                j = 6; return true;
            }

            if (checker[6] == 1 && checker[9] == 1 && checker[3] == 0 && checker[3] != 2)
            {
                checker[3] = 2;
                j = 3; return true;
            }

            // Diagonal 1-5-9. If a row and this diagonal both hold a threat, the row is blocked
            // because rows are tested first.
            if (checker[1] == 1 && checker[5] == 1 && checker[9] == 0 && checker[9] != 2)
            {
                checker[9] = 2;
                j = 9; return true;
            }

                if (checker[1] == 1 && checker[9] == 1 && checker[5] == 0 && checker[5] != 2)
                {
                    checker[5] = 2;
                    j = 5; return true;
                }
                
                if (checker[5] == 1 && checker[9] == 1 && checker[1] == 0 && checker[1] != 2)
                {
                    checker[1] = 2;
                    j = 1; return true;
                }
            
            // Diagonal 3-5-7 is the last blocking check.
            if (checker[3] == 1 && checker[5] == 1 && checker[7] == 0 && checker[7] != 2)
            {
                checker[7] = 2;
                j = 7; return true;
            }
            
            if (checker[3] == 1 && checker[7] == 1 && checker[5] == 0 && checker[5] != 2)
            {
                checker[5] = 2;
                j = 5; return true;
            }

            if (checker[5] == 1 && checker[7] == 1 && checker[3] == 0 && checker[3] != 2)
            {
                checker[3] = 2;
                j = 3; return true;
            }
            
            // No blocking cell was found, so cells are taken by fixed preference: the centre
            // first, then corners 1, 3, 7 and 9, then edges 2, 4, 6 and 8. Lines holding bot marks
            // are never examined.
            if (checker[5] == 0)
            {
                checker[5] = 2;
                j = 5;
                return true;
            }
            
            // Corners come after the centre, in the order 1, 3, 7, 9.
            if (checker[1] == 0)
            {
                checker[1] = 2;
                j = 1;
                return true;
            }
                
                if (checker[3] == 0)
                {
                    checker[3] = 2;
                    j = 3;
                    return true;
                }
                
                if (checker[7] == 0)
                {
                    checker[7] = 2;
                    j = 7;
                    return true;
                }
                
                if (checker[9] == 0)
                {
                    checker[9] = 2;
                    j = 9;
                    return true;
                }
                
                // Edges come last, in the order 2, 4, 6, 8.
                if (checker[2] == 0)
                {
                    checker[2] = 2;
                    j = 2;
                    return true;
                }
                
                if (checker[4] == 0)
                {
                    checker[4] = 2;
                    j = 4;
                    return true;
                }
                
                if (checker[6] == 0)
                {
                    checker[6] = 2;
                    j = 6;
                    return true;
                }
                if (checker[8] == 0)
                {
                    checker[8] = 2;
                    j = 8;
                    return true;
                }
            // Reached only when every cell from 1 to 9 is non-zero; j and the array are left
            // unchanged.
            return false;
        }
    }
}
