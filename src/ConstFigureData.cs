/*
 * Holds constant index tables and texture coordinates for a set of polyhedra, plus static
 * generators that turn one size value into vertex, edge, triangle and texture arrays for the cube,
 * tetrahedron, octahedron, a cube with a pyramid on each face, and a pair of opposed tetrahedra.
 * For each figure the peaks generator runs first: it takes either an edge length or a
 * circumscribed radius, returns both radii through ref parameters and writes each vertex as an x,
 * y, z triple. The lines and triangles generators then take that peaks array and pull points out
 * of it in the order set by the matching index table, so every table entry must stay within the
 * peaks array the generator is handed. The count out-parameters total floats rather than shapes,
 * for example 6 per edge and 9 per triangle. All generators return true on every path shown, and
 * the InteropServices import supplies the MarshalAs attributes that carry each bool as a single
 * byte across an interop boundary.
 */
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {

        #region **********    正六面体の派生データ    ********************

        // 正六面体の線
        public static int[][][] cube_line_pointer =
        {
            new int[2][]{ new int [2]{0,0},new int [2]{0,1} },
            new int[2][]{ new int [2]{0,1},new int [2]{0,2} },
            new int[2][]{ new int [2]{0,2},new int [2]{0,3} },
            new int[2][]{ new int [2]{0,3},new int [2]{0,0} },
            new int[2][]{ new int [2]{1,0},new int [2]{1,1} },
            new int[2][]{ new int [2]{1,1},new int [2]{1,2} },
            new int[2][]{ new int [2]{1,2},new int [2]{1,3} },
            new int[2][]{ new int [2]{1,3},new int [2]{1,0} },
            new int[2][]{ new int [2]{0,0},new int [2]{1,0} },
            new int[2][]{ new int [2]{0,1},new int [2]{1,1} },
            new int[2][]{ new int [2]{0,2},new int [2]{1,2} },
            new int[2][]{ new int [2]{0,3},new int [2]{1,3} }
        };

        // 正六面体の面
        public static int[][][][] cube_triangle_pointer =
        {
            new int[2][][]{ 
                new int[3][]{ new int[2]{0,0},new int[2]{0,1},new int[2]{0,2} },
                new int[3][]{ new int[2]{0,2},new int[2]{0,3},new int[2]{0,0} } },

            new int[2][][]{ 
                new int[3][]{ new int[2]{1,0},new int[2]{1,3},new int[2]{1,2} },
                new int[3][]{ new int[2]{1,2},new int[2]{1,1},new int[2]{1,0} } },

            new int[2][][]{ 
                new int[3][]{ new int[2]{0,0},new int[2]{1,0},new int[2]{1,1} },
                new int[3][]{ new int[2]{1,1},new int[2]{0,1},new int[2]{0,0} } },

            new int[2][][]{ 
                new int[3][]{ new int[2]{0,1},new int[2]{1,1},new int[2]{1,2} },
                new int[3][]{ new int[2]{1,2},new int[2]{0,2},new int[2]{0,1} } },

            new int[2][][]{ 
                new int[3][]{ new int[2]{0,2},new int[2]{1,2},new int[2]{1,3} },
                new int[3][]{ new int[2]{1,3},new int[2]{0,3},new int[2]{0,2} } },

            new int[2][][]{ 
                new int[3][]{ new int[2]{0,3},new int[2]{1,3},new int[2]{1,0} },
                new int[3][]{ new int[2]{1,0},new int[2]{0,0},new int[2]{0,3} } }
        };

        #endregion

        #region **********    正四面体の派生データ    ********************

        // 正四面体の面
        public static int[][] tetra_pointer =
        {
            new int[3]{ 0,3,1 },
            new int[3]{ 0,2,3 },
            new int[3]{ 0,1,2 },
            new int[3]{ 1,3,2 }
        };

        // 正四面体の線
        public static int[][] tetra_line_pointer =
        {
            new int[2]{ 0,3 },new int[2]{ 0,2 },
            new int[2]{ 0,1 },
            new int[2]{ 1,3 },new int[2]{ 1,2 },
            new int[2]{ 3,2 }
        };

        // 面上の整数値xy変換の場所
        public static float[] tetra_float_pointer =
        {
            0.0f,0.0f,
            1.0f,0.0f,
            1.0f,1.0f
        };

        #endregion

        #region **********    正八面体の派生データ    ********************

        // 正八面体の線
        public static int[][] octa_line_pointer =
        {
            new int[2]{ 0,3 },new int[2]{ 0,2 },
            new int[2]{ 0,1 },new int[2]{ 0,4 },
            new int[2]{ 1,5 },new int[2]{ 1,2 },
            new int[2]{ 1,4 },
            new int[2]{ 2,5 },
            new int[2]{ 2,3 },
            new int[2]{ 3,5 },new int[2]{ 3,4 },
            new int[2]{ 4,5 }
        };

        // 正八面体の面
        public static int[][] octa_triangle_pointer =
        {
            new int[3]{ 0,1,2 },
            new int[3]{ 0,2,3 },
            new int[3]{ 0,3,4 },
            new int[3]{ 0,4,1 },
            new int[3]{ 5,2,1 },
            new int[3]{ 5,3,2 },
            new int[3]{ 5,4,3 },
            new int[3]{ 5,1,4 }
        };

        #endregion

        #region **********    正六面体四角錐４個合成体 の派生データ    ********************

        // 正六面体四角錐４個合成体の線
        public static int[][] cube_pyramid_line_pointer =
        {
            new int[2]{ 0,1 },new int[2]{ 0,5 },
            new int[2]{ 0,3 },new int[2]{ 7,4 },
            new int[2]{ 1,4 },new int[2]{ 4,5 },
            new int[2]{ 2,7 },new int[2]{ 6,5 },
            new int[2]{ 3,6 },new int[2]{ 3,2 }, new int[2]{ 3,11 },new int[2]{ 6,7 },
            new int[2]{ 8,1 },new int[2]{ 2,1 },
            new int[2]{ 8,2 },new int[2]{ 9,2},
            new int[2]{ 9,4},new int[2]{ 10,4 },new int[2]{ 12,6 },new int[2]{ 13,4 },
            new int[2]{ 11,5},new int[2]{ 10,5},new int[2]{ 12,3},new int[2]{ 13,5 },
            new int[2]{ 11,6},new int[2]{ 10,6},new int[2]{9,7 },new int[2]{ 13,1 },
            new int[2]{ 8,3},new int[2]{ 12,7},new int[2]{ 8,0},new int[2]{ 10,7 },
            new int[2]{9,1 },new int[2]{ 0,11 },new int[2]{ 12,2 },new int[2]{ 13,0 }
        };

        // 正六面体四角錐４個合成体の面
        public static int[][][] cube_pyramid_polygons_pointer =
        {
            //外側立方体

            new int[4][]{ 
                // 三角形１
                new int[3]{ 8,0,1 },
                new int[3]{ 8,1,2 },
                new int[3]{ 8,2,3 },
                new int[3]{ 8,3,0 } },

             new int[4][]{ 
                // 三角形１
                new int[3]{ 9,1,4 },
                new int[3]{ 9,4,7 },
                new int[3]{ 9,7,2 },
                new int[3]{ 9,2,1 } },

            new int[4][]{ 
                new int[3]{ 10,4,5 },
                new int[3]{ 10,5,6 },
                new int[3]{ 10,6,7 },
                new int[3]{ 10,7,4 } },

             new int[4][]{ 
                new int[3]{ 11,5,0 },
                new int[3]{ 11,0,3 },
                new int[3]{ 11,3,6 },
                new int[3]{ 11,6,5 } },

            new int[4][]{ 
                new int[3]{ 12,3,2 },
                new int[3]{ 12,2,7 },
                new int[3]{ 12,7,6 },
                new int[3]{ 12,6,3 } },

             new int[4][]{ 
                new int[3]{ 13,0,5 },
                new int[3]{ 13,5,4 },
                new int[3]{ 13,4,1 },
                new int[3]{ 13,1,0 } }
        };

        #endregion

        #region **********    ４面体4４個合成合成正４面体   の派生データ   ********************

        // 正４面体の面
        public static int[][] combined_tetrahedron_pointer =
        {
            new int[3]{ 4,0,3 },
            new int[3]{ 4,3,1 },
            new int[3]{ 4,1,0 },
            new int[3]{ 5,0,1 },

            new int[3]{ 5,1,2 },
            new int[3]{ 5,2,0 },
            new int[3]{ 6,0,2 },
            new int[3]{ 6,2,3 },
            
            new int[3]{ 6,3,0 },
            new int[3]{ 7,1,3 },
            new int[3]{ 7,3,2 },
            new int[3]{ 7,2,1 },

            new int[3]{ 1,6,9 },
            new int[3]{ 1,7,9 },
            new int[3]{ 5,6,9 },
            new int[3]{ 5,7,9 },

            new int[3]{ 2,6,10 },
            new int[3]{ 2,8,10 },
            new int[3]{ 6,9,10 },
            new int[3]{ 8,9,10 },

            new int[3]{ 3,7,11 },
            new int[3]{ 3,8,11 },
            new int[3]{ 7,9,11 },
            new int[3]{ 8,9,11 }
         };

        // 正４面体の線
        public static int[][] combined_tetra_linepointer =
        {
            new int[2]{ 0,1 },new int[2]{ 0,2 },
            new int[2]{ 0,3 },new int[2]{ 0,4 },
            new int[2]{ 1,2 },new int[2]{ 1,3 },
            new int[2]{ 2,3 },new int[2]{ 3,4 },
            
            new int[2]{ 1,5 },new int[2]{ 0,6 },
            new int[2]{ 1,7 },new int[2]{ 3,6 },
            new int[2]{ 5,0 },new int[2]{ 2,6 },
            new int[2]{ 3,7 },
            
            new int[2]{2,5 },new int[2]{4,1 },
            new int[2]{7,2 },new int[2]{7,4 },
            new int[2]{8,5 },new int[2]{8,2 },
            
            new int[2]{1,6 },new int[2]{1,7 },
            new int[2]{5,6 },new int[2]{5,7 },
            new int[2]{6,9 },new int[2]{5,9},
            new int[2]{7,9},new int[2]{9,2},
            new int[2]{9,3},
            
            new int[2]{2,6 },new int[2]{2,8 },
            new int[2]{2,10 },new int[2]{6,9 },
            new int[2]{6,10 },new int[2]{8,9 },
            new int[2]{8,10 },new int[2]{9,10},
            
            new int[2]{3,7 },new int[2]{3,8 },
            new int[2]{3,11 },new int[2]{9,7 },
            new int[2]{9,11 },new int[2]{8,11 },new int[2]{10,11 }
        };

        #endregion

        #region **********   正12面体 の派生データ   ********************

        // 正12面体の頂点
        public static float [][] regular_dodecahedron_points_val =
        {
            new float[3] { 0, 1f, 0 },
            new float[3] { -0.95105652f, 0.30901699f, 0 },
            new float[3] { -0.58778525f, -0.80901699f, 0 },
            new float[3] { 0.58778525f, -0.80901699f, 0 },
            new float[3] { 0.95105652f, 0.30901699f, 0 },
            new float[3] { 0, 1.618034f, -1f },
            new float[3] { -1.5388418f, 0.5f, -1f },
            new float[3] { -0.95105652f, -1.309017f, -1f },
            new float[3] { 0.95105652f, -1.309017f, -1f },
            new float[3] { 1.5388418f, 0.5f, -1f },
            new float[3] { -0.95105652f, 1.309017f, -1.618034f },
            new float[3] { -1.5388418f, -0.5f, -1.618034f },
            new float[3] { 0, -1.618034f, -1.618034f },
            new float[3] { 1.5388418f, -0.5f, -1.618034f },
            new float[3] { 0.95105652f, 1.309017f, -1.618034f },
            new float[3] { -0.58778525f, 0.80901699f, -2.618034f },
            new float[3] { -0.95105652f, -0.30901699f, -2.618034f },
            new float[3] { 0, -1f, -2.618034f },
            new float[3] { 0.95105652f, -0.30901699f, -2.618034f },
            new float[3] { 0.58778525f, 0.80901699f, -2.618034f }
        };

        // 正12面体の面の頂点インデックス
        public static int[] regular_dodecahedron_points_index =
        {
            0,1,2,3,4,
            5,6,7,8,9,
            10,11,12,13,14,
            15,16,17,18,19
        };


        // 正12面体の線 配列ポインター

        public static int[][] dodeca_line_pointer =
        {
            new int[2]{0,1},new int[2]{0,4},new int[2]{0,5},new int[2]{1,2},new int[2]{1,6},
            new int[2]{2,3},new int[2]{2,7},new int[2]{3,4},new int[2]{3,8},new int[2]{4,9},
            new int[2]{5,10},new int[2]{5,14},new int[2]{6,10},new int[2]{6,11},new int[2]{7,11},
            new int[2]{7,12},new int[2]{8,12},new int[2]{8,13},new int[2]{9,13},new int[2]{9,14},
            new int[2]{10,15},new int[2]{11,16},new int[2]{12,17},new int[2]{13,18},new int[2]{14,19},
            new int[2]{15,16},new int[2]{15,19},new int[2]{16,17},new int[2]{17,18},new int[2]{18,19}
        };

        // 正12面体のピーク頂点ポインタ番号

        public static int[][] dodeca_peaks_index =
        {
            new int[5]{ 0,1,2,3,4 },
            new int[5]{ 0,4,9,14,5 },
            new int[5]{ 0,5,10,6,1 },
            new int[5]{ 1,6,11,7,2 },
            new int[5]{ 2,7,12,8,3 },
            new int[5]{ 3,8,13,9,4 },
            new int[5]{ 5,14,19,15,10 },
            new int[5]{ 6,10,15,16,11 },
            new int[5]{ 7,11,16,17,12 },
            new int[5]{ 8,12,17,18,13 },
            new int[5]{ 9,13,18,19,14 },
            new int[5]{ 15,19,18,17,16 }
        };


        //幾何学情報 4:底面正五角形 ４:底面から正5角錐垂直へのペンタゴンの幅 ４:正五角形の外接円・内接円情報 2:x-y


        public static float [][] pentagon_coord_xy =
        {
            new float [9] { 0, 0, 1, 1, 0.5f, 0.80901700258255f, 1, 1, 0.80901700258255f },
            new float [9] { 0.5f, 0.309017002582550f, 1, 1, 0.309017002582550f, 0, 0.650000035762787f, 1, 0.649999976158142f },
            new float [9] { 0.809016823768616f, 0, -2.16699148365288E-12f, 1, 0.220509410276657f, 0.75f, 1.49115425174502E-08f, 1, 0.749999970709429f },
            new float [9] { 0.927050232887268f, 0.309017372131348f, -0.309017568826675f, 0, 1.68913184263904E-10f, 0.119442181822405f, 1.00000011920929f, -9.47997416327583E-05f, 0.119439276959823f },
            new float [9] { 0, 0, 1, 1, 0.499999761581421f, 0.809017539024353f, 1, 1, 0.809017562866211f },
            new float [9] { -0.499999284744263f, -0.309017956256866f, 1, 1, 0.309018582105637f, -2.61866761059698E-07f, 0.650000631064202f, 1.00000131130219f, 0.650000393229053f },
            new float [9] { -0.809016704559326f, 0, -5.70347073653733E-08f, 1, 0.220509245246223f, 0.749999999982186f, 1.46055240219096E-08f, 1, 0.750000000007452f },
            new float [9] { -0.927050828933716f, 0.309017717838287f, -0.309018581378631f, 2.86193566822121E-07f, 1.69484130456769E-10f, 0.119444715215713f, 1.00000131130219f, -9.48524819845028E-05f, 0.119442437478196f }
        };

        /// <summary>
        /// The texture of one pentagon face: a fan of 5 triangles round (0.5, 0.5) on radius 0.5,
        /// each row two rim points and the centre.
        /// </summary>
        public static float [][] dodeca_coord_values =
        {
            new float[6] { 0.5f, 1f, 0.02447174f, 0.6545085f, 0.5f, 0.5f },
            new float[6] { 0.02447174f, 0.6545085f, 0.2061074f, 0.0954915f, 0.5f, 0.5f },
            new float[6] { 0.2061074f, 0.0954915f, 0.7938926f, 0.0954915f, 0.5f, 0.5f },
            new float[6] { 0.7938926f, 0.0954915f, 0.9755283f, 0.6545085f, 0.5f, 0.5f },
            new float[6] { 0.9755283f, 0.6545085f, 0.5f, 1f, 0.5f, 0.5f }
        };

        #endregion

        #region **********   正20面体 の派生データ   ********************

        // 正20面体の頂点
        public static float [][] icosa_peaks_values =
        {
            new float[3]{ 0, Max2DFigureData.icosa_peaks_r, 0 },
            new float[3]{ 0, 1.4733704f, -2.9467408f },
            new float[3]{ -2.8025171f, 1.4733704f, -0.910593f },
            new float[3]{ -1.7320508f, -1.4733704f, -2.3839634f },
            new float[3]{ -1.7320508f, 1.4733704f, 2.3839634f },
            new float[3]{ 2.8025171f, 1.4733704f, -0.910593f },
            new float[3]{ 1.7320508f, 1.4733704f, 2.3839634f },
            new float[3]{ 1.7320508f, -1.4733704f, -2.3839634f },
            new float[3]{ -2.8025171f, -1.4733704f, 0.910593f },
            new float[3]{ 0, -Max2DFigureData.icosa_peaks_r, 0 },
            new float[3]{ 0, -1.4733704f, 2.9467408f },
            new float[3]{ 2.8025171f, -1.4733704f, 0.910593f }
        };
        // 正20面体の線
        public static int[][] icosa_line_pointer =
        {
            new int[2]{ 0,1 },new int[2]{ 0,2 },new int[2]{ 0,4 },new int[2]{ 0,5 },new int[2]{ 0,6 },
            new int[2]{ 1,2 },new int[2]{ 1,3 },new int[2]{ 1,5 },new int[2]{ 1,7 },new int[2]{ 2,3 },
            new int[2]{ 2,4 },new int[2]{ 2,8 },new int[2]{ 3,7 },new int[2]{ 3,8 },new int[2]{ 3,9 },
            new int[2]{ 4,6 },new int[2]{ 4,8 },new int[2]{ 4,10 },new int[2]{ 5,6 },new int[2]{ 5,7 },
            new int[2]{ 5,11 },new int[2]{ 6,10 },new int[2]{ 6,11 },new int[2]{ 7,9 },new int[2]{ 7,11 },
            new int[2]{ 8,9 },new int[2]{ 8,10 },new int[2]{ 9,10 },new int[2]{ 9,11 },new int[2]{ 10,11 }
        };

        // 正20面体の面
        public static int[][] icosa_triangle_pointer =
        {
            new int[3]{ 0,1,2 },new int[3]{ 1,0,5 },new int[3]{ 2,1,3 },new int[3]{ 0,2,4 },new int[3]{ 0,4,6 },
            new int[3]{ 0,6,5 },new int[3]{ 1,5,7 },new int[3]{ 1,7,3 },new int[3]{ 8,2,3 },new int[3]{ 8,4,2 },
            new int[3]{ 6,10,11 },new int[3]{ 11,5,6 },new int[3]{ 11,7,5 },new int[3]{ 11,9,7 },new int[3]{ 9,3,7 },
            new int[3]{ 9,8,3 },new int[3]{ 9,10,8 },new int[3]{ 10,4,8 },new int[3]{ 10,6,4 },new int[3]{ 10,9,11 }
        };

        // 2正20面体合成の線
        public static int[][] combined_icosa_tetra_line_pointer =
        {
            new int[2]{ 0,1 },new int[2]{ 0,2 },new int[2]{ 0,4 },new int[2]{ 0,5 },new int[2]{ 0,6 },new int[2]{ 1,2 },
            new int[2]{ 1,3 },new int[2]{ 1,5 },new int[2]{ 1,7 },new int[2]{ 2,3 },new int[2]{ 2,4 },new int[2]{ 2,8 },
            new int[2]{ 3,7 },new int[2]{ 3,8 },new int[2]{ 3,9 },new int[2]{ 4,6 },new int[2]{ 4,8 },new int[2]{ 4,10 },
            new int[2]{ 5,6 },new int[2]{ 5,7 },new int[2]{ 5,11 },new int[2]{ 6,10 },new int[2]{ 6,11 },new int[2]{ 7,9 },
            new int[2]{ 7,11 },new int[2]{ 8,9 },new int[2]{ 8,10 },new int[2]{ 9,10 },new int[2]{ 9,11 },new int[2]{ 10,11 },
            new int[2]{ 0,12 },new int[2]{ 1,12 },new int[2]{ 2,12 },new int[2]{ 1,13 },new int[2]{ 0,13 },new int[2]{ 5,13 },
            new int[2]{ 2,14 },new int[2]{ 1,14 },new int[2]{ 3,14 },new int[2]{ 0,15 },new int[2]{ 2,15 },new int[2]{ 4,15 },
            new int[2]{ 0,16 },new int[2]{ 4,16 },new int[2]{ 6,16 },new int[2]{ 0,17 },new int[2]{ 6,17 },new int[2]{ 5,17 },
            new int[2]{ 1,18 },new int[2]{ 5,18 },new int[2]{ 7,18 },new int[2]{ 1,19 },new int[2]{ 7,19 },new int[2]{ 3,19 },
            new int[2]{ 8,20 },new int[2]{ 2,20 },new int[2]{ 3,20 },new int[2]{ 8,21 },new int[2]{ 4,21 },new int[2]{ 2,21 },
            new int[2]{ 6,22 },new int[2]{ 10,22 },new int[2]{ 11,22 },new int[2]{ 11,23 },new int[2]{ 5,23 },new int[2]{ 6,23 },
            new int[2]{ 11,24 },new int[2]{ 7,24 },new int[2]{ 5,24 },new int[2]{ 11,25 },new int[2]{ 9,25 },new int[2]{ 7,25 },
            new int[2]{ 9,26 },new int[2]{ 3,26 },new int[2]{ 7,26 },new int[2]{ 9,27 },new int[2]{ 8,27 },new int[2]{ 3,27 },
            new int[2]{ 9,28 },new int[2]{ 10,28 },new int[2]{ 8,28 },new int[2]{ 10,29 },new int[2]{ 4,29 },new int[2]{ 8,29 },
            new int[2]{ 10,30 },new int[2]{ 6,30 },new int[2]{ 4,30 },new int[2]{ 10,31 },new int[2]{ 9,31 },new int[2]{ 11,31 }
        };

        // 2正20面体合成の面
        public static int[][] combined_icosa_tetra_triangle_pointer =
        {
            new int[3]{ 0,1,12 },new int[3]{ 1,2,12 },new int[3]{ 2,0,12 },new int[3]{ 1,0,13 },new int[3]{ 0,5,13 },new int[3]{ 5,1,13 },
            new int[3]{ 2,1,14 },new int[3]{ 1,3,14 },new int[3]{ 3,2,14 },new int[3]{ 0,2,15 },new int[3]{ 2,4,15 },new int[3]{ 4,0,15 },
            new int[3]{ 0,4,16 },new int[3]{ 4,6,16 },new int[3]{ 6,0,16 },new int[3]{ 0,6,17 },new int[3]{ 6,5,17 },new int[3]{ 5,0,17 },
            new int[3]{ 1,5,18 },new int[3]{ 5,7,18 },new int[3]{ 7,1,18 },new int[3]{ 1,7,19 },new int[3]{ 7,3,19 },new int[3]{ 3,1,19 },
            new int[3]{ 8,2,20 },new int[3]{ 2,3,20 },new int[3]{ 3,8,20 },new int[3]{ 8,4,21 },new int[3]{ 4,2,21 },new int[3]{ 2,8,21 },
            new int[3]{ 6,10,22 },new int[3]{ 10,11,22 },new int[3]{ 11,6,22 },new int[3]{ 11,5,23 },new int[3]{ 5,6,23 },new int[3]{ 6,11,23 },
            new int[3]{ 11,7,24 },new int[3]{ 7,5,24 },new int[3]{ 5,11,24 },new int[3]{ 11,9,25 },new int[3]{ 9,7,25 },new int[3]{ 7,11,25 },
            new int[3]{ 9,3,26 },new int[3]{ 3,7,26 },new int[3]{ 7,9,26 },new int[3]{ 9,8,27 },new int[3]{ 8,3,27 },new int[3]{ 3,9,27 },
            new int[3]{ 9,10,28 },new int[3]{ 10,8,28 },new int[3]{ 8,9,28 },new int[3]{ 10,4,29 },new int[3]{ 4,8,29 },new int[3]{ 8,10,29 },
            new int[3]{ 10,6,30 },new int[3]{ 6,4,30 },new int[3]{ 4,10,30 },new int[3]{ 10,9,31 },new int[3]{ 9,11,31 },new int[3]{ 11,10,31 }
        };
        #endregion

        #region **************    正4角錐　の派生データ   ************************

        // 正4角錐の線配列

        public static int[][] pyramid_line_pointer =
        {
            new int[2]{ 0,1 },new int[2]{ 0,2 },
            new int[2]{ 0,3 },new int[2]{ 0,4 },
            new int[2]{ 1,2 },new int[2]{ 2,3 },
            new int[2]{ 3,4 },new int[2]{ 4,1 },
            new int[2]{ 1,1 },new int[2]{ 2,2}
        };

        ///正４角錐の表面４角形頂点８個からなる３角形のポインター    

        // 上側四角錐の面

        public static int[][] pyramid_polygon_pointer_upper =
        {
            // 四角形２
            new int[3]{ 0,1,2 },
            new int[3]{ 0,3,4 },

            // 四角形３
            new int[3]{ 0,4,1 },
            new int[3]{ 0,2,3 },

            // 四角形４
            new int[3]{ 1,3,2 },
            new int[3]{ 1,4,3 }
        };

        // 多角形　0～3が左交差、4～5が右交差側 面の形状 0:無　１：3角形　２：4角形　３：０～１　４:１～２　５：２～３　６：３～４　７：0～4　8～12：貫き線内側へ交点 

        public static float [][] pyramid_coord_upper1 =
        {
            // 四角形２
            new float[7]{ 0.5f,1,2,3,7,4,9 },
            new float[7]{ 0,0,1,7,9,2,1 },

            // 四角形３
            new float[7]{ 1,0,5,7,9,10,11 },
            new float[7]{ 0,0,3,2,11,12,10 },

            //四角形４
            new float[7]{ 0,0,1,2,13,10,12 },
            new float[7]{ 0,0,3,5,11,10,13 }
        };

        /// <summary>
        /// Same layout as pyramid_coord_upper1: six rows of seven values, two rows under each of
        /// the same three quad headings used for the six triangles of
        /// pyramid_polygon_pointer_upper.
        /// </summary>
        public static float [][] pyramid_coord_upper2 =
        {
            // 四角形２
            new float[7]{ 0,1,4,5,8,6,12 },
            new float[7]{ 1,0,2,8,12,13,3 },

            // 四角形３
            new float[7]{ 1,1,4,6,8,9,7 },
            new float[7]{ 0,1,2,7,10,13,11 },

            //四角形４
            new float[7]{ 0,0,3,4,10,9,11 },
            new float[7]{ 1,0,4,6,13,7,13 }
        };


        // 下側四角錐の面

        public static int[][] pyramid_polygon_pointer_lower =
        {
            // 四角形２
            new int[3]{ 1,2,3 },
            new int[3]{ 1,3,4 },

            // 四角形３
            new int[3]{ 0,2,1 },
            new int[3]{ 0,4,3 },

            // 四角形４
            new int[3]{ 0,1,4 },
            new int[3]{ 0,3,2 }
        };

        // 多角形　0～3が左交差、4～5が右交差側 面の形状 0:無　１：3角形　２：4角形　３：０～１　４:１～２　５：２～３　６：３～４　７：0～4,8～11：貫き線内側へ交点 

        public static float [][] pyramid_coord_lower1 =
        {
            // 四角形２
            new float[9]{ 0,0,3,4,7,5,9,9,10 },
            new float[9]{ 1,0,1,7,10,3,2,3,1 },

            // 四角形３
            new float[9]{ 1,1,7,5,9,11,13,9,10 },
            new float[9]{ 0,0,2,1,13,14,11,3,1 },

            //四角形４
            new float[9]{ 1,1,3,4,15,11,14,9,10 },
            new float[9]{ 0,1,2,7,13,11,15,3,1 }

        };

        /// <summary>
        /// Same layout as pyramid_coord_lower1: six rows of nine values, two rows under each of the
        /// three quad headings used for the six triangles of pyramid_polygon_pointer_lower.
        /// </summary>
        public static float [][] pyramid_coord_lower2 =
        {
            // 四角形2
            new float[9]{ 0.5f,0,6,7,8,4,13,12,13 },
            new float[9]{ 1,1,4,8,13,9,5,12,14 },

            // 四角形3
            new float[9]{ 0,1,6,7,8,10,16,12,13 },
            new float[9]{ 1,1,8,12,16,14,10,12,14 },

            //四角形4
            new float[9]{ 1,1,5,3,12,17,15,12,13 },
            new float[9]{ 1,1,10,8,17,15,12,2,2 }
        };

        #endregion

        #region **********    二正4面体合成正8面体   の派生データ   ********************

        // 正８面体の面
        public static int[][] octa_tetra_xyz_pointer =
        {
            new int[3]{ 0,4,6 },new int[3]{ 4,1,6 },new int[3]{ 1,0,6 },
            new int[3]{ 0,3,7 },new int[3]{ 3,4,7 },new int[3]{ 4,0,7 },
            new int[3]{ 0,2,8 },new int[3]{ 2,3,8 },new int[3]{ 3,0,8 },
            new int[3]{ 0,1,9 },new int[3]{ 1,2,9 },new int[3]{ 2,0,9 },
            new int[3]{ 5,1,10 },new int[3]{ 1,4,10 },new int[3]{ 4,5,10 },
            new int[3]{ 5,2,11 },new int[3]{ 2,1,11 },new int[3]{ 1,5,11 },
            new int[3]{ 5,3,12 },new int[3]{ 3,2,12 },new int[3]{ 2,5,12 },
            new int[3]{ 5,4,13 },new int[3]{ 4,3,13 },new int[3]{ 3,5,13 }
        };

        // 正８面体の線
        public static int[][] octahedron_tetrahedron_line_pointer =
        {
            new int[2]{ 0,1 },new int[2]{ 0,2 },new int[2]{ 0,3 },new int[2]{ 0,4 },new int[2]{ 1,2 },new int[2]{ 2,3 },
            new int[2]{ 3,4 },new int[2]{ 4,1 },new int[2]{ 5,1 },new int[2]{ 5,2 },new int[2]{ 5,3 },new int[2]{ 5,4 },
            new int[2]{ 0,6 },new int[2]{ 4,6 },new int[2]{ 1,6 },new int[2]{ 0,7 },new int[2]{ 3,7 },new int[2]{ 4,7 },
            new int[2]{ 0,8 },new int[2]{ 2,8 },new int[2]{ 3,8 },new int[2]{ 0,9 },new int[2]{ 1,9 },new int[2]{ 2,9 },
            new int[2]{ 5,10 },new int[2]{ 1,10 },new int[2]{ 4,10 },new int[2]{ 5,11 },new int[2]{ 2,11 },new int[2]{ 1,11 },
            new int[2]{ 5,12 },new int[2]{ 3,12 },new int[2]{ 2,12 },new int[2]{ 5,13 },new int[2]{ 4,13 },new int[2]{ 3,13 }
        };

        #endregion

        #region **********    三角形錐鏡配立体   の派生データ   ********************

        /// <summary>
        /// 3 triangles as index triples into one peaks array, facing out; triangle_funnel_pointer_2
        /// holds the same triangles reversed.
        /// </summary>
        public static int[][] triangle_funnel_pointer =
        {
            new int[3]{ 0,3,1 },
            new int[3]{ 0,1,2 },
            new int[3]{ 0,2,3 }
        };

        /// <summary>
        /// 三角錐上面の三角形描画
        /// </summary>
        public static int[][] triangle_funnel_pointer_2 =
        {
            new int[3]{ 0,1,3 },
            new int[3]{ 0,2,1 },
            new int[3]{ 0,3,2 }
        };

        /// <summary>
        /// 三角錐の線描画
        /// </summary>
        public static int[][] triangle_funne_line_pointer =
        {
            new int[2]{ 0,1 },
            new int[2]{ 0,2 },
            new int[2]{ 0,3 },
            new int[2]{ 1,2 },
            new int[2]{ 2,3 },
            new int[2]{ 3,1 }
        };

       #endregion

        #region *******************   転写正5角錐ポケット   の派生データ   *****************

        /// <summary>
        /// 転写面
         /// </summary>
         public static int[][] flat_pentagon_rotate_pointer =
         {
            new int[]{ 1,2 },
            new int[]{ 2,3 },
            new int[]{ 3,4 },
            new int[]{ 4,5 },
            new int[]{ 5,1 },
         };

        /// 転写面裏面
         public static int[][] flat_pentagon_rev_rotate_pointer =
         {
            new int[]{ 1,5 },
            new int[]{ 5,4 },
            new int[]{ 4,3 },
            new int[]{ 3,2 },
            new int[]{ 2,1 },
         };

        /// <summary>
        /// 立体外側下
        /// </summary>
        public static int[][] flat_pentagonpillar_upper_pointer =
        {
            new int[]{ 1,2 },
            new int[]{ 2,3 },
            new int[]{ 3,4 },
            new int[]{ 4,5 },
            new int[]{ 5,1 },
         };

        /// <summary>
        /// 下
        /// </summary>
        public static int[][] flat_pentagonpillar_lower_pointer =
        {
            new int[]{ 7,8 },
            new int[]{ 8,9 },
            new int[]{ 9,10 },
            new int[]{ 10,11 },
            new int[]{ 11,7 },
         };

        /// <summary>
        /// 上
        /// </summary>
        public static int[][] flat_pentagonpillar_rev_lower_pointer =
        {
            new int[]{ 7,11 },
            new int[]{ 11,10 },
            new int[]{ 10,9 },
            new int[]{ 9,8 },
            new int[]{ 8,7 },
         };



        /// <summary>
        /// 裏表内
        /// </summary>
        public static int[][][] flat_pentagonpillar_tate_pointer =
        {
            new int[][]{ new int[]{ 1,7,8 }, new int[]{ 8,2,1 } },
            new int[][]{ new int[]{ 2,8,9 }, new int[]{ 9,3,2 } },
            new int[][]{ new int[]{ 3,9,10 }, new int[]{ 10,4,3 } },
            new int[][]{ new int[]{ 4,10,11 }, new int[]{ 11,5,4 } },
            new int[][]{ new int[]{ 5,11,7 }, new int[]{ 7,1,5 } },
        };

        /// <summary>
        /// 立体外側下
        /// </summary>
        public static int[][] flat_pentagonpyramid_bottom_pointer =
        {
            new int[]{ 1,2 },
            new int[]{ 2,3 },
            new int[]{ 3,4 },
            new int[]{ 4,5 },
            new int[]{ 5,1 },
        };

        /// <summary>
        /// 立体外側上
        /// </summary>
        public static int[][] flat_pentagonpyramid_upper_pointer =
        {
            new int[]{ 2,3 },
            new int[]{ 3,4 },
            new int[]{ 4,5 },
            new int[]{ 5,6 },
            new int[]{ 6,2 },
        };


      ///   三角面

      /// 表側　左側5角形 
       public static int[][] flat_pentagonpyramid_triangles_boushi_pointer =
       { 
            new int[]{ 6,1,2 },
            new int[]{ 6,2,3 },
            new int[]{ 6,3,4 },
            new int[]{ 6,4,5 },
            new int[]{ 6,5,1 },
            new int[]{ 1,5,0 },
            new int[]{ 5,4,0 },
            new int[]{ 4,3,0 },
            new int[]{ 3,2,0 },
            new int[]{ 2,1,0 },
        };

        ///   三角面

      /// 表側　左側5角形 
       public static int[][] flat_pentagonpyramid_triangles_tsubo_pointer =
       { 
            new int[]{ 0,3,2 },
            new int[]{ 0,4,3 },
            new int[]{ 0,5,4 },
            new int[]{ 0,6,5 },
            new int[]{ 0,2,6 },
            new int[]{ 2,3,1 },
            new int[]{ 3,4,1 },
            new int[]{ 4,5,1 },
            new int[]{ 5,6,1 },
            new int[]{ 6,2,1 },
        };

        #region *******************   三角錐方向データ   の派生データ   *****************

        /// <summary>
        /// 三角錐の５角錐と接続方向データ
        /// </summary>
        public static float[][][] coord_boushi_val =
        {
             new float[3][]{//0
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.0f,1.0f }, new float[]{ 1.0f,1.0f } },
             new float[3][]{//1
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.0f,1.0f }, new float[]{ 1.0f,1.0f } },
             new float[3][]{//2
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.0f,1.0f }, new float[]{ 1.0f,1.0f } },
             new float[3][]{//3
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.0f,1.0f }, new float[]{ 1.0f,1.0f } },
             new float[3][]{//4
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.0f,1.0f }, new float[]{ 1.0f,1.0f } },
             new float[3][]{//5
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.02447173f,0.3454915f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//6
                 new float[]{ 0.02447173f,0.3454915f }, new float[]{ 0.20610738f,0.9045085f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//7
                 new float[]{ 0.20610738f,0.9045085f }, new float[]{ 0.7938926f,0.9045085f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//8
                 new float[]{ 0.7938926f,0.9045085f }, new float[]{ 0.97552824f,0.3454915f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//9
                 new float[]{ 0.97552824f,0.3454915f }, new float[]{ 0.5f,0.0f }, new float[]{ 0.5f,0.5f } },
        };

        /// <summary>
        /// Ten entries, indexed 0 to 9 like coord_boushi_val. Each entry holds three 2-float
        /// texture points.
        /// </summary>
        public static float[][][] coord_tsubo_val =
        {
             new float[3][]{//0
                 new float[]{ 0.5f,1.0f }, new float[]{ 1.0f,0.0f }, new float[]{ 0.0f,0.0f } },
             new float[3][]{//1
                 new float[]{ 0.5f,1.0f }, new float[]{ 1.0f,0.0f }, new float[]{ 0.0f,0.0f } },
             new float[3][]{//2
                 new float[]{ 0.5f,1.0f }, new float[]{ 1.0f,0.0f }, new float[]{ 0.0f,0.0f } },
             new float[3][]{//3
                 new float[]{ 0.5f,1.0f }, new float[]{ 1.0f,0.0f }, new float[]{ 0.0f,0.0f } },
             new float[3][]{//4
                 new float[]{ 0.5f,1.0f }, new float[]{ 1.0f,0.0f }, new float[]{ 0.0f,0.0f } },
             new float[3][]{//5
                 new float[]{ 0.5f,0.0f }, new float[]{ 0.02447173f,0.3454915f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//6
                 new float[]{ 0.02447173f,0.3454915f }, new float[]{ 0.20610738f,0.9045085f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//7
                 new float[]{ 0.20610738f,0.9045085f }, new float[]{ 0.7938926f,0.9045085f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//8
                 new float[]{ 0.7938926f,0.9045085f }, new float[]{ 0.97552824f,0.3454915f }, new float[]{ 0.5f,0.5f } },
             new float[3][]{//9
                 new float[]{ 0.97552824f,0.3454915f }, new float[]{ 0.5f,0.0f }, new float[]{ 0.5f,0.5f } },
        };

        #endregion

        #endregion

        #region **********    正方向歪曲　立方体　の派生データ   ********************

        /// <summary>
        /// 正方柱薄板の線
        /// </summary>
        public static int[][] thinsquareboard_line_pointer =
        {
            new int[2]{0,1},new int[2]{1,2},new int[2]{2,3},new int[2]{3,0}
         };

        /// <summary>
        /// 正方柱薄板の面
        /// </summary>
        public static int[][][] thinsquareboard_triangles_pointer =
        {
            new int[2][]{
                 new int[3]{ 2,3,0 },
                 new int[3]{ 0,1,2 }},

            new int[2][]{
                 new int[3]{ 0,3,2 },
                 new int[3]{ 2,1,0 }}
        };

        /// <summary>
        /// 正方柱薄板の２次元座標値
        /// </summary>
        public static float[][][] thinsquareboard_coord_values =
        {
            new float[2][]{
                 new float[6]{ 0,0, 0,1, 1,1 },
                 new float[6]{ 1,1, 1,0, 0,0 }},

            new float[2][]{
                 new float[6]{ 1,1, 0,1, 0,0 },
                 new float[6]{ 0,0, 1,0, 1,1 }}
        };

        #endregion

        #region *********   立方体の関数宣言   *********************************


        /// <summary>
        /// Builds the eight cube corners as two squares of four, offset by plus and minus half an
        /// edge through the square helper's yz argument. With LengthIsGaisetsu false parm_r is the
        /// edge, otherwise it is the circumscribed radius; both radii are written back through ref.
        /// The peaks come back shaped [square][corner], the two-level addressing that
        /// cube_line_pointer and cube_triangle_pointer use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cube_peaks_xyz_generate([MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, float parm_r, ref float gaisetsu_r, ref float naisetsu_r, ref float[][][] cube_peaks_xyz, ref int cube_peaks_xyz_count)
        {
            // The float total starts at zero; each square later adds the count its helper call
            // reports.
            cube_peaks_xyz_count = 0;

            // Two squares, each given a four-corner array below before the helper fills it.
            cube_peaks_xyz = new float[2][][];

            // a is the edge length in both branches; the branch only decides which value is given
            // and which is derived.
            float a;
            // false means parm_r is the edge; true means it is the circumscribed radius.
            if (!LengthIsGaisetsu)
            {
                // Edge taken as given; for example parm_r = 2 gives a = 2.
                a = parm_r;
                // A cube's inscribed radius is half its edge: a = 2 gives 1.
                naisetsu_r = (float)(a / 2);
                // The circumscribed radius is half the space diagonal, a·√3/2: a = 2 gives about
                // 1.732.
                gaisetsu_r = (float)(a / 2 * 1.7320507764816284);
            }
            else
            {
                // Radius taken as given; for example parm_r = 1.732.
                gaisetsu_r = parm_r;
                // Inverse of a·√3/2, that is a = 2r/√3 ≈ 1.1547·r: r = 1.732 gives a ≈ 2.
                a = (float)(1.154700517654419 * gaisetsu_r);
                // Both branches end with the same relation between a and the inscribed radius.
                naisetsu_r = (float)(a / 2);
            }

            // Set to zero again right before the squares are counted, so the total covers only the
            // corners written below.
            cube_peaks_xyz_count = 0;

            // Receives each helper call's float count and is reused for both squares.
            int temp_count = 0;
            bool iret;
            // The first square sits half an edge on the positive side of the centre, so its face
            // touches the inscribed sphere.
            float yz1 = naisetsu_r;
            // The second square mirrors the first on the negative side, a full edge away from it.
            float yz2 = (float)(0 - naisetsu_r);

            // Square 0 gets its own four-slot array, passed by ref to the helper with the edge and
            // the positive offset.
            cube_peaks_xyz[0] = new float[4][];
            // Fills square 0's four corners; cube_line_pointer edges 0 to 3 and the first triangle
            // pair of cube_triangle_pointer read from this square.
            iret = ConstFigureCommon.get_peaks_flat_square(a, yz1, 0, ref cube_peaks_xyz[0], ref temp_count);
            // The helper's reported count for square 0 joins the total.
            cube_peaks_xyz_count += temp_count;

            // Square 1 gets a fresh four-slot array the same way.
            cube_peaks_xyz[1] = new float[4][];
            // Same edge, opposite offset; cube_line_pointer edges 4 to 7 walk this square and
            // edges 8 to 11 join matching corners of the two squares.
            iret = ConstFigureCommon.get_peaks_flat_square(a, yz2, 0, ref cube_peaks_xyz[1], ref temp_count);
            // After both calls the total is the sum of the two reported counts.
            cube_peaks_xyz_count += temp_count;

            // The result is true whatever the helpers return.
            return true;
        }

        /// <summary>
        /// Expands cube_line_pointer into 12 edges, each holding two xyz points taken from
        /// cube_peaks_xyz by [square, corner] pairs. The peaks array must have the 2×4 layout that
        /// cube_peaks_xyz_generate produces, because each pair is used as two direct indices. The
        /// count ends at 72: 12 edges × 2 points × 3 floats.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cube_lines_xyz_generate(float[][][] cube_peaks_xyz, ref float[][][] cube_lines_xyz, ref int cube_lines_xyz_count)
        {
            // Zeroed so the total reflects only this call.
            cube_lines_xyz_count = 0;
            // One slot per entry of cube_line_pointer, which has exactly 12.
            cube_lines_xyz = new float[12][][];
            // The bound is fixed at 12 to match the table; a longer table would still be read only
            // up to 12.
            for (int k = 0; k < 12; k++)
            {
                // Two endpoint slots per edge, still null when handed to the copy helper through
                // ref.
                cube_lines_xyz[k] = new float[2][];
                // First endpoint: pointer[k][0] is a [square, corner] pair; edge 8, for example,
                // reads square 0, corner 0.
                FigureUtilCommon.ArrayNewCopyFloat3(ref cube_lines_xyz[k][0], cube_peaks_xyz[ConstFigureData.cube_line_pointer[k][0][0]][ConstFigureData.cube_line_pointer[k][0][1]]); 
                // Second endpoint: edge 8 reads square 1, corner 0, so it joins the first corners
                // of the two squares.
                FigureUtilCommon.ArrayNewCopyFloat3(ref cube_lines_xyz[k][1], cube_peaks_xyz[ConstFigureData.cube_line_pointer[k][1][0]][ConstFigureData.cube_line_pointer[k][1][1]]);
                // Six floats per edge, 72 after all twelve.
                cube_lines_xyz_count += 6;
            }
            // Always true.
            return true;
        }

        /// <summary>
        /// Builds the six faces as two triangles each from cube_triangle_pointer, shaped
        /// [face][triangle][vertex][xyz]. Face 0 takes square 0 in the order 0,1,2 / 2,3,0, and
        /// face 1 takes square 1 in the reversed order 0,3,2 / 2,1,0, so these opposite faces wind
        /// in opposite directions; the four side faces each mix two corners from each square. The
        /// count ends at 108 floats.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cube_triangles_xyz_generate(float[][][] cube_peaks_xyz, ref float[][][][] cube_polygons_xyz , ref int cube_polygons_xyz_count)
        {
            // Reset; three floats are added per vertex below.
            cube_polygons_xyz_count = 0;

            // 正６面体の面配列
            cube_polygons_xyz = new float[6][][][];

            // Six faces, matching the six groups in cube_triangle_pointer.
            for (int j = 0; j < 6; j++)
            {
                // Two triangles split each square face along one diagonal.
                cube_polygons_xyz[j] = new float[2][][];
                // The two triangles share that diagonal's corners; on face 0 these are corners 0
                // and 2.
                for (int k = 0; k < 2; k++)
                {
                    // Three vertex slots, still null when handed to the helper through ref.
                    cube_polygons_xyz[j][k] = new float[3][];
                    // Vertices are taken in table order, so the winding is set by
                    // cube_triangle_pointer and not by this loop.
                    for (int l = 0; l < 3; l++)
                    {
                        // Each table entry is a [square, corner] pair, the same addressing
                        // cube_lines_xyz_generate uses.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cube_polygons_xyz[j][k][l], cube_peaks_xyz[ConstFigureData.cube_triangle_pointer[j][k][l][0]][ConstFigureData.cube_triangle_pointer[j][k][l][1]]);
                        // Three floats per vertex: 6 × 2 × 3 × 3 = 108 at the end.
                        cube_polygons_xyz_count += 3;
                    }
                }
            }

            // Always true.
            return true;
        }

        /// <summary>
        /// Produces texture coordinates for the cube's 12 triangles, shaped [face][triangle][6
        /// floats] to line up with cube_triangles_xyz_generate. Every face gets the same split of
        /// the unit square: (0,0),(0,1),(1,1) and then (1,1),(1,0),(0,0). It takes no input, so
        /// each call yields the same values, and the count ends at 72.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cube_coord_xy_generate(ref float[][][] cube_coord_xy, ref int cube_coord_xy_count)
        {
            // Reset; six floats are added per triangle.
            cube_coord_xy_count = 0;

            //正方形の座標
            //0,0
            //0,1
            //1,1

            cube_coord_xy = new float[6][][];
            // One entry per face, in the same order as the faces built from cube_triangle_pointer.
            for (int i = 0; i < 6; i++)
            {
                // Two triangles per face, matching the two index triples per face.
                cube_coord_xy[i] = new float[2][];

                // Three u,v pairs for the first triangle.
                cube_coord_xy[i][0] = new float[6];

                // Triangle vertex 0 maps to (0,0); on face 0 that vertex is corner 0.
                cube_coord_xy[i][0][0] = 0;
                cube_coord_xy[i][0][1] = 0;

                // Vertex 1 maps to (0,1).
                cube_coord_xy[i][0][2] = 0;
                cube_coord_xy[i][0][3] = 1;

                // Vertex 2 maps to (1,1), the far end of the split diagonal.
                cube_coord_xy[i][0][4] = 1;
                cube_coord_xy[i][0][5] = 1;

                // Six floats for the first triangle.
                cube_coord_xy_count += 6;

                // Second triangle of the face, allocated the same way.
                cube_coord_xy[i][1] = new float[6];
                // Its first vertex is the first triangle's last one, so it starts at (1,1) again;
                // on face 0 both are corner 2.
                cube_coord_xy[i][1][0] = 1;
                cube_coord_xy[i][1][1] = 1;

                // The one corner not in the first triangle takes (1,0).
                cube_coord_xy[i][1][2] = 1;
                cube_coord_xy[i][1][3] = 0;

                // It closes at (0,0), where the first triangle began, so the two halves cover the
                // unit square exactly once.
                cube_coord_xy[i][1][4] = 0;
                cube_coord_xy[i][1][5] = 0;

                // Twelve floats per face, 72 after the loop.
                cube_coord_xy_count += 6;
            }
            // Always true.
            return true;
        }

        #endregion

        #region *********   正4面体の関数宣言   *********************************

        /// <summary>
        /// Builds the four tetrahedron corners: one on the y coordinate (index 1) at the
        /// circumscribed radius, and three more from the triangle helper given the edge length and
        /// the offset −naisetsu_r. With LengthIsGaisetsu false parm_r is the edge, otherwise it is
        /// the circumscribed radius. The result is a flat [peak][xyz] array whose indices
        /// tetra_line_pointer and tetra_pointer name directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_tetrahedron_peaks_xyz_generate([MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, float parm_r, ref float gaisetsu_r, ref float naisetsu_r, ref float[][] regular_tetrahedron_peaks_xyz, ref int regular_tetrahedron_peaks_xyz_count)
        {

            // The float total gains 3 for the top corner plus whatever the helper reports.
            regular_tetrahedron_peaks_xyz_count = 0;    // ４個の頂点
            // Four slots: 0 is the top corner and 1 to 3 are left for the helper.
            regular_tetrahedron_peaks_xyz = new float[4][];

            float a, b;              // a:１辺の長さ　ｂ:頂点から中点への距離
            // false means parm_r is the edge; true means it is the circumscribed radius.
            if (!LengthIsGaisetsu)
            {
                // Edge taken as given; for example a = 4.
                a = parm_r;
                // Circumscribed radius a·√6/4: a = 4 gives about 2.449.
                gaisetsu_r = (float)(parm_r / 4.0 * 2.4494898319244385);
                // Inscribed radius a·√6/12, a third of the circumscribed one: a = 4 gives about
                // 0.816.
                naisetsu_r = (float)(parm_r / 12.0 * 2.4494898319244385);
            }
            else
            {
                // Radius taken as given; for example r = 2.449.
                gaisetsu_r = parm_r;
                // Inverse of r = a·√6/4: r = 2.449 gives a ≈ 4.
                a = (float)(4.0 * gaisetsu_r / 2.4494898319244385);
                // Same formula as in the other branch, which works out to r/3.
                naisetsu_r = (float)(a / 12.0 * 2.4494898319244385);
            }
            b = (float)(gaisetsu_r * 0.8660253882408142);

            // temp_count takes the helper's float count; yz_point picks the coordinate that
            // carries the height.
            int temp_count = 0, yz_point;
            bool iret;

            // 上のコーナー
            yz_point = 1;
            // The top corner owns its own three-float array.
            regular_tetrahedron_peaks_xyz[0] = new float[3];
            // x and z stay 0, so the corner sits straight above the centre.
            regular_tetrahedron_peaks_xyz[0][0] = 0;
            // Its height equals the circumscribed radius, putting it r from the centre.
            regular_tetrahedron_peaks_xyz[0][yz_point] = gaisetsu_r;
            regular_tetrahedron_peaks_xyz[0][2] = 0;

            // Three floats for the top corner.
            regular_tetrahedron_peaks_xyz_count += 3;

            // 下の３つのコーナー
            float tetara_peaks_r = (float)(0 - naisetsu_r);
            // The base plane is one inscribed radius below the centre: with a = 4 that is about
            // −0.816, and with the top at 2.449 the full height is a·√6/3 ≈ 3.266. The 1 passed
            // above matches slots 1 to 3, the only ones not set here.
            iret = ConstFigureCommon.get_peaks_flat_triangle(a, tetara_peaks_r, 1, ref regular_tetrahedron_peaks_xyz, ref temp_count);
            // Adds the helper's count to the 3 already counted.
            regular_tetrahedron_peaks_xyz_count += temp_count;

            // Always true.
            return true;
        }

        /// <summary>
        /// Copies out 6 edges by the indices in tetra_line_pointer, which name the peaks 0 to 3.
        /// The count adds 6 floats per edge.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_tetrahedron_lines_xyz_generate(float[][] regular_tetrahedron_peaks_xyz, ref float[][][] regular_tetrahedron_lines_xyz, ref int regular_tetrahedron_lines_xyz_count)
        {
            // Reset before summing.
            regular_tetrahedron_lines_xyz_count = 0;
            // Six edges, the length of tetra_line_pointer.
            regular_tetrahedron_lines_xyz = new float[6][][];
            for (int j = 0; j < 6; j++)
            {
                // Two endpoint slots, still null when handed to the helper through ref.
                regular_tetrahedron_lines_xyz[j] = new float[2][];
                // k = 0 and 1 select the two ends; edge 0, for example, joins the top peak 0 and
                // peak 3.
                for (int k = 0; k < 2; k++)
                {
                    // A flat index into the peaks array, unlike the cube's [square, corner] pairs.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref regular_tetrahedron_lines_xyz[j][k], regular_tetrahedron_peaks_xyz[tetra_line_pointer[j][k]]);
                }
                // Six floats per edge, 36 after six edges.
                regular_tetrahedron_lines_xyz_count += 6;
            }
            // Always true.
            return true;
        }


        /// <summary>
        /// Builds four triangular faces, shaped [face][vertex][xyz], from tetra_pointer. Faces 0 to
        /// 2 each contain the top peak 0 and two base peaks, and face 3 is the base 1,3,2. The
        /// count ends at 36, nine floats per face.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_tetrahedron_triangles_xyz_generate(float[][] regular_tetrahedron_peaks_xyz , ref float[][][] regular_tetrahedron_polygons_xyz, ref int regular_tetrahedron_polygons_xyz_count)
        {
            // Reset before summing.
            regular_tetrahedron_polygons_xyz_count = 0;
            // Four faces, the length of tetra_pointer.
            regular_tetrahedron_polygons_xyz = new float[4][][];
            for (int j = 0; j < 4; j++)
            {
                // Three vertex slots per face.
                regular_tetrahedron_polygons_xyz[j] = new float[3][];
                // Vertices are taken in table order, so tetra_pointer sets each face's winding.
                for (int k = 0; k < 3; k++)
                {
                    // Face 0, for example, is peaks 0, 3 and 1.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref regular_tetrahedron_polygons_xyz[j][k], regular_tetrahedron_peaks_xyz[ConstFigureData.tetra_pointer[j][k]]); ;
                }
                // Three vertices × three floats per face.
                regular_tetrahedron_polygons_xyz_count += 9;
            }
            // Always true.
            return true;
        }

        /// <summary>
        /// Gives each of the four faces the same texture triangle from tetra_float_pointer, namely
        /// (0,0),(1,0),(1,1). Each row gets its own six-float array before the copy, and the count
        /// adds the table's length, 6, per face for 24 in all.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_tetrahedron_coord_xy_generate(ref float[][] regular_tetrahedron_coord_xy, ref int regular_tetrahedron_coord_xy_count)
        {
            // Reset before summing.
            regular_tetrahedron_coord_xy_count = 0;

            //主級の座標
            //0,0
            //0,1
            //1,1
            regular_tetrahedron_coord_xy = new float[4][];
            // One row per tetrahedron face, in tetra_pointer order.
            for (int i = 0; i < 4; i++)
            {
                // Allocated before the copy, unlike the vertex slots the xyz generators hand over
                // while still null.
                regular_tetrahedron_coord_xy[i] = new float[6];
                // Vertex k of each face takes u,v pair k of tetra_float_pointer.
                FigureUtilCommon.ArrayNewCopyFloat6(ref regular_tetrahedron_coord_xy[i], tetra_float_pointer);
                // Counted by the table's length, so it stays 6 per face while the table holds
                // three pairs.
                regular_tetrahedron_coord_xy_count += ConstFigureData.tetra_float_pointer.Length;
            }
            // Always true.
            return true;
        }
        #endregion

        #region *********   正8面体の関数宣言   *********************************

        /// <summary>
        /// Builds the six octahedron corners: slot 0 on +y at the circumscribed radius, slots 1 to
        /// 4 as a square of edge a through the centre from the square helper, and slot 5 on −y.
        /// With LengthIsGaisetsu false parm_r is the edge, otherwise it is the circumscribed
        /// radius. The flat [peak][xyz] layout is what octa_line_pointer and octa_triangle_pointer
        /// index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_octahedron_peaks_xyz_generate([MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, float parm_r, ref float gaisetsu_r, ref float naisetsu_r, ref float[][] regular_octahedron_peaks_xyz, ref int regular_octahedron_peaks_xyz_count)
        {
            // The float total becomes 3 for the top, plus the helper's count, plus 3 for the
            // bottom.
            regular_octahedron_peaks_xyz_count = 0;
            // Slot 0 is the top, 1 to 4 the square, 5 the bottom.
            regular_octahedron_peaks_xyz = new float[6][];

            float a, b;              // a:1辺の長さ　ｂ:頂点から中点への距離

            // false means parm_r is the edge; true means it is the circumscribed radius.
            if (!LengthIsGaisetsu)
            {
                // Edge taken as given; for example a = 2.
                a = parm_r;
                // Circumscribed radius a/√2: a = 2 gives about 1.414.
                gaisetsu_r = (float)(a / 1.4142135381698608);
            }
            else
            {
                // Radius taken as given; for example r = 1.414.
                gaisetsu_r = parm_r;
                // Inverse: a = r·√2, so r = 1.414 gives a ≈ 2.
                a = (float)(gaisetsu_r * 1.4142135381698608);
            }
            b = (float)(gaisetsu_r / 1.4142135381698608);

            // temp_count receives the helper's float count; yz_point selects the height
            // coordinate.
            int temp_count = 0, yz_point;
            bool iret;

            // 上のコーナー
            yz_point = 1;
            // The top corner owns its own array.
            regular_octahedron_peaks_xyz[0] = new float[3];
            // Centred in x and z.
            regular_octahedron_peaks_xyz[0][0] = 0;
            // r above the centre on y.
            regular_octahedron_peaks_xyz[0][yz_point] = gaisetsu_r;
            regular_octahedron_peaks_xyz[0][2] = 0;

            // Three floats for slot 0.
            regular_octahedron_peaks_xyz_count += 3;

            // 中央の４つのコーナー
            iret = ConstFigureCommon.get_peaks_flat_square(a, 0, 1, ref regular_octahedron_peaks_xyz, ref temp_count);
            // The square call above uses offset 0, so the four middle corners lie in the plane
            // through the centre, and its 1 matches slots 1 to 4, the ones left between the top
            // and bottom corners.
            regular_octahedron_peaks_xyz_count += temp_count;

            // 下のコーナー
            yz_point = 1;
            // The bottom corner owns its own array.
            regular_octahedron_peaks_xyz[5] = new float[3];
            // Centred in x and z like the top.
            regular_octahedron_peaks_xyz[5][0] = 0;
            // Mirror of the top, r below the centre; the two poles are 2r apart, about 2.828 when
            // a = 2.
            regular_octahedron_peaks_xyz[5][yz_point] = 0 - gaisetsu_r;
            regular_octahedron_peaks_xyz[5][2] = 0;

            // Three floats for slot 5.
            regular_octahedron_peaks_xyz_count += 3;
            // Always true.
            return true;
        }

        /// <summary>
        /// Expands octa_line_pointer into 12 edges of two xyz points: four from the top peak 0 to
        /// the square, four from the square to the bottom peak 5, and four around the square
        /// itself, interleaved in the table. Indices run from 0 to 5, so the peaks array needs six
        /// slots. The count ends at 72.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_octahedron_lines_xyz_generate(float[][] regular_octahedron_peaks_xyz, ref float[][][] regular_octahedron_lines_xyz, ref int regular_octahedron_lines_xyz_count)
        {
            // Reset before summing.
            regular_octahedron_lines_xyz_count = 0;
            // Twelve edges, the length of octa_line_pointer.
            regular_octahedron_lines_xyz = new float[12][][];
            for (int j = 0; j < 12; j++)
            {
                // Two endpoint slots, still null when handed to the helper through ref.
                regular_octahedron_lines_xyz[j] = new float[2][];
                for (int k = 0; k < 2; k++)
                {
                    // Flat peak indices; edge 4, for example, joins square corner 1 and the bottom
                    // peak 5.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref regular_octahedron_lines_xyz[j][k], regular_octahedron_peaks_xyz[ConstFigureData.octa_line_pointer[j][k]]);
                }
                // Six floats per edge.
                regular_octahedron_lines_xyz_count += 6;
            }
            // Always true.
            return true;
        }


        /// <summary>
        /// Builds the eight faces from octa_triangle_pointer: four around the top peak 0 (0,1,2
        /// through 0,4,1) and four around the bottom peak 5 that list the square corners in the
        /// reverse order (5,2,1 and so on), which reverses their winding relative to the top faces.
        /// The count ends at 72.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_octahedron_triangles_xyz_generate(float[][] regular_octahedron_peaks_xyz, ref float[][][] regular_octahedron_polygons_xyz, ref int regular_octahedron_polygons_xyz_count)
        {
            // Reset before summing.
            regular_octahedron_polygons_xyz_count = 0;
            // Eight faces, the length of octa_triangle_pointer.
            regular_octahedron_polygons_xyz = new float[8][][];
            for (int j = 0; j < 8; j++)
            {
                // Three vertex slots per face.
                regular_octahedron_polygons_xyz[j] = new float[3][];
                // Vertices are taken in table order, so the table sets the winding.
                for (int k = 0; k < 3; k++)
                {
                    // Face 4, for example, is 5,2,1: the bottom peak followed by two adjacent
                    // square corners.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref regular_octahedron_polygons_xyz[j][k],   regular_octahedron_peaks_xyz[ConstFigureData.octa_triangle_pointer[j][k]]);
                }
                // Nine floats per face.
                regular_octahedron_polygons_xyz_count += 9;
            }
            // Always true.
            return true;
        }


        /// <summary>
        /// Gives each of the eight octahedron faces the same texture triangle from
        /// tetra_float_pointer, one preallocated six-float row per face, for a count of 48.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_octahedron_coord_xy_generate(ref float[][] regular_octahedron_coord_xy, ref int regular_octahedron_coord_xy_count)
        {
            // Reset before summing.
            regular_octahedron_coord_xy_count = 0;

            //主級の座標
            //0,0
            //0,1
            //1,1
            regular_octahedron_coord_xy = new float[8][];
            // One row per face, in octa_triangle_pointer order.
            for (int i = 0; i < 8; i++)
            {
                // Six floats allocated before the copy.
                regular_octahedron_coord_xy[i] = new float[6];
                // Every face shares the (0,0),(1,0),(1,1) triangle.
                FigureUtilCommon.ArrayNewCopyFloat6(ref regular_octahedron_coord_xy[i], tetra_float_pointer);
                // Six per face, 48 after eight faces.
                regular_octahedron_coord_xy_count += ConstFigureData.tetra_float_pointer.Length;
                

            }
            // Always true.
            return true;
        }

        #endregion


    #region *********   正六面体四角錘４合成体の関数宣言   *********************************

        
        /// <summary>
        /// Builds the 14 points of a cube with a square pyramid on each face: slots 0 to 7 are the
        /// cube corners, written as two squares at plus and minus half an edge by the yz square
        /// helper, and slots 8 to 13 are the apexes on the axes. With LengthIsGaisetsu false parm_r
        /// is the cube edge; otherwise it is the apex distance, returned as the circumscribed
        /// radius. The apex order 8 +x, 9 −z, 10 −x, 11 +z, 12 +y, 13 −y is what
        /// cube_pyramid_polygons_pointer relies on, one fan of four triangles per apex.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_cube_pyramid_peaks_xyz_generate([MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, float parm_r, ref float gaisetsu_r, ref float naisetsu_r, ref float[][] combined_cube_pyramid_peaks_xyz, ref int combined_cube_pyramid_peaks_xyz_count)
        {
            // a is the cube edge in both branches.
            float a;
            // false means parm_r is the edge; true means it is the apex radius.
            if (!LengthIsGaisetsu)
            {
                // Edge taken as given; for example a = 2.
                a = parm_r;
                // Half the edge, the distance from the centre to each cube face: 1 for a = 2.
                naisetsu_r = (float)(a / 2.0);
                // Apex radius is that face distance plus a pyramid height of a/√2: a = 2 gives 1 +
                // 1.414 ≈ 2.414.
                gaisetsu_r = (float)(naisetsu_r + a / 1.4142135381698608);
            }
            else
            {
                // Radius taken as given; for example r = 2.414.
                gaisetsu_r = parm_r;
                // Inverse of r = a(1 + √2)/2, with 2.4142 standing for 1 + √2: r = 2.414 gives a ≈
                // 2.
                a = (float)(gaisetsu_r * 2.0 / 2.4142136573791504);
                // The face distance is again half the edge.
                naisetsu_r = (float)(a / 2.0);
            }

            // Receives the square helper's float counts.
            int temp_count = 0;
            bool iret;
            float yz1 = (float)(0 - naisetsu_r);
            float yz2 = naisetsu_r;
            float b3 = naisetsu_r;
            float b4 = (float)(0 - naisetsu_r);
            // b5 places the first square on the positive side, half an edge from the centre.
            float b5 = naisetsu_r;
            // b6 mirrors it on the negative side.
            float b6 = (float)(0 - naisetsu_r);

            // Float total, starting at zero.
            combined_cube_pyramid_peaks_xyz_count = 0;

            // Fourteen slots: eight corners and six apexes.
            combined_cube_pyramid_peaks_xyz = new float[14][];

            // 立方体のコーナー
            iret = ConstFigureCommon.get_peaks_yz_square(a, b5, 0, ref combined_cube_pyramid_peaks_xyz, ref temp_count, true);
            // The call above starts at slot 0 with offset +naisetsu_r and flag true; its float
            // count is added here.
            combined_cube_pyramid_peaks_xyz_count += temp_count;

            // The second square starts at slot 4 with offset −naisetsu_r and flag false, so
            // corners 4 to 7 follow corners 0 to 3.
            iret = ConstFigureCommon.get_peaks_yz_square(a, b6, 4, ref combined_cube_pyramid_peaks_xyz, ref temp_count, false);
            // Adds the second square's count.
            combined_cube_pyramid_peaks_xyz_count += temp_count;

            // 外側立方体
            combined_cube_pyramid_peaks_xyz[8] = new float[3];
            // Apex 8 sits on +x at the full radius.
            combined_cube_pyramid_peaks_xyz[8][0] = gaisetsu_r;
            combined_cube_pyramid_peaks_xyz[8][1] = 0;
            combined_cube_pyramid_peaks_xyz[8][2] = 0;
            // Each apex adds three floats; the six apexes add 18 together.
            combined_cube_pyramid_peaks_xyz_count += 3;

            combined_cube_pyramid_peaks_xyz[9] = new float[3];
            combined_cube_pyramid_peaks_xyz[9][0] = 0;
            combined_cube_pyramid_peaks_xyz[9][1] = 0;
            // Apex 9 sits on −z.
            combined_cube_pyramid_peaks_xyz[9][2] = 0 - gaisetsu_r;
            combined_cube_pyramid_peaks_xyz_count += 3;

            combined_cube_pyramid_peaks_xyz[10] = new float[3];
            // Apex 10 sits on −x, opposite apex 8.
            combined_cube_pyramid_peaks_xyz[10][0] = 0 - gaisetsu_r;
            combined_cube_pyramid_peaks_xyz[10][1] = 0;
            combined_cube_pyramid_peaks_xyz[10][2] = 0;
            combined_cube_pyramid_peaks_xyz_count += 3;

            combined_cube_pyramid_peaks_xyz[11] = new float[3];
            combined_cube_pyramid_peaks_xyz[11][0] = 0;
            combined_cube_pyramid_peaks_xyz[11][1] = 0;
            // Apex 11 sits on +z, opposite apex 9.
            combined_cube_pyramid_peaks_xyz[11][2] = gaisetsu_r;
            combined_cube_pyramid_peaks_xyz_count += 3;

            combined_cube_pyramid_peaks_xyz[12] = new float[3];
            combined_cube_pyramid_peaks_xyz[12][0] = 0;
            // Apex 12 sits on +y.
            combined_cube_pyramid_peaks_xyz[12][1] = gaisetsu_r;
            combined_cube_pyramid_peaks_xyz[12][2] = 0;
            combined_cube_pyramid_peaks_xyz_count += 3;

            combined_cube_pyramid_peaks_xyz[13] = new float[3];
            combined_cube_pyramid_peaks_xyz[13][0] = 0;
            // Apex 13 sits on −y, opposite apex 12.
            combined_cube_pyramid_peaks_xyz[13][1] = 0 - gaisetsu_r;
            combined_cube_pyramid_peaks_xyz[13][2] = 0;
            combined_cube_pyramid_peaks_xyz_count += 3;

            // Always true.
            return true;
        }

        /// <summary>
        /// Expands cube_pyramid_line_pointer into 36 edges of two xyz points, mixing cube edges
        /// such as 0-1 with apex-to-corner edges such as 8-1. Index values reach 13, so the peaks
        /// array must be the 14-slot one from combined_cube_pyramid_peaks_xyz_generate. The count
        /// ends at 216.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_cube_pyramid_lines_xyz_generate(float[][] combined_cube_pyramid_peaks_xyz, ref float[][][] combined_cube_pyramid_lines_xyz, ref int combined_cube_pyramid_lines_xyz_count)
        {
            // Six floats are added per edge.
            combined_cube_pyramid_lines_xyz_count = 0;                      // 線数量
            // Thirty-six slots, the length of cube_pyramid_line_pointer.
            combined_cube_pyramid_lines_xyz = new float[36][][];            // 線
            // The fixed bound of 36 matches the table.
            for (int i = 0; i < 36; i++)
            {
                // Two endpoint slots, still null when handed to the helper through ref.
                combined_cube_pyramid_lines_xyz[i] = new float[2][];
                for (int j = 0; j < 2; j++)
                {
                    // Flat index from 0 to 13; entry 12, for example, joins apex 8 and corner 1.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref combined_cube_pyramid_lines_xyz[i][j], combined_cube_pyramid_peaks_xyz[ConstFigureData.cube_pyramid_line_pointer[i][j]]);
                }
                // 36 edges × 6 floats = 216.
                combined_cube_pyramid_lines_xyz_count += 6;
            }
            // Always true.
            return true;
        }

        /// <summary>
        /// Builds six pyramids of four triangles each, shaped [pyramid][triangle][vertex][xyz],
        /// from cube_pyramid_polygons_pointer. Each triangle starts at its apex (8 to 13) and then
        /// takes two adjacent cube corners. The count ends at 216 floats, 24 triangles × 9.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_cube_pyramid_triangles_xyz_generate(float[][] combined_cube_pyramid_peaks_xyz, ref float[][][][] combined_cube_pyramid_polygons_xyz, ref int combined_cube_pyramid_polygons_xyz_count)
        {
            // Reset before summing.
            combined_cube_pyramid_polygons_xyz_count = 0;

            // 正六面体四角錐４合成体の面配列

            combined_cube_pyramid_polygons_xyz = new float[6][][][];
            // One group per apex, 8 to 13 in order.
            for (int i = 0; i < 6; i++)
            {
                // Four triangles per pyramid, one over each side of the cube face beneath it.
                combined_cube_pyramid_polygons_xyz[i] = new float[4][][];
                for (int j = 0; j < 4; j++)
                {
                    // Three vertex slots per triangle.
                    combined_cube_pyramid_polygons_xyz[i][j] = new float[3][];
                    for (int k = 0; k < 3; k++)
                    {
                        // Group 0, triangle 0, for example, is apex 8 with corners 0 and 1.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref combined_cube_pyramid_polygons_xyz[i][j][k], combined_cube_pyramid_peaks_xyz[ConstFigureData.cube_pyramid_polygons_pointer[i][j][k]]);
                    }
                    // Nine floats per triangle.
                    combined_cube_pyramid_polygons_xyz_count += 9;
                }
            }
            // Always true.
            return true;
        }


        /// <summary>
        /// Gives the 24 pyramid triangles texture coordinates as a flat list of rows, each a copy
        /// of tetra_float_pointer's (0,0),(1,0),(1,1), one row per triangle of the 6×4 xyz faces.
        /// The count ends at 144.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_cube_pyramid_coord_xy_generate(ref float[][] combined_cube_pyramid_coord_xy, ref int combined_cube_pyramid_coord_xy_count)
        {
            // Reset before summing.
            combined_cube_pyramid_coord_xy_count = 0;

            //0,0
            //0,1
            //1,1

            combined_cube_pyramid_coord_xy = new float[24][];
            // 24 = 6 pyramids × 4 triangles.
            for (int i = 0; i < 24; i++)
            {
                // Six floats allocated before the copy.
                combined_cube_pyramid_coord_xy[i] = new float[6];
                // Each row receives the same texture triangle.
                bool blret = FigureUtilCommon.ArrayNewCopyFloat6(ref combined_cube_pyramid_coord_xy[i], tetra_float_pointer);
                // Six per row, 144 after the loop.
                combined_cube_pyramid_coord_xy_count += ConstFigureData.tetra_float_pointer.Length;
            }
            // Always true.
            return true;
        }

        #endregion

        #region *********   ４面体4４個合成正十二面体十面体の関数宣言   *********************************

        /// <summary>
        /// Builds eight points forming two opposed tetrahedra: an inner one in slots 0 to 3 with
        /// its apex up and circumscribed radius b, and a larger outer one in slots 4 to 7 with its
        /// apex down and radius a, whose base directions are the negatives of the inner base's.
        /// Unlike the other peaks generators, parm_r comes first and LengthIsGaisetsu third. The
        /// gaisetsu_r returned is a, the outer radius.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_tetrahedron_peaks_xyz_generate(float parm_r, ref float gaisetsu_r, ref float naisetsu_r, [MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, ref float[][] combined_tetrahedron_peaks_xyz, ref int combined_tetrahedron_peaks_xyz_count)
        {
            // Eight points, each with its own three-float array, so every coordinate below can be
            // written directly.
            combined_tetrahedron_peaks_xyz = new float[8][];
            // Each of the eight slots is allocated before any coordinate is set.
            for (int k = 0; k < 8; k++)
            {
                combined_tetrahedron_peaks_xyz[k] = new float[3];
            }

            // a is the outer radius, b the inner radius, c the inner inscribed radius, d the inner
            // base ring radius and e the inner edge.
            float a, b, c, d, e;

            // false means parm_r is the inner edge e; true means it is the outer radius a.
            if (LengthIsGaisetsu == false)
            {
                // e is the edge length. b is the inner tetrahedron's circumscribed radius
                // (e·√6/4), c is its inscribed radius (e·√6/12), and d = b·2√2/3 is the radius of
                // the ring its base stands on.
                e = parm_r;
                // For example e = 4 gives b ≈ 2.449.
                b = (float)(e / 4.0 * 2.4494898319244385);
                // c = e·√6/12 ≈ 0.816 for e = 4, also written back as naisetsu_r.
                naisetsu_r = c = (float)(e / 12.0 * 2.4494898319244385);
                // 0.9428 is 2√2/3, so d ≈ 2.309 for e = 4; a base point at ring radius d and
                // height −b/3 is then exactly b from the centre, since (8/9 + 1/9)·b² = b².
                d = (float)(b * 0.9428090453147888);

                // 外接円半径
                float bc = (float)((double)b + c);
                // a = c + (b + c) = b + 2c = 5e·√6/12: e = 4 gives about 4.082.
                a = (float)((double)c + bc);
                // The outer radius is what the caller receives as the circumscribed radius.
                gaisetsu_r = a;
            }
            else
            {
                // Outer radius taken as given; for example a = 4.082.
                a = parm_r;
                // Inverse of a = 5e·√6/12, that is e = 2√6·a/5: a = 4.082 gives e ≈ 4.
                e = (float)(a * 2.0 / 5.0 * 2.4494898319244385);
                // Same inner radius formula as the other branch.
                b = (float)(e / 4.0 * 2.4494898319244385);
                // Same ring radius formula as the other branch.
                d = (float)(b * 0.9428090453147888);

                // The outer radius is returned as given.
                gaisetsu_r = a;
            }

            // Slots 0 to 3 form the inner tetrahedron: an apex at +b, then three points at y =
            // −b/3.
            combined_tetrahedron_peaks_xyz[0][0] = 0f;
            // Inner apex straight up at distance b.
            combined_tetrahedron_peaks_xyz[0][1] = b;
            combined_tetrahedron_peaks_xyz[0][2] = 0f;

            // Base corner on the ring at x = −d·√3/2, z = d/2.
            combined_tetrahedron_peaks_xyz[1][0] = (float)(0.0 - d * 0.8660253882408142);
            // All three inner base corners share the height −b/3.
            combined_tetrahedron_peaks_xyz[1][1] = (float)(0.0 - b / 3.0);
            combined_tetrahedron_peaks_xyz[1][2] = (float)(d * 0.5);

            // Mirror of slot 1 across x = 0.
            combined_tetrahedron_peaks_xyz[2][0] = (float)(d * 0.8660253882408142);
            combined_tetrahedron_peaks_xyz[2][1] = (float)(0.0 - b / 3.0);
            combined_tetrahedron_peaks_xyz[2][2] = (float)(d * 0.5);

            // The third base corner lies on −z at distance d, completing three directions 120°
            // apart.
            combined_tetrahedron_peaks_xyz[3][0] = 0f;
            combined_tetrahedron_peaks_xyz[3][1] = (float)(0 - b / 3.0);
            combined_tetrahedron_peaks_xyz[3][2] = (float)(0.0 - d);

            // Slots 4 to 6 sit at height a/3 and are scaled by the outer radius a. Slot 7 is at −a
            // on the y axis, so the outer points depend only on a.
            combined_tetrahedron_peaks_xyz[4][0] = (float)(-(a * 0.9428090453147888 * 0.8660253882408142));
            // The outer base ring sits at +a/3, above the centre where the inner base lies below
            // it.
            combined_tetrahedron_peaks_xyz[4][1] = (float)(a / 3.0);
            // Direction (−√3/2, −1/2), the negative of slot 2's; ring radius a·2√2/3 at height a/3
            // keeps the point a from the centre, as with the inner base.
            combined_tetrahedron_peaks_xyz[4][2] = (float)(-(a * 0.9428090453147888 * 0.5));

            // Slot 5 lies in the plane x = 0.
            combined_tetrahedron_peaks_xyz[5][0] = 0f;
            combined_tetrahedron_peaks_xyz[5][1] = (float)(a / 3.0);
            // On +z, opposite the inner base corner 3 on −z.
            combined_tetrahedron_peaks_xyz[5][2] = (float)(a * 0.9428090453147888);

            // Direction (√3/2, −1/2), the negative of slot 1's.
            combined_tetrahedron_peaks_xyz[6][0] = (float)(a * 0.9428090453147888 * 0.8660253882408142);
            combined_tetrahedron_peaks_xyz[6][1] = (float)(a / 3.0);
            // Same negative z share as slot 4, so slots 4 and 6 mirror each other across x = 0.
            combined_tetrahedron_peaks_xyz[6][2] = (float)(-(a * 0.9428090453147888 * 0.5));

            combined_tetrahedron_peaks_xyz[7][0] = 0f;
            // The outer apex points down, opposite the inner apex.
            combined_tetrahedron_peaks_xyz[7][1] = (float)(0 - a);
            combined_tetrahedron_peaks_xyz[7][2] = 0f;

            // Eight points × 3 floats = 24, set outright rather than summed.
            combined_tetrahedron_peaks_xyz_count = combined_tetrahedron_peaks_xyz.Length * 3;
            return true;
        }


        /// <summary>
        /// Expands the first 18 entries of combined_tetra_linepointer into two-point xyz edges.
        /// Those 18 index only slots 0 to 7, which fits the eight-point array from
        /// combined_tetrahedron_peaks_xyz_generate; the loop bound, not the table's length, decides
        /// how many entries are taken. The count ends at 108.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_tetrahedron_lines_xyz_generate(float[][] combined_tetrahedron_peaks_xyz, ref float[][][] combined_tetrahedron_lines_xyz, ref int combined_tetrahedron_lines_xyz_count)
        {
            // Reset before summing.
            combined_tetrahedron_lines_xyz_count = 0;
            // Eighteen slots, fewer than the table holds.
            combined_tetrahedron_lines_xyz = new float[18][][];
            // Reads table entries 0 to 17 only.
            for (int j = 0; j < 18; j++)
            {
                // Two endpoint slots, still null when handed to the helper through ref.
                combined_tetrahedron_lines_xyz[j] = new float[2][];
                for (int k = 0; k < 2; k++)
                {
                    // Entry 3, for example, joins the inner apex 0 and the outer point 4.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref combined_tetrahedron_lines_xyz[j][k], combined_tetrahedron_peaks_xyz[ConstFigureData.combined_tetra_linepointer[j][k]]);
                }
                // Six floats per edge, 108 after eighteen.
                combined_tetrahedron_lines_xyz_count += 6;
            }
            // Always true.
            return true;
        }

        #endregion
    }
}
