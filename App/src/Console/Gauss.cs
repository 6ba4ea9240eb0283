/*
 * Solves a linear system given as an augmented n x (n+1) matrix in place on the caller's array.
 * One pass swaps rows so no diagonal entry is zero, a second eliminates below the diagonal without
 * dividing, and a third normalizes rows from the bottom up and clears the column above each; on
 * success Result refers to the same array, whose last column holds the solution.
 */
using System;

namespace App.Console
{
    public class Gauss
    {
        public float[,] Result { get; set; }

        public bool Solve(float[,] m)
        {

            // A null matrix counts as zero rows so the check below throws for it, and the length
            // test requires exactly one more column than rows.
            int rows = m == null ? 0 : m.GetUpperBound(0) + 1;

            if (m == null || m.Length != rows * (rows + 1))
                throw new ArgumentException("Este algoritmo precisa ser alimentado com uma matriz do tipo (n x n+1).");

            if (rows < 1)
                throw new ArgumentException("A matriz precisa ter pelo menos uma linha.");

            for (int curcol = 0; curcol + 1 < rows; curcol++)
            {
                if (m[curcol, curcol] == 0)
                {
                    // Make pivot
                    int j = curcol + 1;
                    for (; j < rows; j++)
                    {
                        if (m[j, curcol] != 0) break;
                    }

                    if (j < rows && m[j, curcol] != 0)
                    {
                        for (int k = 0; k < rows + 1; k++)
                        {
                            float temp = m[j, k];
                            m[j, k] = m[curcol, k];
                            m[curcol, k] = temp;
                        }
                    }
                    else
                        return false;
                }
            }

            for (int curcol = 0; curcol + 1 < rows; curcol++)
            {
                for (int i = curcol + 1; i < rows; i++)
                {
                    float pivot = m[curcol, curcol];
                    float factor = m[i, curcol];

                    for (int j = 0; j < rows + 1; j++)
                    {
                        // Cross-multiplying by the pivot instead of dividing zeroes column curcol,
                        // e.g. row [1,3,10] under pivot row [2,1,5] becomes [0,5,15].
                        m[i, j] = (m[i, j] * pivot) - (m[curcol, j] * factor);
                    }
                }
            }

            for (int i = rows - 1; i >= 0; i--)
            {
                float pivot = m[i, i];

                if (pivot == 0)
                    return false;

                for (int j = 0; j < rows + 1; j++)
                    m[i, j] /= pivot;

                for (int j = 0; j < i; j++)
                {
                    // Continuing that example, row 1 becomes [0,1,3], so row 0's last entry
                    // becomes 5 - 1*3 = 2; dividing row 0 by 2 then gives x = 1, y = 3.
                    m[j, rows] -= m[j, i] * m[i, rows];
                    m[j, i] = 0;
                }
            }

            Result = m;

            return true;
        }
    }
}
