using System;

namespace App.Console
{
    public class GaussSeidel
    {

        /// <summary>
        /// The caller's matrix and coeficients are normalized in place by the diagonal, so a zero
        /// diagonal produces infinities. Exactly `tolerance` sweeps run (the caller's iteration
        /// limit), and the result is printed only after the last one.
        /// </summary>
        public void Solve(float[,] matrix, float[] coeficients, int variables, int tolerance)
        {
            float[] tempData = new float[variables];

            for (int dataIndex = 0; dataIndex < variables; dataIndex++)
            {
                coeficients[dataIndex] = coeficients[dataIndex] / matrix[dataIndex, dataIndex];

                for (int nextIndex = 0; nextIndex < variables; nextIndex++)
                {
                    if (dataIndex != nextIndex)
                        matrix[dataIndex, nextIndex] = matrix[dataIndex, nextIndex] / matrix[dataIndex, dataIndex];
                }
            }

            for (int tempIndex = 1; tempIndex <= tolerance; tempIndex++)
            {
                for (int dataIndex = 0; dataIndex < variables; dataIndex++)
                {
                    tempData[dataIndex] = coeficients[dataIndex];
                    for (int nextIndex = 0; nextIndex < variables; nextIndex++)
                    {
                        if (dataIndex != nextIndex)
                            tempData[dataIndex] = tempData[dataIndex] - matrix[dataIndex, nextIndex] * tempData[nextIndex];
                    }
                }
                if (tempIndex == tolerance)
                {
                    for (int dataIndex = 0; dataIndex < variables; dataIndex++)
                    {
                        System.Console.Write("X{0}={1:F3} \t", dataIndex, Math.Round(tempData[dataIndex], 2));
                    }
                }
            }

            System.Console.ReadKey();
        }
    }
}
