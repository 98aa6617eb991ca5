/*
 * Builds mesh data for a tube wound around a descending helix, as nested float arrays plus a
 * running float count. spiraltube_peaks_xyz_generate samples the helix spine turn by turn and
 * passes each spine point to a shared helper that fills a ring of tube points. The other three
 * methods read that ring array, so it must be built first, and they must get the same circle, tube
 * and step counts. From the rings they build line segments along and around the tube, two triangle
 * layers of opposite winding, and 2D map coordinates laid out cell for cell like the triangles.
 * Each method replaces its ref output with new arrays and restarts its count at zero.
 */
using System;
using System.Runtime.InteropServices;


namespace GraphicFigureTest
{
    //======== ＜定数データ 生成class＞ ========
    internal sealed partial class ConstFigureData
    {
        //=== spiraltube の peaks_xyz を生成 ===
        // --- 戻り値 : true/false : 作成成否(true=成功/false=エラー)
        [return:MarshalAs(UnmanagedType.U1)]
        public static bool spiraltube_peaks_xyz_generate(
            float r_spiraltube_circle,
            float spiraltube_height,
            float r_spiraltube_tube,
            int i_spiraltube_circle,
            int i_spiraltube_step_count,
            int i_spiraltube_tube,
            ref float[][][][] spiraltube_peaks_xyz,
            ref int spiraltube_peaks_xyz_count)
        {
            // The helix has step_count turns with circle points per turn, and its spine points are
            // computed from the top down. For each spine point,
            // ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation is given that point,
            // the tube radius and the tube count, and is passed spiraltube_peaks_xyz[i][j] by ref;
            // its k1 output is summed into spiraltube_peaks_xyz_count. The later methods read
            // spiraltube_peaks_xyz[i][j][k] as three floats for every k below the tube count, so
            // they depend on the helper producing that shape.
            float[][][] coord_xyz = null;

            int i, j, k;
            float theta, y;
            bool is_flag;

            // dt is the angle per spine point, so one turn of circle points covers 2π; yStep is
            // the drop per full turn and yStep_dt the drop per point. With height 10, 5 steps and
            // 20 points per turn, dt is π/10, yStep is 2 and yStep_dt is 0.1, so the 100 points
            // fall from y 10 to about 0.1 and never reach 0. Zero counts give infinite or NaN
            // steps here rather than an exception.
            float dt = (float)((double)(float)(2 * Math.PI) / i_spiraltube_circle);
            float yStep = (float)(spiraltube_height / i_spiraltube_step_count);
            float yStep_dt = (float)(yStep / i_spiraltube_circle);

            // Starting at full height with theta 0 puts the first spine point at (0, height, r),
            // since x is r·sin θ and z is r·cos θ.
            y = spiraltube_height;
            theta = 0;
            k = 0;
            // coord_xyz holds only the spine centres, indexed [turn][point in turn][x,y,z]; it is
            // local and is dropped once the rings are built.
            coord_xyz = new float[i_spiraltube_step_count][][];
            for (i = 0; i < i_spiraltube_step_count; i++)
            {
                coord_xyz[i] = new float[i_spiraltube_circle][];
                for (j = 0; j < i_spiraltube_circle; j++)
                {
                    coord_xyz[i][j] = new float[3];
                    coord_xyz[i][j][0] = (float)(r_spiraltube_circle * (float)Math.Sin(theta));
                    coord_xyz[i][j][1] = y;
                    coord_xyz[i][j][2] = (float)(r_spiraltube_circle * (float)Math.Cos(theta));

                    k += 3;     // 3軸
                    // y and theta advance per point, not per turn, so consecutive turns join
                    // without a jump: the first point of turn i+1 is one yStep_dt below the last
                    // point of turn i.
                    y -= yStep_dt;
                    theta += dt;
                    // Subtracting 2π whenever theta reaches it keeps the angle from growing
                    // without bound over many turns; sin and cos are periodic, so apart from
                    // rounding the points are the same either way.
                    if (theta >= (float)(2 * Math.PI))
                    {
                        theta -= (float)(2 * Math.PI);
                    }
                }
            }

            float dt2 = (float)((double)(float)(2 * Math.PI) / i_spiraltube_tube);

            // The count starts at zero and sums whatever k1 each helper call reports, so it is not
            // computed from the counts here.
            spiraltube_peaks_xyz_count = 0;
            spiraltube_peaks_xyz = new float[i_spiraltube_step_count][][][];
            for (i = 0; i < i_spiraltube_step_count; i++)
            {
                spiraltube_peaks_xyz[i] = new float[i_spiraltube_circle][][];
                for (j = 0; j < i_spiraltube_circle; j++)
                {
                    float tmpX = coord_xyz[i][j][0];
                    float tmpY = coord_xyz[i][j][1];
                    float tmpZ = coord_xyz[i][j][2];
                    // k1 is reset for each spine point because the helper receives it by ref and
                    // the total is kept outside.
                    int k1 = 0;

                    is_flag = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(
                            tmpX,
                            tmpY,
                            tmpZ,
                            r_spiraltube_tube,
                            i_spiraltube_tube,
                            ref spiraltube_peaks_xyz[i][j],
                            ref k1);

                    spiraltube_peaks_xyz_count += k1;
                }
            }

            return true;
        }

        //=== spiraltube の lines_xyz を生成 ===
        // --- 戻り値 : true/false : 作成成否(true=成功/false=エラー)
        [return:MarshalAs(UnmanagedType.U1)]
        public static bool spiraltube_lines_xyz_generate(
            float[][][][] spiraltube_peaks_xyz,
            int i_spiraltube_circle,
            int i_spiraltube_tube,
            int i_spiraltube_step_count,
            ref float[][][][][][] spiraltube_lines_xyz,
            ref int spiraltube_lines_xyz_count)
        {
            // Layer 0 joins the same tube point k of consecutive spine points, tracing one strand
            // along the whole helix for each k. Layer 1 joins neighbouring tube points within each
            // ring and closes the ring. Output is indexed [layer][tube][turn][point][end][xyz],
            // with tube before turn, unlike the peaks array. Each segment adds 6 floats. With 5
            // turns, 20 points and 8 tube points, layer 0 has 8 × 99 segments and layer 1 has 8 ×
            // 100, for 9552 floats.
            int i, j, k;
            int c1;
            // peak_circle and peak_bottom are scratch slots reused across iterations; both are set
            // through ArrayNewCopyFloat3 for every segment before they are used as its endpoints.
            float[] peak_circle = null, peak_bottom = null;
            bool is_flag;

            spiraltube_lines_xyz_count = 0;
            spiraltube_lines_xyz = new float[2][][][][][];

            // l11c を生成
            j = 0;
            // Layer 0 is split by tube index first and by turn second, so all the segments of one
            // strand sit under a single tube index.
            spiraltube_lines_xyz[j] = new float[i_spiraltube_tube][][][][];
            for (k = 0; k < i_spiraltube_tube; k++)
            {
                spiraltube_lines_xyz[j][k] = new float[i_spiraltube_step_count][][][];
                for (i = 0; i < i_spiraltube_step_count; i++)
                {
                    // The last turn has no following spine point, so it gets circle − 1 segments
                    // instead of circle. With a circle count of 1 it gets none, and with 0 the
                    // allocation size is −1, which throws.
                    if (i == (i_spiraltube_step_count - 1))
                    {
                        // 最終stepCoun(最下段)
                        spiraltube_lines_xyz[j][k][i] = new float[i_spiraltube_circle - 1][][];

                        for (c1 = 0; c1 < (i_spiraltube_circle - 1); c1++)
                        {
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][c1][k]);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][c1 + 1][k]);

                            spiraltube_lines_xyz[j][k][i][c1] = new float[2][];
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][0], peak_circle);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][1], peak_bottom);

                            spiraltube_lines_xyz_count += 6;   // (3+3)
                        }
                    }
                    else
                    {
                        // 最終stepCoun(最下段)以前
                        spiraltube_lines_xyz[j][k][i] = new float[i_spiraltube_circle][][];

                        for (c1 = 0; c1 < (i_spiraltube_circle); c1++)
                        {
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][c1][k]);
                            // At the last point of a turn that is not the final one, the segment
                            // continues to point 0 of the next turn, so the strand runs unbroken
                            // across turn boundaries; the step check above guarantees that the
                            // next turn exists.
                            if (c1 == (i_spiraltube_circle - 1))
                            {
                                // 最終円
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i + 1][0][k]);
                            }
                            else
                            {
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][c1 + 1][k]);
                            }

                            spiraltube_lines_xyz[j][k][i][c1] = new float[2][];
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][0], peak_circle);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][1], peak_bottom);

                            spiraltube_lines_xyz_count += 6;   // (3+3)
                        }
                    }
                }
            }


            // l2c を生成
            j = 1;
            // Layer 1 has circle segments for every turn, the last included, because each ring
            // closes on itself and needs no following spine point.
            spiraltube_lines_xyz[j] = new float[i_spiraltube_tube][][][][];
            for (k = 0; k < i_spiraltube_tube; k++)
            {
                spiraltube_lines_xyz[j][k] = new float[i_spiraltube_step_count][][][];
                for (i = 0; i < i_spiraltube_step_count; i++)
                {
                    spiraltube_lines_xyz[j][k][i] = new float[i_spiraltube_circle][][];
                    for (c1 = 0; c1 < i_spiraltube_circle; c1++)
                    {
                        // For the last tube index the second end wraps back to tube point 0, so
                        // each ring of tube points becomes a closed loop; with a tube count of 1
                        // the segment joins a point to itself.
                        if (k == (i_spiraltube_tube - 1))
                        {
                            // 最終tube

                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][c1][k]);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][c1][0]);

                            spiraltube_lines_xyz[j][k][i][c1] = new float[2][];
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][0], peak_circle);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][1], peak_bottom);

                            spiraltube_lines_xyz_count += 6;   // (3+3)

                        }
                        else
                        {
                            // 最終tube以前

                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][c1][k]);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][c1][k + 1]);

                            spiraltube_lines_xyz[j][k][i][c1] = new float[2][];
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][0], peak_circle);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_lines_xyz[j][k][i][c1][1], peak_bottom);

                            spiraltube_lines_xyz_count += 6;   // (3+3)
                        }
                    }
                }
            }

            return true;
        }

        //=== spiraltube の tringles_xyz を生成 ===
        // --- 戻り値 : true/false : 作成成否(true=成功/false=エラー)
        [return:MarshalAs(UnmanagedType.U1)]
        public static bool spiraltube_triangles_xyz_generate(
            float[][][][] spiraltube_peaks_xyz,
            int i_spiraltube_circle,
            int i_spiraltube_tube,
            int i_spiraltube_step_count,
            ref float[][][][][][][] spiraltube_polygons_xyz,
            ref int spiraltube_polygons_xyz_count)
        {
            // For each cell between two consecutive spine points and two neighbouring tube points,
            // layer 0 stores two triangles. Layer 1 stores the same triangles in reversed vertex
            // order, which flips their winding and so the side they face. Output is indexed
            // [layer][turn][point][tube][triangle][vertex][xyz], with turn first, unlike the lines
            // array. Each triangle adds 9 floats: 5 turns, 20 points and 8 tube points give 99 × 8
            // cells, 1584 triangles per layer and 28512 floats in total.
            int ia, i, j, k;
            float[] peak_circle, peak_bottom, peak_circle2, peak_bottom2;
            bool is_flag;

            peak_circle = null;
            peak_bottom = null;
            peak_circle2 = null;
            peak_bottom2 = null;


            spiraltube_polygons_xyz_count = 0;
            spiraltube_polygons_xyz = new float[2][][][][][][];

            // l11c を生成
            ia = 0;
            spiraltube_polygons_xyz[ia] = new float[i_spiraltube_step_count][][][][][];
            for (i = 0; i < i_spiraltube_step_count; i++)
            {
                // Cells follow the spine as the lines do: within a turn the next spine point is j
                // + 1, at the end of a turn it is point 0 of turn i + 1, and the last turn stops
                // one point early, giving circle − 1 cells there.
                if (i != (i_spiraltube_step_count - 1))
                {
                    // 最終stepCoun(最下段)以外

                    spiraltube_polygons_xyz[ia][i] = new float[i_spiraltube_circle][][][][];
                    for (j = 0; j < i_spiraltube_circle; j++)
                    {
                        if (j != (i_spiraltube_circle - 1))
                        {
                            // 最終円以外の処理

                            spiraltube_polygons_xyz[ia][i][j] = new float[i_spiraltube_tube][][][];
                            for (k = 0; k < i_spiraltube_tube; k++)
                            {
                                // Write P(s,k) for tube point k at spine point s. Then peak_circle
                                // is P(s,k), peak_bottom is the next spine point's P(s+1,k),
                                // peak_circle2 is P(s,k+1) and peak_bottom2 is P(s+1,k+1), where k
                                // + 1 wraps to 0 for the last tube point.
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][j][k]);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][j + 1][k]);

                                if (k != (i_spiraltube_tube - 1))
                                {
                                    // 最終ｔｕｂｅ以外
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle2, spiraltube_peaks_xyz[i][j][k + 1]);
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom2, spiraltube_peaks_xyz[i][j + 1][k + 1]);

                                }
                                else
                                {
                                    // 最終ｔｕｂｅ時
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle2, spiraltube_peaks_xyz[i][j][0]);
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom2, spiraltube_peaks_xyz[i][j + 1][0]);
                                }

                                // The quad is split along the diagonal from peak_circle to
                                // peak_bottom2. Triangle 0 is circle, bottom, bottom2 and triangle
                                // 1 is bottom2, circle2, circle, so both share that edge and both
                                // follow the quad's vertex order in the same direction.
                                spiraltube_polygons_xyz[ia][i][j][k] = new float[2][][];

                                spiraltube_polygons_xyz[ia][i][j][k][0] = new float[3][];
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][0], peak_circle);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][1], peak_bottom);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][2], peak_bottom2);

                                spiraltube_polygons_xyz_count += 9;   // (3+3+3)

                                spiraltube_polygons_xyz[ia][i][j][k][1] = new float[3][];
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][0], peak_bottom2);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][1], peak_circle2);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][2], peak_circle);

                                spiraltube_polygons_xyz_count += 9;   // (3+3+3)
                            }
                        }
                        else
                        {
                            // 最終円処理

                            spiraltube_polygons_xyz[ia][i][j] = new float[i_spiraltube_tube][][][];
                            for (k = 0; k < i_spiraltube_tube; k++)
                            {
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][j][k]);
                                // Only the source of the next spine point differs from the branch
                                // above: the last point of a turn connects to point 0 of turn i +
                                // 1.
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i + 1][0][k]);

                                if (k != (i_spiraltube_tube - 1))
                                {
                                    // 最終ｔｕｂｅ以外
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle2, spiraltube_peaks_xyz[i][j][k + 1]);
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom2, spiraltube_peaks_xyz[i + 1][0][k + 1]);

                                }
                                else
                                {
                                    // 最終ｔｕｂｅ時
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle2, spiraltube_peaks_xyz[i][j][0]);
                                    is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom2, spiraltube_peaks_xyz[i + 1][0][0]);
                                }

                                spiraltube_polygons_xyz[ia][i][j][k] = new float[2][][];

                                spiraltube_polygons_xyz[ia][i][j][k][0] = new float[3][];
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][0], peak_circle);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][1], peak_bottom);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][2], peak_bottom2);

                                spiraltube_polygons_xyz_count += 9;   // (3+3+3)

                                spiraltube_polygons_xyz[ia][i][j][k][1] = new float[3][];
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][0], peak_bottom2);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][1], peak_circle2);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][2], peak_circle);

                                spiraltube_polygons_xyz_count += 9;   // (3+3+3)
                            }
                        }
                    }
                }
                else
                {
                    // 最終stepCoun(最下段)

                    spiraltube_polygons_xyz[ia][i] = new float[i_spiraltube_circle - 1][][][][];
                    // The final turn has no next turn to link to, so it builds circle − 1 cells,
                    // each pairing a point only with its successor in the same turn.
                    for (j = 0; j < (i_spiraltube_circle - 1); j++)
                    {
                        spiraltube_polygons_xyz[ia][i][j] = new float[i_spiraltube_tube][][][];
                        for (k = 0; k < i_spiraltube_tube; k++)
                        {
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][j][k]);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][j + 1][k]);

                            if (k != (i_spiraltube_tube - 1))
                            {
                                // 最終ｔｕｂｅ以外
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle2, spiraltube_peaks_xyz[i][j][k + 1]);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom2, spiraltube_peaks_xyz[i][j + 1][k + 1]);

                            }
                            else
                            {
                                // 最終ｔｕｂｅ時
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle2, spiraltube_peaks_xyz[i][j][0]);
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom2, spiraltube_peaks_xyz[i][j + 1][0]);
                            }

                            spiraltube_polygons_xyz[ia][i][j][k] = new float[2][][];

                            spiraltube_polygons_xyz[ia][i][j][k][0] = new float[3][];
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][0], peak_circle);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][1], peak_bottom);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][2], peak_bottom2);

                            spiraltube_polygons_xyz_count += 9;   // (3+3+3)

                            spiraltube_polygons_xyz[ia][i][j][k][1] = new float[3][];
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][0], peak_bottom2);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][1], peak_circle2);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][2], peak_circle);

                            spiraltube_polygons_xyz_count += 9;   // (3+3+3)
                        }
                    }
                }
            }


            // l2c を生成
            ia = 1;
            // Layer 1 is sized from layer 0's lengths, so it must be built after layer 0; it then
            // matches layer 0's shorter last turn without a separate case.
            spiraltube_polygons_xyz[ia] = new float[spiraltube_polygons_xyz[ia - 1].Length][][][][][];
            for (i = 0; i < spiraltube_polygons_xyz[ia - 1].Length; i++)
            {
                spiraltube_polygons_xyz[ia][i] = new float[spiraltube_polygons_xyz[ia - 1][i].Length][][][][];
                for (j = 0; j < spiraltube_polygons_xyz[ia - 1][i].Length; j++)
                {
                    spiraltube_polygons_xyz[ia][i][j] = new float[spiraltube_polygons_xyz[ia - 1][i][j].Length][][][];
                    for (k = 0; k < spiraltube_polygons_xyz[ia - 1][i][j].Length; k++)
                    {
                        spiraltube_polygons_xyz[ia][i][j][k] = new float[2][][];

                        spiraltube_polygons_xyz[ia][i][j][k][0] = new float[3][];
                        // Swapping vertices 0 and 2 while keeping vertex 1 reverses each
                        // triangle's winding. The vertices are read from layer 0 rather than from
                        // the peaks, so the two layers keep the same cells.
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][0], spiraltube_polygons_xyz[ia - 1][i][j][k][0][2]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][1], spiraltube_polygons_xyz[ia - 1][i][j][k][0][1]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][0][2], spiraltube_polygons_xyz[ia - 1][i][j][k][0][0]);

                        spiraltube_polygons_xyz_count += 9;   // (3+3+3)

                        spiraltube_polygons_xyz[ia][i][j][k][1] = new float[3][];
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][0], spiraltube_polygons_xyz[ia - 1][i][j][k][1][2]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][1], spiraltube_polygons_xyz[ia - 1][i][j][k][1][1]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltube_polygons_xyz[ia][i][j][k][1][2], spiraltube_polygons_xyz[ia - 1][i][j][k][1][0]);

                        spiraltube_polygons_xyz_count += 9;   // (3+3+3)
                    }
                }
            }

            return true;
        }

        //=== spiraltubeのt2s地図座標xy値を生成 ===
        // --- 戻り値 : true/false : 作成成否(true=成功/false=エラー)
        [return:MarshalAs(UnmanagedType.U1)]
        public static bool spiraltube_coord_xy_generate(
            float[][][][] spiraltube_peaks_xyz,
            float r_spiraltube_rotate,
            float r_spiraltube_tube,
            float spiraltube_height,
            int i_spiraltube_circle,
            int i_spiraltube_tube,
            int i_spiraltube_step_count,
            ref float[][][][][][][] spiraltube_coord_xy,
            ref int spiraltube_coord_xy_count)
        {
            // Produces 2D map coordinates for every triangle of spiraltube_triangles_xyz_generate,
            // with the same [layer][turn][point][tube][triangle][vertex] layout and vertex order
            // but two floats per vertex. The first coordinate runs along the spine from 0 towards
            // 1, and the second runs around the tube from 0 to 1. Layer 1 reverses the vertices as
            // the triangle layers do. Each triangle adds 6 floats, so 5 turns, 20 points and 8
            // tube points give 19008 floats.
            int ia, i, j, j2;
            float lineDs;
            bool is_flag;

            float[] circle_y, peak_circle = null, peak_bottom = null;
            float[] circle_y_rxy, circle_y_rxy_inverse;
            float[] tri_xy_circle, tri_xy_bottom;
            float x1, y1, z1, x2, y2, z2;
            float dx, dy, dz;

            // width_r_step_dy is the chord between neighbouring points on a regular ring of the
            // tube radius split into tube points, 2r·sin(π/tube), and yPeakLen is that ring's full
            // polygon perimeter. Dividing by the perimeter through height_r reduces the second
            // coordinate for tube index j2 to j2 / tube: with 8 tube points it runs 0, 0.125, …,
            // 0.875. A zero radius makes height_r infinite and these values NaN.
            float tube_theta = (float)((double)(float)(2 * Math.PI) / i_spiraltube_tube);
            float width_r_step_dy = (float)(2d * r_spiraltube_tube * (float)Math.Sin(tube_theta / 2d));
            float yPeakLen = (float)(width_r_step_dy * i_spiraltube_tube);
            float height_r = (float)(1d / yPeakLen);

            // circle_y[j] accumulates the 3D length of the strand through tube point j. It walks
            // the same segments as layer 0 of spiraltube_lines_xyz_generate: circle segments per
            // turn, and circle − 1 on the last turn.
            circle_y = new float[i_spiraltube_tube];
            for (ia = 0; ia < i_spiraltube_tube; ia++)
            {
                circle_y[ia] = 0f;
            }

            // １円全体長さを算出
            for (j = 0; j < i_spiraltube_tube; j++)
            {
                for (i = 0; i < i_spiraltube_step_count; i++)
                {
                    if (i == (i_spiraltube_step_count - 1))
                    {
                        // 最終stepCoun(最下段)

                        for (j2 = 0; j2 < (i_spiraltube_circle - 1); j2++)
                        {
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][j2][j]);
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][j2 + 1][j]);

                            x1 = peak_circle[0];
                            y1 = peak_circle[1];
                            z1 = peak_circle[2];
                            x2 = peak_bottom[0];
                            y2 = peak_bottom[1];
                            z2 = peak_bottom[2];

                            dx = (float)(x1 - x2);
                            dy = (float)(y1 - y2);
                            dz = (float)(z1 - z2);

                            // The squared components are summed in double before the square root,
                            // then the distance is narrowed to float and added to the strand's
                            // running length.
                            lineDs = (float)(Math.Sqrt(((double)dx * dx) + ((double)dy * dy) + ((double)dz * dz)));
                            circle_y[j] += lineDs;
                        }
                    }
                    else
                    {
                        // 最終stepCoun(最下段)以前

                        for (j2 = 0; j2 < i_spiraltube_circle; j2++)
                        {
                            is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_circle, spiraltube_peaks_xyz[i][j2][j]);
                            // The last point of a non-final turn measures the step to point 0 of
                            // the next turn, so the length has no gap at turn boundaries.
                            if (j2 == (i_spiraltube_circle - 1))
                            {
                                // 最終円
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i + 1][0][j]);
                            }
                            else
                            {
                                is_flag = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_bottom, spiraltube_peaks_xyz[i][j2 + 1][j]);
                            }

                            x1 = peak_circle[0];
                            y1 = peak_circle[1];
                            z1 = peak_circle[2];
                            x2 = peak_bottom[0];
                            y2 = peak_bottom[1];
                            z2 = peak_bottom[2];

                            dx = (float)(x1 - x2);
                            dy = (float)(y1 - y2);
                            dz = (float)(z1 - z2);

                            lineDs = (float)(Math.Sqrt(((double)dx * dx) + ((double)dy * dy) + ((double)dz * dz)));
                            circle_y[j] += lineDs;
                        }
                    }
                }
            }

            // circle_y_rxy is 1 / strand length. A strand of zero length makes it infinite while
            // circle_y_rxy_inverse is 0, so their product, and every first coordinate of that
            // strand, becomes NaN.
            circle_y_rxy = new float[i_spiraltube_tube];
            for (j = 0; j < i_spiraltube_tube; j++)
            {
                circle_y_rxy[j] = (float)(1d / circle_y[j]);
            }

            // This divides by the number of spine points, step_count × circle, not by the segment
            // count, which is one less.
            circle_y_rxy_inverse = new float[i_spiraltube_tube];
            for (j = 0; j < i_spiraltube_tube; j++)
            {
                circle_y_rxy_inverse[j] = (float)(circle_y[j] / i_spiraltube_step_count / i_spiraltube_circle);
            }


            spiraltube_coord_xy_count = 0;
            spiraltube_coord_xy = new float[2][][][][][][];

            // l11c を生成
            ia = 0;
            spiraltube_coord_xy[ia] = new float[i_spiraltube_step_count][][][][][];
            for (i = 0; i < i_spiraltube_step_count; i++)
            {
                // The last turn gets circle − 1 cells, matching the triangle layout, so each map
                // cell lines up with the triangle cell at the same indices.
                spiraltube_coord_xy[ia][i] = new float[(i == i_spiraltube_step_count - 1) ? (i_spiraltube_circle - 1) : i_spiraltube_circle][][][][];
                for (j = 0; j < spiraltube_coord_xy[ia][i].Length; j++)
                {
                    spiraltube_coord_xy[ia][i][j] = new float[i_spiraltube_tube][][][];
                    for (j2 = 0; j2 < i_spiraltube_tube; j2++)
                    {
                        // The u coordinate is the spine index divided by step_count * circle,
                        // because circle_y_rxy times circle_y_rxy_inverse cancels the length back
                        // to 1 / (step_count * circle). With 5 steps and 20 points per turn, u
                        // grows by 0.01 per point. The spine ends at its last point, so the last
                        // turn has one cell fewer and its last x2, for index 98, is 0.99.
                        x1 = (float)(circle_y_rxy[j2] * circle_y_rxy_inverse[j2] * (i * i_spiraltube_circle + j));
                        x2 = (float)(circle_y_rxy[j2] * circle_y_rxy_inverse[j2] * (i * i_spiraltube_circle + j + 1));

                        // tri_ss1_xy and tri_ss2_xy lie on the lower edge v = j2 / tube of the
                        // band, at the start and end of the cell along the spine; the tri_tt pair
                        // below lies on the band's upper edge.
                        float[] tri_ss1_xy = {
                                x1,
                                (float)(width_r_step_dy * j2 * height_r)
                            };
                        float[] tri_ss2_xy = {
                                x2,
                                (float)(width_r_step_dy * j2 * height_r)
                            };

                        // For the last tube band the upper edge is set to exactly 1 instead of
                        // tube × chord × height_r, which in float can land slightly off 1. This
                        // closes the map at the seam where the tube wraps to point 0; with 8 tube
                        // points, band 7 spans 0.875 to 1.
                        if (j2 == (i_spiraltube_tube - 1))
                        {
                            float[] tri_tt1_xy ={
                                    x1,
                                    1f
                                };
                            float[] tri_tt2_xy ={
                                    x2,
                                    1f
                                };

                            tri_xy_circle = tri_tt1_xy;
                            tri_xy_bottom = tri_tt2_xy;
                        }
                        else
                        {
                            float[] tri_tt1_xy ={
                                    x1,
                                    (float)(width_r_step_dy * (j2 + 1) * height_r)
                                };
                            float[] tri_tt2_xy ={
                                    x2,
                                    (float)(width_r_step_dy * (j2 + 1) * height_r)
                                };

                            tri_xy_circle = tri_tt1_xy;
                            tri_xy_bottom = tri_tt2_xy;
                        }

                        // Vertices follow the triangle method's order: tri_ss1_xy pairs with
                        // peak_circle, tri_ss2_xy with peak_bottom, tri_xy_bottom with
                        // peak_bottom2 and tri_xy_circle with peak_circle2. So for every vertex
                        // the first coordinate tracks the spine step and the second the tube
                        // index.
                        spiraltube_coord_xy[ia][i][j][j2] = new float[2][][];

                        spiraltube_coord_xy[ia][i][j][j2][0] = new float[3][];
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][0][0], tri_ss1_xy);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][0][1], tri_ss2_xy);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][0][2], tri_xy_bottom);

                        spiraltube_coord_xy_count += 6;   // (2+2+2)

                        spiraltube_coord_xy[ia][i][j][j2][1] = new float[3][];
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][1][0], tri_xy_bottom);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][1][1], tri_xy_circle);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][1][2], tri_ss1_xy);

                        spiraltube_coord_xy_count += 6;   // (2+2+2)
                    }
                }
            }


            // l2c を生成
            ia = 1;
            // Layer 1 is allocated with the same dimensions as layer 0 and reads its values, so
            // layer 0 must be complete first.
            spiraltube_coord_xy[ia] = new float[i_spiraltube_step_count][][][][][];
            for (i = 0; i < i_spiraltube_step_count; i++)
            {
                spiraltube_coord_xy[ia][i] = new float[(i == i_spiraltube_step_count - 1) ? (i_spiraltube_circle - 1) : i_spiraltube_circle][][][][];
                for (j = 0; j < spiraltube_coord_xy[ia][i].Length; j++)
                {
                    spiraltube_coord_xy[ia][i][j] = new float[i_spiraltube_tube][][][];
                    for (j2 = 0; j2 < i_spiraltube_tube; j2++)
                    {
                        spiraltube_coord_xy[ia][i][j][j2] = new float[2][][];

                        spiraltube_coord_xy[ia][i][j][j2][0] = new float[3][];
                        // Swapping vertices 0 and 2 mirrors the swap in the triangle method, so
                        // each map vertex stays attached to the same 3D vertex in the
                        // reversed-winding layer.
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][0][0], spiraltube_coord_xy[ia - 1][i][j][j2][0][2]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][0][1], spiraltube_coord_xy[ia - 1][i][j][j2][0][1]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][0][2], spiraltube_coord_xy[ia - 1][i][j][j2][0][0]);

                        spiraltube_coord_xy_count += 6;   // (2+2+2)

                        spiraltube_coord_xy[ia][i][j][j2][1] = new float[3][];
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][1][0], spiraltube_coord_xy[ia - 1][i][j][j2][1][2]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][1][1], spiraltube_coord_xy[ia - 1][i][j][j2][1][1]);
                        is_flag = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltube_coord_xy[ia][i][j][j2][1][2], spiraltube_coord_xy[ia - 1][i][j][j2][1][0]);

                        spiraltube_coord_xy_count += 6;   // (2+2+2)
                    }
                }
            }

            return true;
        }
    }
}
