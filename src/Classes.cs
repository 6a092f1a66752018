using System;

namespace Configraphix_CS
{
    public class MatrixGraph
    {
        //Instance fields

        public int[,] AdjacencyMatrix;
        public Double[,] CostMatrix;
        public int[,] SucceedingMatrix;

        public Int32[][] AdjacencyArrays;
        public Double[][] CostArrays;
        public Int32[][] SucceedingArrays;

        public Single[][] floatingNears;
        public Single[][] floatingCosts;
        public Single[][] floatingNexts;

        public MatrixGraph(int[,] AM, Double[,] CM, int[,] SM)
        {
            AdjacencyMatrix = AM;
            CostMatrix = CM;
            SucceedingMatrix = SM;
        }

        public MatrixGraph(Int32[][] AAr, Double[][] CAr, Int32[][] SAr)
        {
            AdjacencyArrays = AAr;
            CostArrays = CAr;
            SucceedingArrays = SAr;
        }

        public MatrixGraph(Single[][] fAAr, Single[][] fCAr, Single[][] fSAr)    //3-array constructor
        {
            floatingNears = fAAr;
            floatingCosts = fCAr;
            floatingNexts = fSAr;
        }

        /// <summary>
        /// floatingNears stays null here.
        /// </summary>
        public MatrixGraph(Single[][] fCAr, Single[][] fSAr)    //2-array constructor (reduced data: costs and next-in-route only)
        {
            floatingCosts = fCAr;
            floatingNexts = fSAr;
        }

        public MatrixGraph FindAllGeodesicArrays()   //Find routes via C#; store both cost and next-in-route arrays in a MatrixGraph
        {
            var A = AdjacencyArrays;                        //network nearness matrix
            var C = CostArrays;                             //cost of network link a-b
            var N = SucceedingArrays;                       //next neighbor on route from a to b
            // n comes from the number of rows of C; every row of C and N is indexed up to n-1, so
            // both must be n by n.
            int n = C.Length, k, i, j;

            // Floyd–Warshall over every intermediate point k; k must be the outer loop so each
            // pass only uses routes already limited to points below k. Runs in n³ steps and
            // overwrites C and N in place.
            for (k = 0; k <= n - 1; k++)
                for (i = 0; i <= n - 1; i++)
                    for (j = 0; j <= n - 1; j++)
                        if (C[i][j] > (C[i][k] + C[k][j]))
                        {
                            C[i][j] = C[i][k] + C[k][j];
                            // The next step toward j becomes the first step toward k, so a route
                            // is rebuilt by following N[i][j] until j is reached.
                            N[i][j] = N[i][k];
                        }

            // The returned graph shares the same arrays as this one, so both see the updated costs
            // and next steps.
            return new MatrixGraph(A, C, N);
        }

        public MatrixGraph FindAllFloatingGeodesicArrays()   //Find routes via C#; store both cost and next-in-route arrays in a MatrixGraph
        {
            var C = floatingCosts;                             //cost of network link a-b
            var N = floatingNexts;                       //next neighbor on route from a to b
            int n = C.Length, k, i, j;

            // Same relaxation as the Int32/Double version but on Single values, so sums of large
            // costs lose precision sooner.
            for (k = 0; k <= n - 1; k++)
                for (i = 0; i <= n - 1; i++)
                    for (j = 0; j <= n - 1; j++)
                        if (C[i][j] > (C[i][k] + C[k][j]))
                        {
                            C[i][j] = C[i][k] + C[k][j];
                            N[i][j] = N[i][k];
                        }

            // The two-array constructor leaves floatingNears null on the result.
            return new MatrixGraph(C, N);
        }
    }

    public class EasiestPathMap
    {
        public Int32[][] EPODpairs;
        public Double[][] EPdistances;
        public Tuple<Int32, Int32>[] NodeTuples;

        /// <summary>
        /// Stores the given arrays as they are; the getters below return these same references.
        /// </summary>
        public EasiestPathMap(Tuple<Int32, Int32>[] SegmentNodeTuples, Int32[][] EasiestPathODpairs, Double[][] EasiestPathdistances)
        {
            NodeTuples = SegmentNodeTuples;
            EPODpairs = EasiestPathODpairs;
            EPdistances = EasiestPathdistances;
        }

        public Int32[][] FindODpairs()
        {
            return EPODpairs;
        }

        public Double[][] FindEPdistances()
        {
            return EPdistances;
        }

        public Tuple<Int32, Int32>[] FindNodeTuples()
        {
            return NodeTuples;
        }


    }
}
