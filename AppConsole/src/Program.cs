/*
 * Runs solver classes named after numerical methods on fixed sample data and prints what they
 * produce. Main calls only RunNewtonRaphson, so the other Run methods execute only if that call is
 * changed. Each demo builds its inputs inline and hands them straight to its solver.
 */
using System;

namespace App.Console
{
    class Program
    {
        private const string Abcd = "abcd";
        static void Main(string[] args)
        {           
            // Only this demo runs. The ReadKey after it keeps the console window open once the
            // demo finishes.
            RunNewtonRaphson();    
            System.Console.ReadKey();
        }

        static void RunJacobi()
        {
            System.Console.WriteLine("Gauss");
            System.Console.WriteLine();
            // Each diagonal entry outweighs the rest of its row: 10 > 1+2, 11 > 1+1+3, 10 > 2+1+1,
            // 8 > 3+1. This diagonal dominance is the usual condition for Jacobi-style iteration
            // to converge.
            double[,] matriz =
            {
                 {10, -1, 2, 0},
                 {-1, 11, -1, 3},
                 {2, -1, 10, -1},
                 {0, 3, -1, 8},
            };

           // The right-hand side has one entry per matrix row.
           var valoresA = new double[] { 6, 25, -11, 15 };

            Jacobi.Solve(matriz, valoresA);

        }

        public static void RunGauss()
        {
            Gauss gauss = new Gauss();
            System.Console.WriteLine("Gauss");
            System.Console.WriteLine();
            System.Console.Write("Número de linhas: " + 4 + '\n');
            System.Console.Write("Número de colunas: " + 5 + "\n\n");
            // The system is the same one as in the other demos, with the right-hand side appended
            // as a fifth column, which gives the 4 rows and 5 columns printed above.
            float[,] matrizAumentada = 
            {
                {10, -1, 2, 0, 6},
                {-1, 11, -1, 3,25},
                {2, -1, 10, -1, -11},
                {0, 3, -1, 8, 15},
            };
            // Exceptions are only printed, so execution still reaches the loop below that reads
            // gauss.Result.
            try
            {
                gauss.Solve(matrizAumentada);
            }
            catch (ArgumentException excessao)
            {
                System.Console.WriteLine(excessao.Message);
            }
            catch (Exception exception)
            {
                System.Console.WriteLine(exception.Message);
            }

            int linhas = 4;

            for (int i = 0; i < linhas; i++)
            {
                // The inner loop runs linhas + 1 columns to match the augmented width.
                for (int j = 0; j < linhas + 1; j++)
                {
                    System.Console.Write(gauss.Result[i, j] + " | ");
                }

                System.Console.WriteLine();
            }

            System.Console.Write("Pressione alguma tecla para continuar...");
            System.Console.ReadKey();
        }

        public static void RunSeidel()
        {
            GaussSeidel seidel = new GaussSeidel();
            System.Console.WriteLine("Seidel\n");
            System.Console.WriteLine();

            // The system size is passed explicitly, and maxit caps the iteration count.
            int n = 4;
            int maxit =1000;
            float[,] matriz =
            {
                 {10, -1, 2, 0},
                 {-1, 11, -1, 3},
                 {2, -1, 10, -1},
                 {0, 3, -1, 8},
            };

            var valoresA = new float[] { 6, 25, -11, 15 };

            seidel.Solve(matriz, valoresA, n,maxit);
            System.Console.ReadLine();
        }

        public static void RunNewtonRaphson()
        {
            NewtonRaphson.Solve(-1.5, NewtonRaphson.QuadraticFunction, NewtonRaphson.DevQuadraticFunction);
            System.Console.ReadKey();
        }

        public static void RunLinearRegression()
        {
            // The x and y arrays are paired by index, giving seven samples.
            double[] x = { 1, 2, 3, 4, 5, 6, 7 };
            double[] y = { 0.5, 2.5, 2, 4, 3.5, 6, 5.5 };
           var regression= new LinearRegression(x, y);
            // The fit is read back through the keys "a" and "b" and printed to five decimals.
            System.Console.WriteLine("a = {0:F5} | b = {1:F5}", regression.Result["a"], regression.Result["b"]);
        }

    }
}
