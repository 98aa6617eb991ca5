/*
 * Builds the triangle mesh for a row of spheres from their precomputed vertex grids, writing each
 * triangle's three xyz vertices into a nested jagged array and keeping a running count of the
 * floats written. The first index picks the group: slot 0 holds the sphere at peaks[0][0], slot 1
 * holds the spheres at peaks[1..ido_count-1][0..keido_count-1] filled by
 * sphere_triangles_xyz_generate, and slot 2 holds the sphere at peaks[ido_count][0]. Slots 0 and 2
 * are built here in three parts: a fan around one pole, bands of two triangles between
 * neighbouring rings, and a fan closing on the other pole. Every vertex passes through
 * FigureUtilCommon.ArrayNewCopyFloat3, and the count grows by 9 for each triangle.
 */
using System;

namespace GraphicFigureTest
{
    /// <summary>
    /// 定形図形データを扱う
    /// </summary>
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// 球体をポリゴンで表現した3次元配列を生成する
        /// </summary>
        public static Boolean sphered_spheres_triangles_xyz_generate(
            float[][][][][][] sphered_spheres_peaks_xyz,
            int ido_count,
            int keido_count,
            int circle_ido,
            int circle_keido,
            ref float[][][][][][][][][] sphered_spheres_polygons_xyz,
            ref int sphered_spheres_polygons_xyz_count)
        {
            // The count is in floats, not triangles: each triangle adds 3 vertices × 3 coordinates
            // = 9. For example, circle_ido = 4 and circle_keido = 8 give 8 + 2×8×2 + 8 = 48
            // triangles, or 432 floats, for each sphere built in this method.
            sphered_spheres_polygons_xyz_count = 0;

            // Groups 0 and 2 get single [0][0] slots below, so they sit at the same depth as group
            // 1's [row][column] grid of spheres.
            sphered_spheres_polygons_xyz = new float[3][][][][][][][][];
            // 1番目
            int n0 = 0;

            sphered_spheres_polygons_xyz[n0] = new float[1][][][][][][][];
            sphered_spheres_polygons_xyz[n0][0] = new float[1][][][][][][];
            float[] v01 = null;
            float[] v12 = null;
            float[] v20 = null;
            float[] v10 = null;
            float[] v1c = null;
            float[] v23 = null;
            float[] v31 = null;
            float[] vt1 = null;
            float[] vcs = null;
            Boolean ret;
            sphered_spheres_polygons_xyz_count = 0;
            // Each sphere built here has three parts: [0] the opening pole fan, [1] the ring bands
            // and [2] the closing pole fan.
            sphered_spheres_polygons_xyz[n0][0][0] = new float[3][][][][][];
            var n1 = 0;
            sphered_spheres_polygons_xyz[n0][0][0][n1] = new float[1][][][][];
            // The fan has one triangle per longitude step, so circle_keido = 8 gives 8 triangles.
            sphered_spheres_polygons_xyz[n0][0][0][n1][0] = new float[circle_keido][][][];
            for (var n2 = 0; n2 < circle_keido; ++ n2)
            {
                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2] = new float[1][][];
                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0] = new float[3][];
                // Fan triangle n2 joins the pole peaks[0][0][0][0][0] to ring-0 vertex n2 and then
                // to ring-0 vertex n2+1.
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][0], sphered_spheres_peaks_xyz[0][0][0][0][0]);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][1], sphered_spheres_peaks_xyz[0][0][1][0][n2]);
                // The last step wraps back to column 0, so the fan closes the ring and never reads
                // past circle_keido - 1. With circle_keido = 8, step 7 joins vertices 7 and 0.
                if (n2 == circle_keido - 1)
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][2], sphered_spheres_peaks_xyz[0][0][1][0][0]);
                }
                else
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][2], sphered_spheres_peaks_xyz[0][0][1][0][n2 + 1]);
                }
                sphered_spheres_polygons_xyz_count += 9;
            }

            // 2番目
            n1 = 1;
            // circle_ido - 2 bands join ring rows 0 through circle_ido - 2, so circle_ido must be
            // at least 2. With circle_ido = 2 there are no bands, and both fans attach to ring row
            // 0.
            sphered_spheres_polygons_xyz[n0][0][0][n1] = new float[circle_ido - 2][][][][];
            // 赤道(中央)近辺の球面
            for (int n2 = 0; n2 <= circle_ido - 3; ++n2)
            {
                // Each band holds circle_keido quads, and each quad is split into two triangles.
                sphered_spheres_polygons_xyz[n0][0][0][n1][n2] = new float[circle_keido][][][];
                for (var n3 = 0; n3 < circle_keido; ++ n3)
                {
                    // Quad corners are v01 = (row n2, col n3), v23 = (row n2+1, col n3), v12 =
                    // (row n2, col n3+1) and v31 = (row n2+1, col n3+1). On the last column, col
                    // n3+1 wraps to 0 as in the fan.
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v01, sphered_spheres_peaks_xyz[0][0][1][n2][n3]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[0][0][1][n2 + 1][n3]);
                    if (n3 == circle_keido - 1)
                    {
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[0][0][1][n2][0]);
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v31, sphered_spheres_peaks_xyz[0][0][1][n2 + 1][0]);
                    }
                    else
                    {
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[0][0][1][n2][n3 + 1]);
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v31, sphered_spheres_peaks_xyz[0][0][1][n2 + 1][n3 + 1]);
                    }

                    // The triangle pair shares the diagonal from v01 to v31, so together the two
                    // triangles cover the quad exactly.
                    sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3] = new float[2][][];
                    // 下の三角形
                    sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0] = new float[3][];
                    // The lower triangle runs (n2,n3) → (n2+1,n3) → (n2+1,n3+1). Read with the
                    // pole standing in for a row before 0, this is the same order the opening fan
                    // uses.
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0][0], v01);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0][1], v23);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0][2], v31);
                    sphered_spheres_polygons_xyz_count += 9;
                    // 上の三角形
                    sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1] = new float[3][];
                    // The upper triangle runs (n2+1,n3+1) → (n2,n3+1) → (n2,n3), which turns the
                    // same way as the lower one. Keep both orders together when editing so the
                    // band stays uniform.
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1][0], v31);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1][1], v12);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1][2], v01);
                    sphered_spheres_polygons_xyz_count += 9;
                }
            }

            // 3番目
            n1 = 2;
            // The closing fan meets the opposite pole peaks[0][0][2][0][0].
            sphered_spheres_polygons_xyz[n0][0][0][n1] = new float[1][][][][];
            sphered_spheres_polygons_xyz[n0][0][0][n1][0] = new float[circle_keido][][][];
            // This pole point stays fixed for every fan triangle, so it is fetched once before the
            // loop.
            ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v10, sphered_spheres_peaks_xyz[0][0][2][0][0]);
            for (var n2 = 0; n2 < circle_keido; ++ n2)
            {
                // Reads the last ring row (circle_ido - 2) to match the last band of the quad
                // rings, so the closing fan meets it exactly.
                v01 = sphered_spheres_peaks_xyz[0][0][1][circle_ido - 2][n2];
                // Columns wrap exactly as in the opening fan.
                if (n2 == circle_keido - 1)
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[0][0][1][circle_ido - 2][0]);
                }
                else
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[0][0][1][circle_ido - 2][n2 + 1]);
                }

                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2] = new float[1][][];
                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0] = new float[3][];
                // The order is pole, next column, current column. This matches the band's upper
                // triangle with the pole standing in for row circle_ido - 1, so the caps and bands
                // share one turning sense.
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][0], v10);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][1], v12);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][2], v01);
                sphered_spheres_polygons_xyz_count += 9;
            }

            // 2番目（赤道側）
            n0 = 1;
            // ido_count - 1 rows of keido_count spheres. ido_count must be at least 1, and peaks
            // needs ido_count + 1 outer entries because the last sphere reads peaks[ido_count].
            sphered_spheres_polygons_xyz[n0] = new float[ido_count - 1][][][][][][][];
            // With ido_count = 1 this loop does not run, and only the first and last spheres are
            // meshed.
            for (n1 = 0; n1 <= ido_count - 2; ++ n1)
            {
                sphered_spheres_polygons_xyz[n0][n1] = new float[keido_count][][][][][][];
                for (var n2 = 0; n2 < keido_count; ++ n2)
                {
                    var add_count = 0;
                    // peaks is offset by one here (peaks[n1 + 1][n2]) because peaks[0] is the
                    // first sphere. The callee fills this cell and hands back its count through
                    // add_count, which is zeroed before each call.
                    ret = sphere_triangles_xyz_generate(sphered_spheres_peaks_xyz[n1 + 1][n2], circle_ido, circle_keido, ref sphered_spheres_polygons_xyz[n0][n1][n2], ref add_count);
                    // The callee's count is added so the total covers all three groups.
                    sphered_spheres_polygons_xyz_count += add_count;
                }
            }

            // 3番目（北極側）開始
            n0 = 2;
            // The last sphere repeats group 0's three-part layout, but reads peaks[ido_count][0]
            // instead of peaks[0][0].
            sphered_spheres_polygons_xyz[n0] = new float[1][][][][][][][];
            sphered_spheres_polygons_xyz[n0][0] = new float[1][][][][][][];
            sphered_spheres_polygons_xyz[n0][0][0] = new float[3][][][][][];
            n1 = 0;
            sphered_spheres_polygons_xyz[n0][0][0][n1] = new float[1][][][][];
            sphered_spheres_polygons_xyz[n0][0][0][n1][0] = new float[circle_keido][][][];
            // v1c is the opening pole. Each fan triangle below is v1c, then v12 (ring-0 column
            // n2), then v23 (column n2+1, wrapping to 0), the same order as group 0.
            v1c = sphered_spheres_peaks_xyz[ido_count][0][0][0][0];
            for (var n2 = 0; n2 < circle_keido; ++ n2)
            {
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[ido_count][0][1][0][n2]);
                if (n2 == circle_keido - 1)
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[ido_count][0][1][0][0]);
                }
                else
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[ido_count][0][1][0][n2 + 1]);
                }

                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2] = new float[1][][];
                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0] = new float[3][];
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][0], v1c);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][1], v12);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][2], v23);
                sphered_spheres_polygons_xyz_count += 9;
            }

            // 2番目
            n1 = 1;
            // The band count again depends on circle_ido and needs the same minimum of 2.
            sphered_spheres_polygons_xyz[n0][0][0][n1] = new float[circle_ido - 2][][][][];
            // 赤道(中央)近辺の球面
            for (var n2 = 0; n2 <= circle_ido - 3; ++ n2)
            {
                sphered_spheres_polygons_xyz[n0][0][0][n1][n2] = new float[circle_keido][][][];
                for (var n3 = 0; n3 < circle_keido; ++ n3)
                {
                    // These are the same quad corners as group 0 under other names: v20 = (n2,n3),
                    // v12 = (n2+1,n3), vt1 = (n2,n3+1) and v23 = (n2+1,n3+1).
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v20, sphered_spheres_peaks_xyz[ido_count][0][1][n2][n3]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[ido_count][0][1][n2 + 1][n3]);
                    if (n3 == circle_keido - 1)
                    {
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref vt1, sphered_spheres_peaks_xyz[ido_count][0][1][n2][0]);
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[ido_count][0][1][n2 + 1][0]);
                    }
                    else
                    {
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref vt1, sphered_spheres_peaks_xyz[ido_count][0][1][n2][n3 + 1]);
                        ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[ido_count][0][1][n2 + 1][n3 + 1]);
                    }

                    sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3] = new float[2][][];
                    // 下の三角形
                    sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0] = new float[3][];
                    // The lower and upper triangles use group 0's vertex orders, so both end
                    // spheres turn the same way.
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0][0], v20);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0][1], v12);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][0][2], v23);
                    sphered_spheres_polygons_xyz_count += 9;
                    // 上の三角形
                    sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1][0], v23);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1][1], vt1);
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][n2][n3][1][2], v20);
                    sphered_spheres_polygons_xyz_count += 9;
                }
            }

            // The closing fan joins the far pole to ring row circle_ido - 2, the last row the
            // bands reach.
            n1 = 2;
            sphered_spheres_polygons_xyz[n0][0][0][n1] = new float[1][][][][];
            sphered_spheres_polygons_xyz[n0][0][0][n1][0] = new float[circle_keido][][][];
            // vcs is the closing pole and is fixed for every triangle in this fan.
            vcs = sphered_spheres_peaks_xyz[ido_count][0][2][0][0];
            for (var n2 = 0; n2 < circle_keido; ++ n2)
            {
                // v12 is the current column and v23 is the next column, wrapping to 0 on the last
                // step.
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v12, sphered_spheres_peaks_xyz[ido_count][0][1][circle_ido - 2][n2]);
                if (n2 == circle_keido - 1)
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[ido_count][0][1][circle_ido - 2][0]);
                }
                else
                {
                    ret = FigureUtilCommon.ArrayNewCopyFloat3(ref v23, sphered_spheres_peaks_xyz[ido_count][0][1][circle_ido - 2][n2 + 1]);
                }

                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2] = new float[1][][];
                sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0] = new float[3][];
                // The order is pole, next, current, matching group 0's closing fan.
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][0], vcs);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][1], v23);
                ret = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_spheres_polygons_xyz[n0][0][0][n1][0][n2][0][2], v12);
                sphered_spheres_polygons_xyz_count += 9;
            }

            // The method returns true once all three groups are filled. A size below the minimums
            // or a peaks array that is too short ends in an exception instead.
            return true;
        }
    }
}
