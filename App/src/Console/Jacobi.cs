/*
 * Runs Jacobi iteration on a fixed 4 x 4 system, starting from all-zero unknowns, then prints the
 * four values and the loop counter and waits for a key.
 */
using System;

namespace App.Console
{
    public class Jacobi
    {
        public static void Solve(double[,] matrix, double[] coeficients)
        {
            System.Console.Clear();

            int k = 0;

            double[] x = new double[4];
            double[] y = new double[4];
            double[] change = new double[4];

            // Starting each change at 1 keeps the convergence test from stopping before the first
            // pass.
            for (int t = 0; t < 4; t++)
                change[t] = 1.0;

            for (int t = 1; t <= 1000; t++)
            {
                k++;

                // Stops only when all four unknowns moved by at most 1e-6 in the last pass;
                // otherwise the loop ends after 1000 passes.
                if (Math.Abs(change[0]) <= 0.000001 && Math.Abs(change[1]) <= 0.000001 && Math.Abs(change[2]) <= 0.000001 && Math.Abs(change[3]) <= 0.000001)
                {
                    break;
                }
                for (int i = 0; i < 4; i++)
                {
                    y[i] = coeficients[i];
                    for (int j = 0; j < 4; j++)
                    {
                        if (j == i)
                            continue;
                        y[i] -= matrix[i, j] * x[j];
                    }
                    // Each new y is built only from x of the previous pass, never from values
                    // already updated in this pass.
                    y[i] /= matrix[i, i];
                }
                for (int i = 0; i < 4; i++)
                {
                    change[i] = y[i] - x[i];
                }

                Array.Copy(y, x, 4);
            }
            System.Console.WriteLine("O valor das variáveis é:\n");
            for (int i = 1; i <= 4; i++)
            {
                System.Console.Write(" x{0} = {1:F5}", i, y[i - 1]);
                System.Console.WriteLine();
            }
            // k is incremented before the convergence test, so after convergence it is one more
            // than the number of computed passes.
            System.Console.WriteLine(k);
            System.Console.Write("\nPressione enter para continuar...\n");
            System.Console.ReadKey();
        }
    }
}
