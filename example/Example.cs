/*
 * Builds a five-point network from a cost matrix, derives link flags, a link list and a next-point
 * table from it, and has MatrixGraph find the cheapest routes between all points. Reachable
 * origin–destination pairs then go, with the links and costs, into an EasiestPathMap. Each pair is
 * printed with its distance and the route traced through the successor table.
 */
using System;
using System.Collections.Generic;

namespace Configraphix_CS
{
    // The caller's part: builds a small network, finds its cheapest routes and hands them on in an EasiestPathMap.
    class Example
    {
        static void Main()
        {
            const double X = double.PositiveInfinity;   //no link
            var C = new[]
            {
                new[] { 0, 7, 2, X, X },
                new[] { X, 0, X, X, 3 },
                new[] { X, X, 0, 1, X },
                new[] { X, 2, X, 0, X },
                new[] { X, X, X, X, 0 },
            };
            int n = C.Length;
            var A = new int[n][];
            var N = new int[n][];
            var links = new List<Tuple<int, int>>();
            for (int i = 0; i < n; i++)
            {
                A[i] = new int[n];
                N[i] = new int[n];
                for (int j = 0; j < n; j++)
                {
                    N[i][j] = j;
                    // Zero costs on the diagonal are not links, and an infinite cost means no
                    // link.
                    if (i != j && !double.IsInfinity(C[i][j]))
                    {
                        A[i][j] = 1;
                        links.Add(Tuple.Create(i, j));
                    }
                }
            }

            var routes = new MatrixGraph(A, C, N).FindAllGeodesicArrays();

            var odPairs = new List<int[]>();
            // Pairs with an infinite cheapest cost have no route and are left out, so the walk
            // below only follows reachable pairs.
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    if (i != j && !double.IsInfinity(routes.CostArrays[i][j]))
                        odPairs.Add(new[] { i, j });

            var map = new EasiestPathMap(links.ToArray(), odPairs.ToArray(), routes.CostArrays);
            Console.WriteLine("Links: " + string.Join(", ", map.FindNodeTuples()));
            foreach (var od in map.FindODpairs())
            {
                var route = new List<int> { od[0] };
                // Each step jumps to the next point toward od[1]: for example, 0 to 1 goes 0-2-3-1
                // at cost 5, cheaper than the direct 7.
                for (int p = od[0]; p != od[1]; ) route.Add(p = routes.SucceedingArrays[p][od[1]]);
                Console.WriteLine($"{od[0]} -> {od[1]}: distance {map.FindEPdistances()[od[0]][od[1]]}, route {string.Join("-", route)}");
            }
            // Of the 20 ordered pairs of distinct points here, those without a route are the ones
            // left out of the map.
            Console.WriteLine($"{n * (n - 1) - map.FindODpairs().Length} pairs have no route");
        }
    }
}
