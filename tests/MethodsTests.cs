/*
 * Tests numerical solvers from App.Console. Newton-Raphson, Jacobi and Gauss-Seidel are checked
 * through their printed output, which Capture redirects into a StringWriter and then restores.
 * Gauss and LinearRegression are checked through their Result properties. Jacobi and Gauss-Seidel
 * both solve the shared Matriz system.
 */
using System;
using System.IO;
using App.Console;
using Xunit;

namespace App.Tests
{
    // The methods print to the global console, so every test that captures it runs in this one collection.
    [CollectionDefinition("Console", DisableParallelization = true)]
    public class ConsoleCollection
    {
    }

    [Collection("Console")]
    public class ConsoleMethodsTests
    {
        // RunJacobi and RunSeidel's system; its solution is 1, 2, -1, 1.
        private static readonly double[,] Matriz =
        {
            {10, -1, 2, 0},
            {-1, 11, -1, 3},
            {2, -1, 10, -1},
            {0, 3, -1, 8},
        };

        /// <summary>
        /// Right-hand side for Matriz; row one checks as 10·1 − 2 + 2·(−1) = 6.
        /// </summary>
        private static readonly double[] ValoresA = { 6, 25, -11, 15 };

        // Jacobi and Gauss-Seidel end with Console.ReadKey, which throws while input is redirected,
        // as it is under the test runner; pausing is true for them.
        private static string Capture(Action solve, bool pausing = false)
        {
            var original = System.Console.Out;
            var output = new StringWriter();
            // Restoring the writer in finally keeps a failed assertion from leaving later tests
            // writing into this StringWriter.
            System.Console.SetOut(output);
            try
            {
                // Assert.Throws both runs the solver and requires the throw; text printed before
                // the throw is still kept.
                if (pausing)
                    Assert.Throws<InvalidOperationException>(solve);
                else
                    solve();
            }
            finally
            {
                System.Console.SetOut(original);
            }

            return output.ToString();
        }

        [Fact]
        public void NewtonRaphson_FindsRootFromRunNewtonRaphsonGuess_AndNoneWhereDerivativeIsZero()
        {
            // Starting from -1.5 the method should print 0.5 in its fixed-width format.
            string found = Capture(() => NewtonRaphson.Solve(-1.5, NewtonRaphson.QuadraticFunction, NewtonRaphson.DevQuadraticFunction));
            Assert.Contains("Root =         0.50000", found);

            // The test name says the derivative is zero at 0.75, so no Root line may appear.
            string none = Capture(() => NewtonRaphson.Solve(0.75, NewtonRaphson.QuadraticFunction, NewtonRaphson.DevQuadraticFunction));
            Assert.DoesNotContain("Root =", none);
        }

        [Fact]
        public void Jacobi_SolvesRunJacobiSystem()
        {
            string output = Capture(() => Jacobi.Solve(Matriz, ValoresA), pausing: true);

            Assert.Contains(" x1 = 1.00000", output);
            Assert.Contains(" x2 = 2.00000", output);
            Assert.Contains(" x3 = -1.00000", output);
            Assert.Contains(" x4 = 1.00000", output);
        }

        [Fact]
        public void GaussSeidel_SolvesRunSeidelSystem()
        {
            // The solver takes floats, so the shared double system is copied element by element.
            var matriz = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    matriz[i, j] = (float)Matriz[i, j];
            var valoresA = Array.ConvertAll(ValoresA, v => (float)v);

            string output = Capture(() => new GaussSeidel().Solve(matriz, valoresA, 4, 1000), pausing: true);

            // The solution prints with three decimals, tab-separated, as X0 through X3.
            Assert.Contains("X0=1.000 \tX1=2.000 \tX2=-1.000 \tX3=1.000", output);

            // Two sweeps leave this system at 1.12 and 0.94; the iteration limit must be run.
            output = Capture(() => new GaussSeidel().Solve(new float[,] { { 2, 1 }, { 1, 2 } }, new float[] { 3, 3 }, 2, 100), pausing: true);
            // The system 2x + y = 3, x + 2y = 3 has x = y = 1.
            Assert.Contains("X0=1.000 \tX1=1.000", output);
        }
    }

    public class GaussTests
    {
        [Fact]
        public void Solve_RunGaussSystem_LeavesSolutionInLastColumn()
        {
            // The last column is ValoresA, so the expected solution is again 1, 2, -1, 1.
            float[,] matrizAumentada =
            {
                {10, -1, 2, 0, 6},
                {-1, 11, -1, 3, 25},
                {2, -1, 10, -1, -11},
                {0, 3, -1, 8, 15},
            };
            var gauss = new Gauss();

            Assert.True(gauss.Solve(matrizAumentada));

            float[] expected = { 1, 2, -1, 1 };
            for (int i = 0; i < 4; i++)
                Assert.Equal(expected[i], gauss.Result[i, 4], 4);
        }

        [Fact]
        public void Solve_ZeroPivotIsSwapped_SingularFails()
        {
            var gauss = new Gauss();
            // The first pivot is zero, so rows must swap; then row 0 holds x = 3 and row 1 holds y
            // = 2.
            Assert.True(gauss.Solve(new float[,] { { 0, 1, 2 }, { 1, 0, 3 } }));
            Assert.Equal(3, gauss.Result[0, 2], 4);
            Assert.Equal(2, gauss.Result[1, 2], 4);

            // The second row is twice the first, so no unique solution exists and Solve returns
            // false.
            Assert.False(new Gauss().Solve(new float[,] { { 1, 2, 3 }, { 2, 4, 6 } }));
        }

        [Fact]
        public void Solve_MatrixNotAugmented_Throws()
        {
            // A square matrix lacks the augmented column.
            Assert.Throws<ArgumentException>(() => new Gauss().Solve(new float[2, 2]));
        }
    }

    public class LinearRegressionTests
    {
        [Fact]
        public void Result_HoldsSlopeAndIntercept()
        {
            // The points (0,1), (1,3) and (2,5) lie exactly on y = 2x + 1, giving slope a = 2 and
            // intercept b = 1.
            var regression = new LinearRegression(new double[] { 0, 1, 2 }, new double[] { 1, 3, 5 });

            Assert.Equal(2, regression.Result["a"], 10);
            Assert.Equal(1, regression.Result["b"], 10);
        }
    }
}
