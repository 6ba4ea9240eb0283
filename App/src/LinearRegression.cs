/*
 * Fits a least-squares line to paired samples at construction, storing the slope under key "a" and
 * the intercept under "b".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    public class LinearRegression
    {
        public LinearRegression(double[] xValues, double[] yValues)
        {
            Solve(xValues, yValues);
        }
        public Dictionary<string, double> Result { get; private set; }

        private double SumForSimpleArray(double[] values)
        {
            return values.Sum();
        }

        private double SumForXy(double[] xValues, double[] yValues)
        {
            // Pairs each x with the y at the same index, so yValues must be at least as long as
            // xValues.
            return xValues.Select((t, i) => t * yValues[i]).Sum();
        }

        private double SumForQuadraticArray(double[] values)
        {
            return values.Select(t => Math.Pow(t, 2)).Sum();
        }

        private void Solve(double[] xValues, double[] yValues)
        {
            var a = ((SumForXy(xValues, yValues) / xValues.Length) * 2);
            var b = ((SumForSimpleArray(yValues) / xValues.Length) * 2);
            var c = (SumForQuadraticArray(xValues) / xValues.Length);
            var d = ((SumForSimpleArray(xValues) / xValues.Length) * 2);
            // The factors of 2 cancel to (mean(xy) - mean(x)mean(y)) / (mean(x²) - mean(x)²); for
            // x = [1,2,3], y = [2,4,6] this is (16/3) / (8/3) = 2.
            var slope = ((2 * a - d * b) / (2 * (c * 2) - d * d));
            // This equals mean(y) - slope·mean(x); in the example, (8 - 4·2) / 2 = 0.
            var intercept = (b - (d * slope)) / 2;

            Result = new Dictionary<string, double>();
            Result.Add("a", slope);
            Result.Add("b", intercept);            
        }
    }
}
