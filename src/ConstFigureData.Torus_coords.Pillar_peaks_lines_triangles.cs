/*
 * Builds vertex data for two figures: per-cell texture coordinates for a torus, and the point,
 * line and triangle arrays for a capped cylinder. The cylinder takes three steps.
 * pillar_peaks_xyz_generate fills five point slots: top centre, top rings, body rows, bottom rings
 * and bottom centre. pillar_lines_xyz_generate and pillar_triangles_xyz_generate then index those
 * slots directly, so they must get the peaks array and the same ring and row counts that built it.
 * Each method resets its ref count and adds the number of floats it emits, and every method
 * returns true.
 */
using System;

namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
        //	////ドーナツ状の座標を生成する

        public static bool torus_coord_xy_generate(
                                float[][][] torus_peaks_xyz,
                                float r_rotate,
                                float r_tube,
                                int i_rotate_count,
                                int i_tube_count,
                        ref float[][][][][] torus_coord_xy,
                        ref int torus_coord_xy_count)
        {
            int i;
            int j;

            float[] p;
            float[] q;
            float[] r;
            float[] s;

            p = null;
            q = null;
            r = null;
            s = null;

            float y_angle;
            float xz_angle;

            float y_length;
            float xz_length;
            float all_y_length;
            float all_xz_length;

            // Step angles around the tube and around the main ring. For example, i_tube_count = 8
            // gives y_angle = π/4, and i_rotate_count = 4 gives xz_angle = π/2.
            y_angle = (float)(2 * Math.PI / i_tube_count);
            xz_angle = (float)(2 * Math.PI / i_rotate_count);

            // Chord length of one tube step, the same for every tube index i. It only matters as a
            // ratio, so r_tube itself drops out of the v coordinate.
            y_length = (float)(2 * r_tube * Math.Sin(y_angle / 2));

            // all_xz_length is the reciprocal of the whole chord sum, so p_y * all_xz_length
            // reduces to i / i_tube_count. With 8 tube steps and i = 2, v is 0.25 and the next row
            // is 0.375. A zero r_tube makes all_y_length zero, and this reciprocal then becomes
            // infinity.
            all_y_length = (float)(y_length * i_tube_count);
            all_xz_length = (float)(1d / all_y_length);

            // The count is in floats: each triangle adds 3 corners of 2 floats.
            torus_coord_xy_count = 0;

            // Layout is [ring step j][tube step i][triangle 0 or 1][corner 0..2], with each corner
            // an (u, v) pair.
            torus_coord_xy = new float[i_rotate_count][][][][];

            for (j = 0; j < i_rotate_count; j++)
            {
                torus_coord_xy[j] = new float[i_tube_count][][][];

                for (i = 0; i < i_tube_count; i++)
                {
                    // A is the radius of the ring through tube point i, r_rotate + r_tube·cos.
                    // u comes out as 0.5 - j / i_rotate_count, because xz_length cancels against
                    // all_xz_length_c. For example, with i_rotate_count = 4 and j = 1, u = 0.5 -
                    // 0.25 = 0.25. Across the ring, u runs from 0.5 down to -0.5 instead of
                    // staying in 0..1. If A is zero, xz_length is zero and this step divides by
                    // zero, which gives infinity or NaN instead of throwing.
                    float A = (float)(r_rotate + r_tube * Math.Cos(i * y_angle));

                    xz_length = (float)(2 * A * Math.Sin(xz_angle / 2));

                    float all_xz_length_c = (float)(1d / (xz_length * i_rotate_count));


                    float p_x = xz_length * j;
                    float q_x = xz_length * (j + 1);

                    float p_y = y_length * i;
                    float q_y = y_length * (i + 1);

                    // The four corners of cell (j, i): p = (u_j, v_i), q = (u_j+1, v_i), s =
                    // (u_j+1, v_i+1), r = (u_j, v_i+1). Each corner is a fresh array, so
                    // neighbouring cells share no arrays.
                    p = new float[]{	(float)(0.5 - p_x * all_xz_length_c),
                                        p_y * all_xz_length};

                    r = new float[]{	(float)(0.5 - p_x * all_xz_length_c),
                                        q_y * all_xz_length};

                    s = new float[]{	(float)(0.5 - q_x * all_xz_length_c),
                                        q_y * all_xz_length};

                    q = new float[]{	(float)(0.5 - q_x * all_xz_length_c),
                                        p_y * all_xz_length};

                    torus_coord_xy[j][i] = new float[2][][];

                    torus_coord_xy[j][i][0] = new float[3][];

                    // The first triangle is p, q, s; it covers the half of the cell below the p–s
                    // diagonal.
                    FigureUtilCommon.ArrayNewCopyFloat2(ref torus_coord_xy[j][i][0][0], p);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref torus_coord_xy[j][i][0][1], q);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref torus_coord_xy[j][i][0][2], s);
                    torus_coord_xy_count += 6;

                    torus_coord_xy[j][i][1] = new float[3][];
                    // The second triangle is s, r, p and reuses the p–s diagonal, so the two
                    // triangles tile the cell with no gap.
                    FigureUtilCommon.ArrayNewCopyFloat2(ref torus_coord_xy[j][i][1][0], s);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref torus_coord_xy[j][i][1][1], r);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref torus_coord_xy[j][i][1][2], p);
                    torus_coord_xy_count += 6;

                }
            }

            // The final count is i_rotate_count * i_tube_count * 12. For example, 4 ring steps and
            // 8 tube steps give 32 cells and 384 floats.
            return true;
        }

        // //円柱の座標を生成する

        public static bool pillar_peaks_xyz_generate(
                                float r_rotate,
                                float tate_height,
                                int i_pillar_circle_count,
                                int i_pillar_en_top_count,
                                int i_pillar_tate_count,
                                int i_pillar_en_bottom_count,
                        ref float[][][][] pillar_peaks_xyz,
                        ref int pillar_peaks_xyz_count)
        {
            int i;

            // Five slots. As the builders below read them: [0][0][0] is the top centre,
            // [1][ring][k] are the top rings, [2][row][k] are the body rows, [3][ring][k] are the
            // bottom rings, and [4][0][0] is the bottom centre.
            pillar_peaks_xyz = new float[4 + 1][][][];

            // Reset here so that the three helper calls below accumulate one total for the whole
            // cylinder.
            pillar_peaks_xyz_count = 0;

            //pillar_peaks_xyz[0]の作成

            ConstFigureCommon.get_peaks_flat_circle_center_to_outside(r_rotate, (float)(tate_height / 2), i_pillar_circle_count, i_pillar_en_top_count, 0,
                                                    ref pillar_peaks_xyz, ref pillar_peaks_xyz_count);

            //pillar_peaks_xyz[2]の作成

            i = 2;

            // The body runs from +tate_height/2 down to -tate_height/2, with the top cap placed at
            // the upper height. With tate_height = 2, the top is at y = 1 and the bottom at y =
            // -1. The builders read i_pillar_tate + 1 rows from slot [2].
            ConstFigureCommon.get_peaks_pillar_up_to_down(r_rotate, (float)(tate_height / 2), (float)(-tate_height / 2), i_pillar_circle_count,
                                            i_pillar_tate_count, i, ref pillar_peaks_xyz, ref pillar_peaks_xyz_count);

            //pillar_peaks_xyz[3]の作成

            i = 3;

            // The bottom cap gets the bottom ring count, as the line and triangle builders walk
            // slot [3] with i_pillar_en_bottom.
            ConstFigureCommon.get_flat_circle_peaks_outside_to_center(r_rotate, (float)(-tate_height / 2),
                                                        i_pillar_circle_count, i_pillar_en_bottom_count, i,
                                                        ref pillar_peaks_xyz, ref pillar_peaks_xyz_count);
            // Always returns true; the result carries no failure signal.
            return true;
        }

        //	////円柱の座標を生成する

        public static bool pillar_lines_xyz_generate(float[][][][] pillar_peaks_xyz,
                                int i_pillar_circle,
                                int i_pillar_en_top,
                                int i_pillar_tate,
                                int i_pillar_en_bottom,
                        ref float[][][][][] pillar_lines_xyz,
                        ref int pillar_lines_xyz_count)
        {
            int i;
            int j;
            pillar_lines_xyz_count = 0;
            // Eight line groups, laid out [group][row][segment][endpoint]. Each segment has two
            // endpoints of 3 floats, so the count grows by 6 per segment.
            pillar_lines_xyz = new float[8][][][][];
            //点と点を結ぶ

            i = 0;
            // Group 0 holds spokes from the top centre to each point of the first top ring [1][0].
            pillar_lines_xyz[i] = new float[1][][][];

            //上
            pillar_lines_xyz[i][0] = new float[i_pillar_circle][][];

            for (j = 0; j < i_pillar_circle; j++)
            {
                pillar_lines_xyz[i][0][j] = new float[2][];

                FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][0][j][0], pillar_peaks_xyz[0][0][0]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][0][j][1], pillar_peaks_xyz[1][0][j]);
                pillar_lines_xyz_count += 6;
            }

            //由線
            i = 1;
            // Radial segments join top ring j to ring j+1 at the same k, so the number of ring
            // pairs is i_pillar_en_top - 1. A count of 0 makes the array size -1, and C# then
            // throws OverflowException.
            pillar_lines_xyz[i] = new float[i_pillar_en_top - 1][][][];
            for (j = 0; j < i_pillar_en_top - 1; j++)
            {
                pillar_lines_xyz[i][j] = new float[i_pillar_circle][][];
                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    pillar_lines_xyz[i][j][k] = new float[2][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[1][j][k]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[1][j + 1][k]);
                    pillar_lines_xyz_count += 6;
                }
            }

            //本体
            i = 2;
            // Vertical edges between body row j and row j+1. i_pillar_tate segments per column
            // need i_pillar_tate + 1 rows in slot [2].
            pillar_lines_xyz[i] = new float[i_pillar_tate][][][];

            for (j = 0; j < i_pillar_tate; j++)
            {
                pillar_lines_xyz[i][j] = new float[i_pillar_circle][][];
                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    pillar_lines_xyz[i][j][k] = new float[2][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[2][j][k]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[2][j + 1][k]);
                    pillar_lines_xyz_count += 6;
                }
            }

            //底面
            i = 3;
            // Radial segments between consecutive bottom rings, with the same pairing and the same
            // minimum of 1 as the top rings.
            pillar_lines_xyz[i] = new float[i_pillar_en_bottom - 1][][][];

            for (j = 0; j < i_pillar_en_bottom - 1; j++)
            {
                pillar_lines_xyz[i][j] = new float[i_pillar_circle][][];
                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    pillar_lines_xyz[i][j][k] = new float[2][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[3][j][k]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[3][j + 1][k]);
                    pillar_lines_xyz_count += 6;
                }
            }




            i = 4;
            // Group 4 mirrors group 0 on the bottom, with one spoke per ring point.
            pillar_lines_xyz[i] = new float[1][][][];

            pillar_lines_xyz[i][0] = new float[i_pillar_circle][][];

            for (j = 0; j < i_pillar_circle; j++)
            {
                pillar_lines_xyz[i][0][j] = new float[2][];

                // The bottom spokes start from the innermost ring [3][i_pillar_en_bottom - 1], the
                // one the bottom fan triangles use.
                FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][0][j][0], pillar_peaks_xyz[3][i_pillar_en_bottom - 1][j]);
                // The far end of each bottom spoke is the single bottom-centre point in slot [4].
                FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][0][j][1], pillar_peaks_xyz[4][0][0]);
                pillar_lines_xyz_count += 6;
            }



            //点と点を結ぶ

            i = 5;
            // Group 5 draws the segments around each top ring, covering all i_pillar_en_top rings
            // rather than pairs of them.
            pillar_lines_xyz[i] = new float[i_pillar_en_top][][][];
            for (j = 0; j < i_pillar_en_top; j++)
            {
                pillar_lines_xyz[i][j] = new float[i_pillar_circle][][];
                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    // The last point closes its ring by joining back to point 0. With
                    // i_pillar_circle = 8, k = 7 links point 7 to point 0, so each ring gets 8
                    // segments.
                    if (k == i_pillar_circle - 1)
                    {
                        pillar_lines_xyz[i][j][k] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[1][j][k]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[1][j][0]);
                        pillar_lines_xyz_count += 6;
                    }
                    else
                    {
                        pillar_lines_xyz[i][j][k] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[1][j][k + 0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[1][j][k + 1]);
                        pillar_lines_xyz_count += 6;
                    }
                }
            }


            i = 6;
            // Rings around the body use every row, top and bottom edges included, so there are
            // i_pillar_tate + 1 of them.
            pillar_lines_xyz[i] = new float[(i_pillar_tate + 1)][][][];

            for (j = 0; j <= i_pillar_tate; j++)
            {
                pillar_lines_xyz[i][j] = new float[i_pillar_circle][][];
                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    if (k == i_pillar_circle - 1)
                    {
                        pillar_lines_xyz[i][j][k] = new float[2][];

                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[2][j][k]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[2][j][0]);
                        pillar_lines_xyz_count += 6;
                    }
                    else
                    {
                        pillar_lines_xyz[i][j][k] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[2][j][k + 0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[2][j][k + 1]);
                        pillar_lines_xyz_count += 6;
                    }
                }
            }


            i = 7;
            // Rings around each bottom ring, all i_pillar_en_bottom of them, closed the same way
            // as the top rings.
            pillar_lines_xyz[i] = new float[(i_pillar_en_bottom - 0)][][][];

            for (j = 0; j < i_pillar_en_bottom; j++)
            {
                pillar_lines_xyz[i][j] = new float[i_pillar_circle][][];
                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    if (k == i_pillar_circle - 1)
                    {
                        pillar_lines_xyz[i][j][k] = new float[2][];

                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[3][j][k]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[3][j][0]);
                        pillar_lines_xyz_count += 6;
                    }
                    else
                    {
                        pillar_lines_xyz[i][j][k] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][0], pillar_peaks_xyz[3][j][k + 0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_lines_xyz[i][j][k][1], pillar_peaks_xyz[3][j][k + 1]);
                        pillar_lines_xyz_count += 6;
                    }
                }
            }
            // For example, circle 8, en_top 2, tate 1 and en_bottom 2 give 8 × 5 radial or spoke
            // segments plus 16 × 3 ring segments. That is 88 segments, or 528 floats.
            return true;
        }

        //三角形の底面の座標を生成する

        public static bool pillar_triangles_xyz_generate(
                                float[][][][] pillar_peaks_xyz,
                                int i_pillar_circle,
                                int i_pillar_en_top,
                                int i_pillar_tate,
                                int i_pillar_en_bottom,
                        ref float[][][][][] pillar_polygons_xyz,
                        ref int pillar_polygons_xyz_count)
        {
            // Scratch corners, refilled for every quad of groups 1 to 3 and then copied into the
            // output slots.
            float[] point_p = null;
            float[] point_q = null;
            float[] point_r = null;
            float[] point_s = null;

            int i;
            int j;

            point_q = null;
            point_p = null;
            point_r = null;
            point_s = null;

            pillar_polygons_xyz_count = 0;

            // Five triangle groups: the top fan, the top ring strips, the body strips, the bottom
            // ring strips and the bottom fan.
            pillar_polygons_xyz = new float[4 + 1][][][][];

            i = 0;
            pillar_polygons_xyz[i] = new float[1][][][];

            //上
            pillar_polygons_xyz[i][0] = new float[i_pillar_circle][][];

            // Each top-fan triangle is centre, ring point j, ring point j + 1, and the count grows
            // by 9 floats.
            for (j = 0; j < i_pillar_circle; j++)
            {
                pillar_polygons_xyz[i][0][j] = new float[3][];

                FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][0], pillar_peaks_xyz[0][0][0]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][1], pillar_peaks_xyz[1][0][j]);

                // The final fan triangle wraps to ring point 0, so the fan closes without a gap.
                if (j == i_pillar_circle - 1)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][2], pillar_peaks_xyz[1][0][0]);
                }
                else
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][2], pillar_peaks_xyz[1][0][j + 1]);
                }

                pillar_polygons_xyz_count += 9;
            }



            //由線

            i = 1;
            // One quad per ring pair and per k; this needs i_pillar_en_top of at least 1, as in
            // the line builder.
            pillar_polygons_xyz[i] = new float[(i_pillar_en_top - 1)][][][];
            for (j = 0; j < (i_pillar_en_top - 1); j++)
            {
                pillar_polygons_xyz[i][j] = new float[i_pillar_circle][][];

                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    // p and q sit at column k on rings j and j + 1, and r and s sit at the next
                    // column, which wraps to 0 at the last k.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref point_p, pillar_peaks_xyz[1][j][k]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref point_q, pillar_peaks_xyz[1][j + 1][k]);
                    if (k == i_pillar_circle - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_r, pillar_peaks_xyz[1][j][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_s, pillar_peaks_xyz[1][j + 1][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_r, pillar_peaks_xyz[1][j][k + 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_s, pillar_peaks_xyz[1][j + 1][k + 1]);
                    }

                    // Six corners form two triangles, p q s and s r p, which split the quad on the
                    // p–s diagonal. The count grows by 18 floats (6 × 3).
                    pillar_polygons_xyz[i][j][k] = new float[2 * 3][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][0], point_p);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][1], point_q);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][2], point_s);

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][3], point_s);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][4], point_r);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][5], point_p);

                    pillar_polygons_xyz_count += 18;
                }
            }



            //本体

            i = 2;
            // Body quads use the same corner scheme, spanning body rows j and j + 1 across
            // i_pillar_tate strips.
            pillar_polygons_xyz[i] = new float[(i_pillar_tate)][][][];

            for (j = 0; j < i_pillar_tate; j++)
            {
                pillar_polygons_xyz[i][j] = new float[i_pillar_circle][][];

                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref point_p, pillar_peaks_xyz[2][j][k]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref point_q, pillar_peaks_xyz[2][j + 1][k]);
                    if (k == i_pillar_circle - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_r, pillar_peaks_xyz[2][j][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_s, pillar_peaks_xyz[2][j + 1][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_r, pillar_peaks_xyz[2][j][k + 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_s, pillar_peaks_xyz[2][j + 1][k + 1]);
                    }

                    pillar_polygons_xyz[i][j][k] = new float[2 * 3][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][0], point_p);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][1], point_q);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][2], point_s);

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][3], point_s);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][4], point_r);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][5], point_p);

                    pillar_polygons_xyz_count += 18;
                }
            }

            //底面


            i = 3;
            // Bottom ring quads use the same scheme over the i_pillar_en_bottom - 1 bottom ring
            // pairs.
            pillar_polygons_xyz[i] = new float[(i_pillar_en_bottom - 1)][][][];

            for (j = 0; j < (i_pillar_en_bottom - 1); j++)
            {
                pillar_polygons_xyz[i][j] = new float[i_pillar_circle][][];

                int k;
                for (k = 0; k < i_pillar_circle; k++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref point_p, pillar_peaks_xyz[3][j][k]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref point_q, pillar_peaks_xyz[3][j + 1][k]);
                    if (k == i_pillar_circle - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_r, pillar_peaks_xyz[3][j][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_s, pillar_peaks_xyz[3][j + 1][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_r, pillar_peaks_xyz[3][j][k + 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref point_s, pillar_peaks_xyz[3][j + 1][k + 1]);
                    }

                    pillar_polygons_xyz[i][j][k] = new float[2 * 3][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][0], point_p);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][1], point_q);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][2], point_s);

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][3], point_s);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][4], point_r);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][j][k][5], point_p);

                    pillar_polygons_xyz_count += 18;
                }
            }



            i = 4;
            // The bottom fan uses the innermost bottom ring and the bottom centre, matching the
            // spokes in line group 4.
            pillar_polygons_xyz[i] = new float[1][][][];
            pillar_polygons_xyz[i][0] = new float[i_pillar_circle][][];

            for (j = 0; j < i_pillar_circle; j++)
            {
                // The last triangle wraps to ring point 0, just as the top fan does.
                if (j == i_pillar_circle - 1)
                {
                    pillar_polygons_xyz[i][0][j] = new float[3][];

                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][0], pillar_peaks_xyz[4][0][0]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][1], pillar_peaks_xyz[3][i_pillar_en_bottom - 1][0]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][2], pillar_peaks_xyz[3][i_pillar_en_bottom - 1][j]);

                }
                else
                {
                    pillar_polygons_xyz[i][0][j] = new float[3][];

                    // The order here is centre, point j + 1, point j, which is the reverse of the
                    // top fan's centre, j, j + 1. The two caps therefore have opposite winding.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][0], pillar_peaks_xyz[4][0][0]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][1], pillar_peaks_xyz[3][i_pillar_en_bottom - 1][j + 1]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref pillar_polygons_xyz[i][0][j][2], pillar_peaks_xyz[3][i_pillar_en_bottom - 1][j]);

                }

                pillar_polygons_xyz_count += 9;
            }
            // With circle 8, en_top 2, tate 1 and en_bottom 2, the total is 72 + 144 + 144 + 144 +
            // 72 = 576 floats.
            return true;
        }
    }
}
