/*
 * Finds a root by Newton-Raphson from a guess, printing one table row per step and the root once
 * successive estimates differ by less than Tolerance; after MaxIterations steps without that, it
 * returns without printing a root. The paired functions below are sample inputs with their
 * derivatives.
 */
using System;

namespace App.Console
{
    public static class NewtonRaphson
    {
        public delegate double SolveForX(double x);
        private const int MaxIterations = 50;
        private const double Tolerance = 0.0000001;

        public static void Solve(double guess, SolveForX forX, SolveForX devForX)
        {
            // These colors are not reset here, so later console output keeps them.
            System.Console.BackgroundColor = ConsoleColor.DarkBlue;
            System.Console.ForegroundColor = ConsoleColor.White;

            double x1 = guess;

            for (int iteration = 1; iteration <= MaxIterations; iteration++)
            {
                // From guess 0 with QuadraticFunction, 0 - 1 / -3 gives 0.33333, moving toward the
                // root 0.5.
                double x2 = x1 - forX(x1) / devForX(x1);
                System.Console.WriteLine("|     {0,-10} | {1,15:0.00000} | {2,15:0.00000} | {3,15:0.00000} |       ", iteration, x1, forX(x1), devForX(x1));
                if (Math.Abs(x1 - x2) < Tolerance)
                {
                    System.Console.WriteLine("Root = {0,15:0.00000}".PadRight(System.Console.WindowWidth), x2);
                    return;
                }

                x1 = x2;
            }
        }

        public static double QuadraticFunction(double x)
        {
            return 2 * x * x - 3 * x + 1;
        }

        public static double DevQuadraticFunction(double x)
        {
            return 4 * x - 3;
        }

        public static double CubicFunction(double x)
        {
            return x * x * x - 5 * x + 5;
        }

        public static double DevCubicFunction(double x)
        {
            return 3 * x * x - 5;
        }
    }
}
