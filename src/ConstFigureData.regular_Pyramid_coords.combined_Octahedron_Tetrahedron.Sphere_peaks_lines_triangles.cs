/*
 * Builds vertex, edge and triangle arrays for three shapes: a six-face pyramid layout filled from
 * static tables, a 14-point solid made of an octahedron plus eight points derived from its faces,
 * and a latitude/longitude sphere. Each generator allocates its output through a ref parameter,
 * fills it entry by entry through FigureUtilCommon helpers, and keeps a running count of floats
 * written: 6 per pyramid face, line or coord entry, 9 per triangle, 3 per point. The
 * octahedron-tetrahedron line and triangle methods look up points in a peaks array through index
 * tables held elsewhere in the class, so the peaks method must run first. The sphere line and
 * triangle methods likewise read the array built by the sphere peaks method and need the same ring
 * and segment counts. Every method here that does not delegate returns true.
 */
using System.Runtime.InteropServices;
namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// Fills six faces of three entries each from static tables picked by upper. Upper: faces
        /// 0–3 all take pyramid_coord_upper1 rows 0–2, face 4 takes pyramid_coord_upper2 rows 0–2,
        /// face 5 rows 3–5. Lower: face 0 takes pyramid_coord_lower1 rows 0–2, face 1 rows 3–5,
        /// faces 2–5 all take pyramid_coord_lower2 rows 0–2. Both branches fill all six slots and
        /// end with the count at 36.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regular_pyramid_coord_xy_generate(
            [MarshalAs(UnmanagedType.U1)]bool upper, ref float[][][] regular_pyramid_coord_xy,
            ref int regular_pyramid_coord_xy_count)
        {
            bool t1 = true;
            // The count is reset here, so it reflects only this call: 6 per face times 6 faces.
            regular_pyramid_coord_xy_count = 0;
            regular_pyramid_coord_xy = new float[6][][];
            // Comparing with t1, which is true, is the same as testing upper itself.
            if (upper == t1)
            {
                // Faces 0 through 3 all receive the same three rows of pyramid_coord_upper1.
                for (int m1 = 0; m1 < 4; m1++)
                {
                    regular_pyramid_coord_xy[m1] = new float[3][];
                    for (int k1 = 0; k1 < 3; k1++)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat2(
                            ref regular_pyramid_coord_xy[m1][k1],
                            (float[])ConstFigureData.pyramid_coord_upper1[k1]);
                    }
                    regular_pyramid_coord_xy_count += 6;
                }
                // Faces 4 and 5 take two consecutive three-row blocks of pyramid_coord_upper2, so
                // that table needs at least six rows.
                regular_pyramid_coord_xy[4] = new float[3][];
                for (int j1 = 0; j1 < 3; j1++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat2(
                        ref regular_pyramid_coord_xy[4][j1],
                        (float[])ConstFigureData.pyramid_coord_upper2[j1]);
                }
                regular_pyramid_coord_xy_count += 6;
                regular_pyramid_coord_xy[5] = new float[3][];
                for (int i1 = 0; i1 < 3; i1++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat2(
                        ref regular_pyramid_coord_xy[5][i1],
                        (float[])ConstFigureData.pyramid_coord_upper2[i1 + 3]);
                }
                regular_pyramid_coord_xy_count += 6;


            }
            else
            {
                // The lower branch swaps the pattern: the two distinct faces come first from
                // pyramid_coord_lower1 rows 0–2 and 3–5.
                regular_pyramid_coord_xy[0] = new float[3][];
                for (int h1 = 0; h1 < 3; h1++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat2(
                        ref regular_pyramid_coord_xy[0][h1],
                        (float[])ConstFigureData.pyramid_coord_lower1[h1]);
                }
                regular_pyramid_coord_xy_count += 6;

                regular_pyramid_coord_xy[1] = new float[3][];
                for (int g1 = 0; g1 < 3; g1++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat2(
                        ref regular_pyramid_coord_xy[1][g1],
                        (float[])ConstFigureData.pyramid_coord_lower1[g1 + 3]);
                }
                regular_pyramid_coord_xy_count += 6;


                // The bound is inclusive, so faces 2, 3, 4 and 5 each receive the same three rows
                // of pyramid_coord_lower2.
                for (int f1 = 2; f1 <= 5; f1++)
                {
                    regular_pyramid_coord_xy[f1] = new float[3][];
                    for (int e1 = 0; e1 < 3; e1++)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat2(
                            ref regular_pyramid_coord_xy[f1][e1],
                            (float[])ConstFigureData.pyramid_coord_lower2[e1]);
                    }
                    regular_pyramid_coord_xy_count += 6;
                }
            }
            // No step reports failure, so the result is always true.
            bool t2 = true;
            return t2;
        }
        /// <summary>組み合わせた正八面体と正四面体の座標（10本の直線の交点）
        /// </summary>
        /// <param name="combined_octahedron_tetrahedron_peaks_xyz">10本の線の交点</param>
        /// <param name="parm_r">概接半径か内接半径</param>
        /// <param name="gaisetsu_r">正八面体の概接半径</param>
        /// <param name="naisetsu_r">正八面体の中の、正四面体の内接半径</param>
        /// <param name="LengthIsGaisetsu">引数parm_rが概接半径ならtrue,
        /// 引数parm_rが内接半径ならfalse</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_octahedron_tetrahedron_peaks_xyz_generate(
            ref float[][] combined_octahedron_tetrahedron_peaks_xyz, float parm_r, ref float gaisetsu_r,
           ref float naisetsu_r, [MarshalAs(UnmanagedType.U1)]bool LengthIsGaisetsu,
            ref int combined_octahedron_tetrahedron_peaks_xyz_count)
        {
            bool bret;

            float gaisetsu_r_gen;
            float octa_gaisetsu_r;
            float l1z = default(float);
            float l4z = default(float);
            float l2z = default(float);
            float l3z = default(float);
            float l1y = default(float);
            float l4y = default(float);
            float l2y = default(float);
            float l3y = default(float);
            float l5z = default(float);
            float l5y = default(float);
            float l1x = default(float);
            float l4x = default(float);
            float l2x = default(float);
            float l3x = default(float);
            float l5x = default(float);
            float l0z = default(float);
            float l0y = default(float);
            float l0x = default(float);
            // Slots 0–5 hold the six octahedron corners and slots 6–13 one point per octahedron
            // face. The count is not reset here; it rises by 3 from the value the caller passes in
            // for each of the 14 points.
            combined_octahedron_tetrahedron_peaks_xyz = new float[14][];


            // Both branches first fix gaisetsu_r_gen and derive the other radii from it with the
            // same factors, so the two modes agree. Example: parm_r = 2 with false gives
            // gaisetsu_r ≈ 2.4495, octa_gaisetsu_r ≈ 1.4142, naisetsu_r ≈ 0.8165. Passing parm_r ≈
            // 2.4495 with true recovers gaisetsu_r_gen ≈ 2 and the same values.
            if (LengthIsGaisetsu == false)
            {
                //原点からの内接半径（８面体の中に内接する正八面体の内接半径）から
                //１４点の座標の値を作る
                gaisetsu_r_gen = parm_r;
                gaisetsu_r = (float)(gaisetsu_r_gen * 1.2247450351715088);
                // octa_gaisetsu_r is gaisetsu_r_gen halved and then scaled by about 1.4142; with
                // gaisetsu_r_gen = 2 it is about 1.4142.
                octa_gaisetsu_r = (float)(gaisetsu_r_gen * (1.0 / 2) * 1.4142135381698608);
                naisetsu_r = (float)(gaisetsu_r_gen / 6.0 * 2.4494898319244385);
            }
            else
            {
                //原点からの概接半径（中心点から各頂点までの距離）から
                //１４点の座標の値を作る
                gaisetsu_r = parm_r;
                gaisetsu_r_gen = (float)(gaisetsu_r / 1.2247450351715088);
                naisetsu_r = (float)(gaisetsu_r_gen / 6.0 * 2.4494898319244385);
                octa_gaisetsu_r = (float)(gaisetsu_r_gen * (1.0 / 2) * 1.4142135381698608);
            }
            // a1 sets the equatorial corners at (±a1, 0, ±a1). Their distance from the origin is
            // a1 times about 1.4142, which equals octa_gaisetsu_r, so all six corners sit at one
            // radius. Example: octa_gaisetsu_r ≈ 1.4142 gives a1 = 1.
            float a1 = (float)(octa_gaisetsu_r / 1.4142135381698608);

            //０直線の左右の側面にある正四面体(LeftRightTetrahedron)の外接半径と
            //内接半径を合わせて考えた時の頂点の座標(正四面体_外接半径_内接半径_頂点)
            //２＿−＊−＊
            combined_octahedron_tetrahedron_peaks_xyz[0] = new float[3];
            // Point 0 is the top pole on the positive y axis.
            combined_octahedron_tetrahedron_peaks_xyz[0][0] = 0;
            combined_octahedron_tetrahedron_peaks_xyz[0][1] = octa_gaisetsu_r;
            combined_octahedron_tetrahedron_peaks_xyz[0][2] = 0;
            combined_octahedron_tetrahedron_peaks_xyz_count+=3;
            //１\＿−＊−＊
            combined_octahedron_tetrahedron_peaks_xyz[1] = new float[3];
            // Corners 1 (−,+), 2 (+,+), 3 (+,−) and 4 (−,−) go once around the equator, so
            // consecutive indices, and 4 back to 1, are neighbours. The face triples below rely on
            // this adjacency.
            combined_octahedron_tetrahedron_peaks_xyz[1][0] = -a1;
            combined_octahedron_tetrahedron_peaks_xyz[1][1] = 0;
            combined_octahedron_tetrahedron_peaks_xyz[1][2] = a1;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //３/＿−＊−＊
            combined_octahedron_tetrahedron_peaks_xyz[2] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[2][0] = a1;
            combined_octahedron_tetrahedron_peaks_xyz[2][1] = 0;
            combined_octahedron_tetrahedron_peaks_xyz[2][2] = a1;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //４/＿−＊−＊
            combined_octahedron_tetrahedron_peaks_xyz[3] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[3][0] = a1;
            combined_octahedron_tetrahedron_peaks_xyz[3][1] = 0;
            combined_octahedron_tetrahedron_peaks_xyz[3][2] = -a1;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //５\＿−＊−＊
            combined_octahedron_tetrahedron_peaks_xyz[4] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[4][0] = -a1;
            combined_octahedron_tetrahedron_peaks_xyz[4][1] = 0;
            combined_octahedron_tetrahedron_peaks_xyz[4][2] = -a1;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //８＿−＊−＊
            combined_octahedron_tetrahedron_peaks_xyz[5] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[5][0] = 0;
            // Point 5 is the bottom pole, mirroring point 0.
            combined_octahedron_tetrahedron_peaks_xyz[5][1] = -octa_gaisetsu_r;
            combined_octahedron_tetrahedron_peaks_xyz[5][2] = 0;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;

            //同じ長さの6本の直線による直線の交点


            //０直線と●＿−＊−＊
            bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[0][0],
               combined_octahedron_tetrahedron_peaks_xyz[4][0],
                combined_octahedron_tetrahedron_peaks_xyz[1][0],
                combined_octahedron_tetrahedron_peaks_xyz[0][1],
                combined_octahedron_tetrahedron_peaks_xyz[4][1],
                combined_octahedron_tetrahedron_peaks_xyz[1][1],
                combined_octahedron_tetrahedron_peaks_xyz[0][2],
                combined_octahedron_tetrahedron_peaks_xyz[4][2],
                combined_octahedron_tetrahedron_peaks_xyz[1][2],
                gaisetsu_r, ref l1x, ref l1y, ref l1z);
            // The call receives the corners of face (0, 4, 1) as three x values, then three y
            // values, then three z values, plus gaisetsu_r. It writes its point into l1x, l1y and
            // l1z, which are stored here as point 6.
            combined_octahedron_tetrahedron_peaks_xyz[6] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[6][0] = l1x;
            combined_octahedron_tetrahedron_peaks_xyz[6][1] = l1y;
            combined_octahedron_tetrahedron_peaks_xyz[6][2] = l1z;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //０直線と●＿−＊−＊
            bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[0][0],
               combined_octahedron_tetrahedron_peaks_xyz[3][0],
               combined_octahedron_tetrahedron_peaks_xyz[4][0],
               combined_octahedron_tetrahedron_peaks_xyz[0][1],
               combined_octahedron_tetrahedron_peaks_xyz[3][1],
               combined_octahedron_tetrahedron_peaks_xyz[4][1],
               combined_octahedron_tetrahedron_peaks_xyz[0][2],
               combined_octahedron_tetrahedron_peaks_xyz[3][2],
               combined_octahedron_tetrahedron_peaks_xyz[4][2],
                gaisetsu_r, ref l4x, ref l4y, ref l4z);
            // Face (0, 3, 4), the next top face going around the pole, gives point 7.
            combined_octahedron_tetrahedron_peaks_xyz[7] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[7][0] = l4x;
            combined_octahedron_tetrahedron_peaks_xyz[7][1] = l4y;
            combined_octahedron_tetrahedron_peaks_xyz[7][2] = l4z;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //０直線と●＿−＊−＊
               bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[0][0],
                combined_octahedron_tetrahedron_peaks_xyz[2][0],
               combined_octahedron_tetrahedron_peaks_xyz[3][0],
               combined_octahedron_tetrahedron_peaks_xyz[0][1],
               combined_octahedron_tetrahedron_peaks_xyz[2][1],
               combined_octahedron_tetrahedron_peaks_xyz[3][1],
               combined_octahedron_tetrahedron_peaks_xyz[0][2],
               combined_octahedron_tetrahedron_peaks_xyz[2][2],
               combined_octahedron_tetrahedron_peaks_xyz[3][2],
               gaisetsu_r, ref l2x, ref l2y, ref l2z);
            // Face (0, 2, 3) gives point 8.
            combined_octahedron_tetrahedron_peaks_xyz[8] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[8][0] = l2x;
            combined_octahedron_tetrahedron_peaks_xyz[8][1] = l2y;
            combined_octahedron_tetrahedron_peaks_xyz[8][2] = l2z;
            combined_octahedron_tetrahedron_peaks_xyz_count+=3;
            //０直線と●＿−＊−＊  
            bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[0][0],
                combined_octahedron_tetrahedron_peaks_xyz[1][0],
               combined_octahedron_tetrahedron_peaks_xyz[2][0],
               combined_octahedron_tetrahedron_peaks_xyz[0][1],
               combined_octahedron_tetrahedron_peaks_xyz[1][1],
               combined_octahedron_tetrahedron_peaks_xyz[2][1],
               combined_octahedron_tetrahedron_peaks_xyz[0][2],
               combined_octahedron_tetrahedron_peaks_xyz[1][2],
               combined_octahedron_tetrahedron_peaks_xyz[2][2],
               gaisetsu_r, ref l3x, ref l3y, ref l3z);
            // Face (0, 1, 2) closes the ring of four top faces and gives point 9.
            combined_octahedron_tetrahedron_peaks_xyz[9] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[9][0] = l3x;
            combined_octahedron_tetrahedron_peaks_xyz[9][1] = l3y;
            combined_octahedron_tetrahedron_peaks_xyz[9][2] = l3z;
            combined_octahedron_tetrahedron_peaks_xyz_count+=3;
            //８直線と●＿−＊−＊
               bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[5][0],
                combined_octahedron_tetrahedron_peaks_xyz[1][0],
               combined_octahedron_tetrahedron_peaks_xyz[4][0],
               combined_octahedron_tetrahedron_peaks_xyz[5][1],
               combined_octahedron_tetrahedron_peaks_xyz[1][1],
               combined_octahedron_tetrahedron_peaks_xyz[4][1],
               combined_octahedron_tetrahedron_peaks_xyz[5][2],
               combined_octahedron_tetrahedron_peaks_xyz[1][2],
               combined_octahedron_tetrahedron_peaks_xyz[4][2],
               gaisetsu_r, ref l5x, ref l5y, ref l5z);
            // Bottom faces start here: face (5, 1, 4) gives point 10. Points 10–13 use the bottom
            // pole 5 with the same equatorial pairs as points 6–9.
            combined_octahedron_tetrahedron_peaks_xyz[10] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[10][0] = l5x;
            combined_octahedron_tetrahedron_peaks_xyz[10][1] = l5y;
            combined_octahedron_tetrahedron_peaks_xyz[10][2] = l5z;

            combined_octahedron_tetrahedron_peaks_xyz_count+=3;
            //８直線と●＿−＊−＊
            bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[5][0],
                combined_octahedron_tetrahedron_peaks_xyz[2][0],
               combined_octahedron_tetrahedron_peaks_xyz[1][0],
               combined_octahedron_tetrahedron_peaks_xyz[5][1],
               combined_octahedron_tetrahedron_peaks_xyz[2][1],
               combined_octahedron_tetrahedron_peaks_xyz[1][1],
               combined_octahedron_tetrahedron_peaks_xyz[5][2],
               combined_octahedron_tetrahedron_peaks_xyz[2][2],
               combined_octahedron_tetrahedron_peaks_xyz[1][2],
               gaisetsu_r, ref l0x, ref l0y, ref l0z);
            // Face (5, 2, 1) gives point 11.
            combined_octahedron_tetrahedron_peaks_xyz[11] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[11][0] = l0x;
            combined_octahedron_tetrahedron_peaks_xyz[11][1] = l0y;
            combined_octahedron_tetrahedron_peaks_xyz[11][2] = l0z;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //８直線と●＿−＊−＊
            bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[5][0],
               combined_octahedron_tetrahedron_peaks_xyz[3][0],
                combined_octahedron_tetrahedron_peaks_xyz[2][0],
               combined_octahedron_tetrahedron_peaks_xyz[5][1],
               combined_octahedron_tetrahedron_peaks_xyz[3][1],
               combined_octahedron_tetrahedron_peaks_xyz[2][1],
               combined_octahedron_tetrahedron_peaks_xyz[5][2],
               combined_octahedron_tetrahedron_peaks_xyz[3][2],
               combined_octahedron_tetrahedron_peaks_xyz[2][2],
               gaisetsu_r, ref l5x, ref l5y, ref l5z);
            // l5x, l5y and l5z are reused, as for point 10. Each call sets all three before they
            // are stored, so point 12, from face (5, 3, 2), does not mix with earlier values.
            combined_octahedron_tetrahedron_peaks_xyz[12] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[12][0] = l5x;
            combined_octahedron_tetrahedron_peaks_xyz[12][1] = l5y;
            combined_octahedron_tetrahedron_peaks_xyz[12][2] = l5z;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;
            //８直線と●＿−＊−＊
               bret = ConstFigureCommon.sentan_point_get(
                combined_octahedron_tetrahedron_peaks_xyz[5][0],
                combined_octahedron_tetrahedron_peaks_xyz[4][0],
               combined_octahedron_tetrahedron_peaks_xyz[3][0],
               combined_octahedron_tetrahedron_peaks_xyz[5][1],
               combined_octahedron_tetrahedron_peaks_xyz[4][1],
               combined_octahedron_tetrahedron_peaks_xyz[3][1],
               combined_octahedron_tetrahedron_peaks_xyz[5][2],
               combined_octahedron_tetrahedron_peaks_xyz[4][2],
               combined_octahedron_tetrahedron_peaks_xyz[3][2],
               gaisetsu_r, ref l5x, ref l5y, ref l5z);
            // Face (5, 4, 3) gives point 13, the last of the eight face points.
            combined_octahedron_tetrahedron_peaks_xyz[13] = new float[3];
            combined_octahedron_tetrahedron_peaks_xyz[13][0] = l5x;
            combined_octahedron_tetrahedron_peaks_xyz[13][1] = l5y;
            combined_octahedron_tetrahedron_peaks_xyz[13][2] = l5z;
            combined_octahedron_tetrahedron_peaks_xyz_count += 3;

            // Returns true whatever the face-point calls reported.
            bool t1 = true;
            return t1;
        }
        /// <summary>
        /// Builds 36 segments. Each end is the peaks entry named by
        /// octahedron_tetrahedron_line_pointer[n][0 or 1]. Every index in that table must exist in
        /// the array passed in, so the array from the peaks method is the expected input. The count
        /// is reset and ends at 216.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_octahedron_tetrahedron_lines_xyz_generate(
            float[][] combined_octahedron_tetrahedron_peaks_xyz,
            ref float[][][] combined_octahedron_tetrahedron_lines_xyz,
            ref int combined_octahedron_tetrahedron_lines_xyz_count)
        {
            combined_octahedron_tetrahedron_lines_xyz_count = 0;
            combined_octahedron_tetrahedron_lines_xyz = new float[36][][];
            for (int n1 = 0; n1 < 36; n1++)
            {
                combined_octahedron_tetrahedron_lines_xyz[n1] = new float[2][];
                for (int m1 = 0; m1 < 2; m1++)
                {
                    // Each endpoint gets its own entry in the line array, filled through
                    // ArrayNewCopyFloat3 from the indexed peak.
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref combined_octahedron_tetrahedron_lines_xyz[n1][m1],
                        (float[])combined_octahedron_tetrahedron_peaks_xyz[octahedron_tetrahedron_line_pointer[n1][m1]]);
                }
                combined_octahedron_tetrahedron_lines_xyz_count += 6;
            }
            bool t1 = true;
            return t1;
        }

        /// <summary>
        /// Builds 24 triangles whose three corners come from octa_tetra_xyz_pointer[n][0..2] as
        /// indices into the peaks array. The same index-range precondition as the line method
        /// applies, and the count ends at 216.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_octahedron_tetrahedron_triangles_xyz_generate(
            float[][] combined_octahedron_tetrahedron_peaks_xyz,
            ref float[][][] combined_octahedron_tetrahedron_polygons_xyz,
            ref int combined_octahedron_tetrahedron_polygons_xyz_count)
        {
            combined_octahedron_tetrahedron_polygons_xyz_count = 0;
            combined_octahedron_tetrahedron_polygons_xyz = new float[24][][];
            for (int n1 = 0; n1 < 24; n1++)
            {
                combined_octahedron_tetrahedron_polygons_xyz[n1] = new float[3][];
                for (int m1 = 0; m1 < 3; m1++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref combined_octahedron_tetrahedron_polygons_xyz[n1][m1],
                        (float[])combined_octahedron_tetrahedron_peaks_xyz[octa_tetra_xyz_pointer[n1][m1]]);
                }
                combined_octahedron_tetrahedron_polygons_xyz_count += 9;
            }
            bool t1 = true;
            return t1;
        }
        /// <summary>
        /// Fills 24 entries, each from the same tetra_float_pointer data through
        /// ArrayNewCopyFloat6. It does not depend on the peaks array, and the count ends at 144.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool combined_octahedron_tetrahedron_coord_xy_generate(
                ref float[][] combined_octahedron_tetrahedron_coord_xy,
                ref int combined_octahedron_tetrahedron_coord_xy_count)
        {
            combined_octahedron_tetrahedron_coord_xy_count = 0;
            combined_octahedron_tetrahedron_coord_xy = new float[24][];
            for (int l1 = 0; l1 < 24; l1++)
            {
                FigureUtilCommon.ArrayNewCopyFloat6(
                    ref combined_octahedron_tetrahedron_coord_xy[l1],
                   tetra_float_pointer);
                combined_octahedron_tetrahedron_coord_xy_count += 6;
            }
            bool t1 = true;
            return t1;
        }

 

        /// <summary>円球座標(2次元型の配列)生成（面から円球の中心まで距離が原点からの距離。）
        /// 水平方向と垂直方向の分割数
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphere_peaks_xyz_generate
            (float r, int ido_mawari_count, int keido_mawari_count,
            ref float[][][][] sphere_peaks_xyz,ref int sphere_peaks_xyz_count)
        {
            // The count and a three-slot outer array are set before the call. Both go by ref, so
            // the callee may replace or add to them, and this method returns whatever the callee
            // returns.
            sphere_peaks_xyz_count = 0;
            sphere_peaks_xyz = new float[3][][][];

            bool bret;

            // The line and triangle methods below read the result as [0][0][0] bottom pole,
            // [1][ring][k] ring vertices, and [2][0][0] top pole.
            int starting_point = 0;
            bret = ConstFigureCommon.get_peaks_sphere_at_starting_point(
                r, ido_mawari_count, keido_mawari_count, starting_point,
                ref sphere_peaks_xyz,ref sphere_peaks_xyz_count);

            return bret;
        }

        /// <summary>円球線分(2次元型の配列)生成（面から円球の中心まで距離が原点からの距離。）
        /// 水平方向と垂直方向の分割数
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphere_lines_xyz_generate(
            float[][][][] sphere_peaks_xyz, int ido_count, int keido_count,
            ref float[][][][][] sphere_lines_xyz,ref int sphere_lines_xyz_count)
        {

      
            int i1;
    

            sphere_lines_xyz_count = 0;
            // There are four groups: bottom spokes, segments between neighbouring rings, top
            // spokes, and segments around each ring. That gives keido_count × (2 × ido_count − 1)
            // lines. Example: ido_count 4 and keido_count 8 give 8 + 16 + 8 + 24 = 56 lines and a
            // count of 336. An ido_count below 2 makes an array size negative, which throws
            // OverflowException.
            sphere_lines_xyz = new float[4][][][][];//fixed配列長さを設定

            //下のcap
            i1 = 0;
            // Group 0 has one spoke per longitude index, from the bottom pole to vertex j of ring
            // 0.
            sphere_lines_xyz[i1] = new float[1][][][];
            sphere_lines_xyz[i1][0] = new float[keido_count][][];
            for (int j1 = 0; j1 < keido_count; j1++)
            {
                sphere_lines_xyz[i1][0][j1] = new float[2][];
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][0][j1][0], sphere_peaks_xyz[0][0][0]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][0][j1][1], sphere_peaks_xyz[1][0][j1]);
                sphere_lines_xyz_count += 6;

            }

            //胴
            i1 = 1;
            // Group 1 has ido_count − 2 bands. Each joins ring m1 to ring m1 + 1 at the same
            // longitude index, so the highest ring read is ido_count − 2. With ido_count 2 this
            // group is empty.
            sphere_lines_xyz[i1] = new float[ido_count - 2][][][];
            for (int m1 = 0; m1 <= (ido_count - 3); m1++)
            {
                sphere_lines_xyz[i1][m1] = new float[keido_count][][];
                for (int l1 = 0; l1 < keido_count; l1++)
                {
                    sphere_lines_xyz[i1][m1][l1] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][m1][l1][0], sphere_peaks_xyz[1][m1][l1]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][m1][l1][1], sphere_peaks_xyz[1][m1 + 1][l1]);
                    sphere_lines_xyz_count += 6;
                }
            }

            //上のcap
            i1 = 2;
            // Group 2 mirrors group 0 at the top, using only the last ring.
            sphere_lines_xyz[i1] = new float[1][][][];
            sphere_lines_xyz[i1][0] = new float[keido_count][][];
            for (int n1 = 0; n1 < keido_count; n1++)
            {
                sphere_lines_xyz[i1][0][n1] = new float[2][];
                // Cap spokes go from the last ring, index ido_count - 2, to the pole [2][0][0].
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][0][n1][0], sphere_peaks_xyz[1][ido_count - 2][n1]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][0][n1][1], sphere_peaks_xyz[2][0][0]);
                sphere_lines_xyz_count += 6;
            }

            //このままだと経線に平行な線が多くなるため、1つ左回転する
            i1 = 3;
            // Group 3 has one entry for each of the ido_count − 1 rings. Each entry holds
            // keido_count segments joining neighbouring vertices on that ring.
            sphere_lines_xyz[i1] = new float[ido_count - 1][][][];
            for (int o1 = 0; o1 <= (ido_count - 2); o1++)
            {
                sphere_lines_xyz[i1][o1] = new float[keido_count][][];
                for (int p1 = 0; p1 < keido_count; p1++)
                {
                    sphere_lines_xyz[i1][o1][p1] = new float[2][];

                    // The last vertex joins back to vertex 0 so each ring closes. Example:
                    // keido_count 8 gives segments 0–1 through 6–7 and then 7–0.
                    if (p1 == keido_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][o1][p1][0], sphere_peaks_xyz[1][o1][p1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][o1][p1][1], sphere_peaks_xyz[1][o1][0]);

                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][o1][p1][0], sphere_peaks_xyz[1][o1][p1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_lines_xyz[i1][o1][p1][1], sphere_peaks_xyz[1][o1][p1 + 1]);
                    }
                    sphere_lines_xyz_count += 6;
                }
            }
            bool t1 = true;
            return t1;
      
        }
        /// <summary>円球三角形(2次元型の配列)生成（面から円球の中心まで距離が原点からの距離。）
        /// 水平方向と垂直方向の分割数
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphere_triangles_xyz_generate
            (float[][][][] sphere_peaks_xyz, int ido_mawari_count, int keido_mawari_count,
            ref float[][][][][][] sphere_polygons_xyz,ref int sphere_polygons_xyz_count)
        {


            int i1;
            float[] p1xyz;
            float[] p2xyz = null;
            float[] p3xyz;
            p3xyz = null;
            p2xyz = null;
            p1xyz = null;

            float[] p4xyz = null;

            sphere_polygons_xyz_count = 0;

            // There are three groups: fans at each pole and two triangles per quad in the bands
            // between rings. That gives 2 × keido_count × (ido_count − 1) triangles. Example:
            // ido_count 4 and keido_count 8 give 8 + 32 + 8 = 48 triangles and a count of 432.
            sphere_polygons_xyz = new float[3][][][][][];//fixed配列長さを設定

            //下のcap
            i1 = 0;
            // Each bottom-cap slot holds one triangle: pole, ring 0 vertex o1, then the next
            // vertex.
            sphere_polygons_xyz[i1] = new float[1][][][][];
            sphere_polygons_xyz[i1][0] = new float[keido_mawari_count][][][];
            for (int o1 = 0; o1 < keido_mawari_count; o1++)
            {
                sphere_polygons_xyz[i1][0][o1] = new float[1][][];
                sphere_polygons_xyz[i1][0][o1][0] = new float[3][];
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][o1][0][0], sphere_peaks_xyz[0][0][0]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][o1][0][1], sphere_peaks_xyz[1][0][o1]);
                // The last index wraps to vertex 0 so the fan closes around the pole.
                if (o1 == keido_mawari_count - 1)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][o1][0][2], sphere_peaks_xyz[1][0][0]);
                }
                else
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][o1][0][2], sphere_peaks_xyz[1][0][o1 + 1]);
                }
                sphere_polygons_xyz_count += 9;
            }

            //胴
            i1 = 1;
            // Each band slot describes the quad between ring n1 and ring n1 + 1 at longitude m1.
            // p2 and p1 are this and the next vertex on the lower ring; p3 and p4 are the same
            // positions on the upper ring.
            sphere_polygons_xyz[i1] = new float[ido_mawari_count - 2][][][][];
            for (int n1 = 0; n1 <= (ido_mawari_count - 3); n1++)
            {
                sphere_polygons_xyz[i1][n1] = new float[keido_mawari_count][][][];
                for (int m1 = 0; m1 < keido_mawari_count; m1++)
                {
                    // p1xyz–p4xyz are scratch buffers reused on every pass. All four are set
                    // before they are read, so no value carries over from the previous quad.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref p2xyz, sphere_peaks_xyz[1][n1][m1]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref p3xyz, sphere_peaks_xyz[1][n1 + 1][m1]);

                    // As in the caps, the next-vertex index wraps from keido_count − 1 back to 0
                    // so the band closes.
                    if (m1 == keido_mawari_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref p1xyz, sphere_peaks_xyz[1][n1][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref p4xyz, sphere_peaks_xyz[1][n1 + 1][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref p1xyz, sphere_peaks_xyz[1][n1][m1 + 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref p4xyz, sphere_peaks_xyz[1][n1 + 1][m1 + 1]);
                    }

                    // Band slots hold two triangles, while cap slots hold one. The quad is split
                    // along the p2–p4 diagonal into (p2, p3, p4) and (p4, p1, p2).
                    sphere_polygons_xyz[i1][n1][m1] = new float[2][][];
                    sphere_polygons_xyz[i1][n1][m1][0] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][n1][m1][0][0], p2xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][n1][m1][0][1], p3xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][n1][m1][0][2], p4xyz);
                    sphere_polygons_xyz_count += 9;

                    sphere_polygons_xyz[i1][n1][m1][1] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][n1][m1][1][0], p4xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][n1][m1][1][1], p1xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][n1][m1][1][2], p2xyz);
                    sphere_polygons_xyz_count += 9;
                }
            }

            //上のcap
            i1 = 2;
            sphere_polygons_xyz[i1] = new float[1][][][][];
            sphere_polygons_xyz[i1][0] = new float[keido_mawari_count][][][];
            // The top pole is loaded into p2xyz once, since every top-cap triangle shares it.
            FigureUtilCommon.ArrayNewCopyFloat3(ref p2xyz, sphere_peaks_xyz[2][0][0]);
            for (int l1 = 0; l1 < keido_mawari_count; l1++)
            {
                // p3xyz takes the ring vertex directly rather than through the helper. It is only
                // read, when it fills the output below.
                p3xyz = sphere_peaks_xyz[1][ido_mawari_count - 2][l1];
                if (l1 == keido_mawari_count - 1)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref p1xyz, sphere_peaks_xyz[1][ido_mawari_count - 2][0]);
                }
                else
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref p1xyz, sphere_peaks_xyz[1][ido_mawari_count - 2][l1 + 1]);
                }
                sphere_polygons_xyz[i1][0][l1] = new float[1][][];
                sphere_polygons_xyz[i1][0][l1][0] = new float[3][];
                // Corners are stored as pole, next vertex, current vertex, the reverse of the
                // bottom cap's pole, current, next order.
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][l1][0][0], p2xyz);
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][l1][0][1], p1xyz);
                FigureUtilCommon.ArrayNewCopyFloat3(ref sphere_polygons_xyz[i1][0][l1][0][2], p3xyz);
                sphere_polygons_xyz_count += 9;
            }
            // Always returns true.
            bool t1 = true;
            return t1;
        }

    }
}
