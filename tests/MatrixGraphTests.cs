using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Configraphix_CS
{
    public class MatrixGraphTests
    {
        const double X = double.PositiveInfinity;   //no link

        // 0->1 costs 10 direct but 4 through 3, 4 and 2: only a pass with k outermost finds it, and
        // its first step (3) is neither 1 nor the last k used (4). 0->3 is already cheapest;
        // 1 has no links out, so 1->0 has no route.
        static double[][] Costs() => new[]
        {
            new[] { 0, 10, X, 1, X },
            new[] { X, 0, X, X, X },
            new[] { X, 1, 0, X, X },
            new[] { X, X, X, 0, 1 },
            new[] { X, X, 1, X, 0 },
        };

        // N[i][j] = j: the next point of a link is its end point.
        static int[][] Nexts() => Costs().Select(row => Enumerable.Range(0, row.Length).ToArray()).ToArray();

        // Follows the next-in-route array from i until j is reached (or the route grows too long).
        static List<int> Route(Func<int, int, int> next, int i, int j)
        {
            var route = new List<int> { i };
            while (i != j && route.Count <= 5) route.Add(i = next(i, j));
            return route;
        }

        [Fact]
        public void DoubleCostsGiveCheapestRoutes()
        {
            var C = Costs();
            var A = C.Select(row => row.Select(c => double.IsInfinity(c) ? 0 : 1).ToArray()).ToArray();
            var g = new MatrixGraph(A, C, Nexts()).FindAllGeodesicArrays();

            Assert.Equal(4, g.CostArrays[0][1]);
            Assert.Equal(new[] { 0, 3, 4, 2, 1 }, Route((i, j) => g.SucceedingArrays[i][j], 0, 1));
            Assert.Equal(X, g.CostArrays[1][0]);
            Assert.Equal(1, g.CostArrays[0][3]);
            Assert.Equal(3, g.SucceedingArrays[0][3]);
        }

        [Fact]
        public void SingleCostsGiveCheapestRoutes()
        {
            var C = Costs().Select(row => row.Select(c => (float)c).ToArray()).ToArray();
            var N = Nexts().Select(row => row.Select(j => (float)j).ToArray()).ToArray();
            var g = new MatrixGraph(C, N).FindAllFloatingGeodesicArrays();

            Assert.Equal(4f, g.floatingCosts[0][1]);
            Assert.Equal(new[] { 0, 3, 4, 2, 1 }, Route((i, j) => (int)g.floatingNexts[i][j], 0, 1));
            Assert.Equal(float.PositiveInfinity, g.floatingCosts[1][0]);
            Assert.Equal(1f, g.floatingCosts[0][3]);
            Assert.Equal(3f, g.floatingNexts[0][3]);
        }
    }
}
