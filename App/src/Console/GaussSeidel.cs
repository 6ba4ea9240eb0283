/*
 * Runs Gauss-Seidel iteration on a square system. It first divides each row by its diagonal so
 * that each unknown equals its scaled coefficient minus the other scaled terms, then sweeps
 * repeatedly and writes the final estimates to the console.
 */
using System;

namespace App.Console
{
    public class GaussSeidel
    {

        /// <summary>
        /// The caller's matrix and coeficients are normalized in place by the diagonal, so a zero
        /// diagonal produces infinities. Exactly `maxIterations` sweeps run, and the result is printed
        /// only after the last one.
        /// </summary>
        public void Solve(float[,] matrix, float[] coeficients, int variables, int maxIterations)
        {
            // New arrays start at zero, so zero is the initial guess for every unknown.
            float[] solution = new float[variables];

            for (int dataIndex = 0; dataIndex < variables; dataIndex++)
            {
                coeficients[dataIndex] = coeficients[dataIndex] / matrix[dataIndex, dataIndex];

                for (int nextIndex = 0; nextIndex < variables; nextIndex++)
                {
                    // Skipping the diagonal keeps it unchanged as the divisor for the rest of the
                    // row.
                    if (dataIndex != nextIndex)
                        matrix[dataIndex, nextIndex] = matrix[dataIndex, nextIndex] / matrix[dataIndex, dataIndex];
                }
            }

            for (int iteration = 1; iteration <= maxIterations; iteration++)
            {
                for (int dataIndex = 0; dataIndex < variables; dataIndex++)
                {
                    solution[dataIndex] = coeficients[dataIndex];
                    // Unknowns before dataIndex were already updated in this sweep, so their
                    // newest values are used at once.
                    for (int nextIndex = 0; nextIndex < variables; nextIndex++)
                    {
                        if (dataIndex != nextIndex)
                            solution[dataIndex] = solution[dataIndex] - matrix[dataIndex, nextIndex] * solution[nextIndex];
                    }
                }
                if (iteration == maxIterations)
                {
                    for (int dataIndex = 0; dataIndex < variables; dataIndex++)
                    {
                        // Rounds to two places and then formats three, so 1.2345 prints as 1.230.
                        System.Console.Write("X{0}={1:F3} \t", dataIndex, Math.Round(solution[dataIndex], 2));
                    }
                }
            }

            System.Console.ReadKey();
        }
    }
}
