/*
 * Builds 2D texture coordinates for a cup mesh made of six sections: flat caps, bands between
 * neighbouring rings, and an unrolled side wall. Caps and bands project ring points from
 * circlecup_peaks_xyz[1] onto the xz plane, so radius r_circle maps to 0.5 around the centre (0.5,
 * 0.5). Wall quads take their coordinates from column and row fractions. upper_bool picks one of
 * two fixed orders of the sections, and each section has its own vertex order and mirroring. The
 * result is a jagged array indexed [section][row][column][vertex][u or v], and the number of
 * floats written is summed into a ref counter; whatever the caller passes in through either ref
 * parameter is discarded.
 */
using System;
using System.Windows.Forms;


namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// Reads ring points as circlecup_peaks_xyz[1][ring][point], using x at index 0 and z at
        /// index 2; no other component is read. It expects i_en_parm rings of at least
        /// i_circle_parm points each and builds i_tate_parm wall rows. The count is in floats, not
        /// vertices: each cap triangle adds 6 (three u,v pairs) and each band or wall quad adds 12
        /// (two triangles). For example, 8 points, 3 rings and 2 wall rows give 2×48 + 2×192 +
        /// 2×192 = 864 in either branch.
        /// </summary>
        public static bool circlecup_coord_xy_generate
        (bool upper_bool,
         float r_circle,
         float tate_height,
         float[][][][] circlecup_peaks_xyz,
         int i_circle_parm,
         int i_tate_parm,
         int i_en_parm,
         ref float[][][][][] circlecup_coord_xy,
         ref int circlecup_coord_xy_count)
        {
            bool bool_true = true;
            int i_set;

            // These corner arrays get a fresh allocation for every triangle or quad rather than
            // being filled in place. The same names play different corner roles in different
            // sections, so check each section's assignments before its copy calls.
            float[] ar_coord = null;
            float[] ar_coord_next = null;
            float[] ar_coord_down = null;

            float[] ar_cup_top = null;
            float[] ar_cup_top_b = null;
            float[] ar_cup_bottom = null;

            bool bool_set;
            float inv_r_circle_x2;
            float inv_cir_length;
            float inv_tate_height;
            int j_int;
            float f_d, f_cir, f_tate, f_cir_fl, f_tate_fl;

            ar_coord = null;
            ar_coord_next = null;
            ar_coord_down = null;
            ar_cup_top = null;
            ar_cup_top_b = null;
            ar_cup_bottom = null;

            //半径の1/2で距離を補正
            inv_r_circle_x2 = (float)(0.5 / r_circle);

            // inv_r_circle_x2 = 0.5 / r_circle scales a ring point so that the full radius spans
            // half the texture. For example, r_circle = 2 gives 0.25, so a point at x = 2 maps to
            // u = 0.5 + 0.5 = 1.0 and x = -2 maps to 0.0. This branch stores: ring-0 cap, bands,
            // wall, then mirrored or reversed versions of those same three in sections 3 to 5.
            if (upper_bool == bool_true)//true 表示状態をxy平面に射影
            {

                // (0.5, 0.5) is the centre that every cap triangle in this branch fans from.
                // ar_cup_top_b refers to this same array, not a copy.
                ar_cup_top = new float[2];
                ar_cup_top[0] = 0.5f;
                ar_cup_top[1] = 0.5f;
                ar_cup_top_b = ar_cup_top;

                // Starting from zero means the caller's incoming count has no effect on the total.
                circlecup_coord_xy_count = 0;

                //4辺形とみなして、上面、下面、底を単純に接続する

                //数は増えるが、テクスチャーが楽に処理できる

                //1
                circlecup_coord_xy = new float[6][][][][];

                i_set = 0;

                // Section 0 has a single row of i_circle_parm triangles, each joining the centre
                // to two neighbouring points of ring 0.
                circlecup_coord_xy[i_set] = new float[1][][][];
                circlecup_coord_xy[i_set][0] = new float[i_circle_parm][][];

                for (int k = 0; k < i_circle_parm; k++)
                {
                    ar_coord = new float[2];
                    // The u value comes from x and the v value from z. For example, with r_circle
                    // = 1, a point at (x, z) = (0, -1) lands at (0.5, 0.0).
                    ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][0][k][0] * inv_r_circle_x2);
                    ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][0][k][2] * inv_r_circle_x2);
                    // The last point pairs with point 0 so the fan closes the ring. With 8 points,
                    // k = 7 pairs with index 0 instead of reading past the end.
                    if (k == (i_circle_parm - 1))
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][0][0][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][0][0][2] * inv_r_circle_x2);
                    }
                    else
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][0][(k + 1)][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][0][(k + 1)][2] * inv_r_circle_x2);
                    }

                    // Stored order is centre, point k, point k+1. Section 3 stores the same kind
                    // of triangle in the opposite order.
                    circlecup_coord_xy[i_set][0][k] = new float[3][];
                    //上面の三角形を記録
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][0], ar_cup_top_b);
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][1], ar_coord);
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][2], ar_coord_next);


                    // One triangle is three u,v pairs, so it adds 6 floats.
                    circlecup_coord_xy_count = circlecup_coord_xy_count + 6;
                }

                //2
                i_set = 1;
                // There is one band row per pair of adjacent rings (j1, j1+1), giving i_en_parm -
                // 1 rows. With i_en_parm = 1 the section is an empty array. With 0 the negative
                // size makes the allocation throw OverflowException.
                circlecup_coord_xy[i_set] = new float[(i_en_parm - 1)][][][];


                for (int j1 = 0; j1 <= (i_en_parm - 2); j1++)
                {
                    circlecup_coord_xy[i_set][j1] = new float[i_circle_parm][][];

                    for (int k = 0; k < i_circle_parm; k++)
                    {
                        // Corner roles here: ar_coord_down is ring j1 point k, ar_coord is ring
                        // j1+1 point k, ar_coord_next is ring j1+1 point k+1, and ar_cup_bottom is
                        // ring j1 point k+1.
                        ar_coord = new float[2];
                        ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][0] * inv_r_circle_x2);
                        ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][2] * inv_r_circle_x2);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][0] * inv_r_circle_x2);
                        ar_coord_down[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][2] * inv_r_circle_x2);

                        // The wrap applies to both rings at once, so the last quad of each band
                        // joins back to point 0 of both rings.
                        if (k == (i_circle_parm - 1))
                        {
                            ar_coord_next = new float[2];
                            ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][0] * inv_r_circle_x2);
                            ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][2] * inv_r_circle_x2);

                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1)][0][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1)][0][2] * inv_r_circle_x2);
                        }
                        else
                        {
                            ar_coord_next = new float[2];
                            ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][0] * inv_r_circle_x2);
                            ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][2] * inv_r_circle_x2);

                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1)][(k + 1)][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1)][(k + 1)][2] * inv_r_circle_x2);
                        }

                        // The quad splits along the diagonal from (j1, k+1) to (j1+1, k). The
                        // first triangle is (j1,k+1), (j1,k), (j1+1,k); the second is (j1+1,k),
                        // (j1+1,k+1), (j1,k+1).
                        circlecup_coord_xy[i_set][j1][k] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][0], ar_cup_bottom);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][1], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][2], ar_coord);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][3], ar_coord);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][4], ar_coord_next);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][5], ar_cup_bottom);

                        // Two triangles of three u,v pairs each add 12 floats.
                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }

                //3
                i_set = 2;

                // Wall rows are spaced evenly in v. For example, i_tate_parm = 2 gives rows
                // spanning [0, 0.5] and [0.5, 1].
                inv_tate_height = (float)(1.0 / (float)i_tate_parm);
                

                // f_cir briefly holds the angle step 2π/n, and f_cir_fl holds the perimeter n·f_d
                // of the inscribed polygon. Only inv_cir_length is kept from this, because the
                // loop below reuses f_cir and f_cir_fl as column distances.
                f_cir = (float)(((float)System.Math.PI * 2.0) / (float)i_circle_parm);
                // f_d is the chord between two adjacent ring points, 2·sin(π/n)·r. For n = 8 that
                // is about 0.765·r, which makes the perimeter about 6.12·r.
                f_d = (float)(2.0 * (float)System.Math.Sin((float)(f_cir / 2.0f)) * r_circle);
                f_cir_fl = (float)(f_d * (float)i_circle_parm);

                // Column distance is i·f_d and the perimeter is n·f_d, so u works out to i/n
                // whatever r_circle is, apart from float rounding. With 8 columns, column 2 spans
                // u = 0.25 to 0.375.
                inv_cir_length = (float)(1.0 / f_cir_fl);

                circlecup_coord_xy[i_set] = new float[i_tate_parm][][][];

                for (int i_tate = 0; i_tate < i_tate_parm; i_tate++)
                {
                    // f_tate is this row's edge in v and f_tate_fl is the next row's edge. The
                    // last row ends at 1.0.
                    f_tate = (float)((float)i_tate * inv_tate_height);
                    f_tate_fl = (float)((float)(i_tate + 1) * inv_tate_height);

                    circlecup_coord_xy[i_set][i_tate] = new float[i_circle_parm][][];

                    for (int i_circle = 0; i_circle < i_circle_parm; i_circle++)
                    {
                        // These lines overwrite f_cir and f_cir_fl with the distance along the
                        // perimeter to this column's left and right edges.
                        f_cir = (float)((float)i_circle * f_d);
                        f_cir_fl = (float)((float)(i_circle + 1) * f_d);


                        // Corner roles in the wall: ar_coord is (u_i, v_t), ar_coord_down is (u_i,
                        // v_t+1), ar_coord_next is (u_i+1, v_t) and ar_cup_bottom is (u_i+1,
                        // v_t+1). The last column ends at u = 1 instead of wrapping back to 0, so
                        // the seam has its own coordinates.
                        ar_coord = new float[2];
                        ar_coord[0] = (float)(f_cir * inv_cir_length);
                        ar_coord[1] = (float)(f_tate);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(f_cir * inv_cir_length);
                        ar_coord_down[1] = (float)(f_tate_fl);

                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(f_cir_fl * inv_cir_length);
                        ar_coord_next[1] = (float)(f_tate);

                        ar_cup_bottom = new float[2];
                        ar_cup_bottom[0] = (float)(f_cir_fl * inv_cir_length);
                        ar_cup_bottom[1] = (float)(f_tate_fl);

                        // The split runs along the diagonal from ar_coord to ar_cup_bottom: first
                        // (coord, down, bottom), then (bottom, next, coord).
                        circlecup_coord_xy[i_set][i_tate][i_circle] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][0], ar_coord);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][1], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][2], ar_cup_bottom);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][3], ar_cup_bottom);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][4], ar_coord_next);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][5], ar_coord);

                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }
                //4

                i_set = 3;

                // Section 3 repeats the ring-0 cap with v mirrored, computed as 0.5 minus the
                // scaled z, and with its vertices stored as centre, k+1, k. For example, a point
                // at z = -r gives v = 1.0 here but 0.0 in section 0.
                circlecup_coord_xy[i_set] = new float[1][][][];
                circlecup_coord_xy[i_set][0] = new float[i_circle_parm][][];

                for (int k = 0; k < i_circle_parm; k++)
                {
                    ar_coord = new float[2];
                    ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][0][k][0] * inv_r_circle_x2);
                    ar_coord[1] = (float)(0.5 - circlecup_peaks_xyz[1][0][k][2] * inv_r_circle_x2);
                    if (k == (i_circle_parm - 1))
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][0][0][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 - circlecup_peaks_xyz[1][0][0][2] * inv_r_circle_x2);
                    }
                    else
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][0][(k + 1)][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 - circlecup_peaks_xyz[1][0][(k + 1)][2] * inv_r_circle_x2);
                    }

                    circlecup_coord_xy[i_set][0][k] = new float[3][];
                    //上面の三角形を記録
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][0], ar_cup_top_b);

                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][1], ar_coord_next);
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][2], ar_coord);

                    circlecup_coord_xy_count = circlecup_coord_xy_count + 6;
                }

                //5
                i_set = 4;
                // Section 4 repeats the bands with v mirrored and each triangle's vertex order
                // reversed relative to section 1. The first triangle is (j1+1,k), (j1,k),
                // (j1,k+1); the second is (j1,k+1), (j1+1,k+1), (j1+1,k).
                circlecup_coord_xy[i_set] = new float[(i_en_parm - 1)][][][];


                for (int j1 = 0; j1 <= (i_en_parm - 2); j1++)
                {
                    circlecup_coord_xy[i_set][j1] = new float[i_circle_parm][][];

                    for (int k = 0; k < i_circle_parm; k++)
                    {
                        ar_coord = new float[2];
                        ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][0] * inv_r_circle_x2);
                        ar_coord[1] = (float)(0.5 - circlecup_peaks_xyz[1][(j1 + 1)][k][2] * inv_r_circle_x2);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][0] * inv_r_circle_x2);
                        ar_coord_down[1] = (float)(0.5 - circlecup_peaks_xyz[1][j1][k][2] * inv_r_circle_x2);

                        if (k == (i_circle_parm - 1))
                        {
                            ar_coord_next = new float[2];
                            ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][0] * inv_r_circle_x2);
                            ar_coord_next[1] = (float)(0.5 - circlecup_peaks_xyz[1][(j1 + 1)][0][2] * inv_r_circle_x2);

                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1)][0][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 - circlecup_peaks_xyz[1][(j1)][0][2] * inv_r_circle_x2);
                        }
                        else
                        {
                            ar_coord_next = new float[2];
                            ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][0] * inv_r_circle_x2);
                            ar_coord_next[1] = (float)(0.5 - circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][2] * inv_r_circle_x2);

                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1)][(k + 1)][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 - circlecup_peaks_xyz[1][(j1)][(k + 1)][2] * inv_r_circle_x2);
                        }

                        // This uses the same diagonal as section 1; only the vertex order and the
                        // sign on v differ.
                        circlecup_coord_xy[i_set][j1][k] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][0], ar_coord);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][1], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][2], ar_cup_bottom);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][3], ar_cup_bottom);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][4], ar_coord_next);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][5], ar_coord);

                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }

                //6
                i_set = 5;

                // Section 5 repeats the wall with u mirrored as 0.5 - i/n. With 8 columns, u steps
                // 0.5, 0.375 and so on down to -0.5 at the last edge, so this wall spans [-0.5,
                // 0.5] rather than [0, 1].
                inv_tate_height = (float)(1.0 / (float)i_tate_parm);

                f_cir = (float)(((float)System.Math.PI * 2.0) / (float)i_circle_parm);
                f_d = (float)(2.0 * (float)System.Math.Sin((float)(f_cir / 2.0f)) * r_circle);
                f_cir_fl = (float)(f_d * (float)i_circle_parm);

                inv_cir_length = (float)(1.0 / f_cir_fl);

                circlecup_coord_xy[i_set] = new float[i_tate_parm][][][];

                for (int i_tate = 0; i_tate < i_tate_parm; i_tate++)
                {
                    f_tate = (float)((float)i_tate * inv_tate_height);
                    f_tate_fl = (float)((float)(i_tate + 1) * inv_tate_height);

                    circlecup_coord_xy[i_set][i_tate] = new float[i_circle_parm][][];

                    for (int i_circle = 0; i_circle < i_circle_parm; i_circle++)
                    {
                        // As in section 2, these hold distances along the perimeter. Here they are
                        // subtracted from 0.5, which is what mirrors u.
                        f_cir = (float)((float)i_circle * f_d);
                        f_cir_fl = (float)((float)(i_circle + 1) * f_d);


                        ar_coord = new float[2];
                        ar_coord[0] = (float)(0.5 - f_cir * inv_cir_length);
                        ar_coord[1] = (float)(f_tate);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(0.5 - f_cir * inv_cir_length);
                        ar_coord_down[1] = (float)(f_tate_fl);

                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 - f_cir_fl * inv_cir_length);
                        ar_coord_next[1] = (float)(f_tate);

                        ar_cup_bottom = new float[2];
                        ar_cup_bottom[0] = (float)(0.5 - f_cir_fl * inv_cir_length);
                        ar_cup_bottom[1] = (float)(f_tate_fl);

                        // Each triangle runs in reverse relative to section 2, along the same
                        // diagonal: first (bottom, down, coord), then (coord, next, bottom).
                        circlecup_coord_xy[i_set][i_tate][i_circle] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][0], ar_cup_bottom);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][1], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][2], ar_coord);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][3], ar_coord);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][4], ar_coord_next);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][5], ar_cup_bottom);

                        // Once section 5 is done, the total follows the formula given at the
                        // method: caps 12n, bands 24n(i_en_parm - 1), walls 24n·i_tate_parm.
                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }



            }
            else//false  裏面
            {
                // This branch has the same six kinds of section, stored in a different order with
                // different vertex orders: wall, bands, cap, mirrored wall, bands, cap. It resets
                // the count just as the other branch does.
                circlecup_coord_xy_count = 0;

                ar_cup_bottom = new float[2];
                ar_cup_bottom[0] = 0.5f;
                ar_cup_bottom[1] = 0.5f;
                // ar_cup_top_b keeps this centre array. The loops below rebind ar_cup_bottom to
                // new arrays rather than writing into this one, which keeps (0.5, 0.5) intact for
                // the two cap sections.
                ar_cup_top_b = ar_cup_bottom;

                //4辺形とみなして、上面、下面、底を単純に接続する

                //数は増えるが、テクスチャーが楽に処理できる


                circlecup_coord_xy = new float[6][][][][];

                //6
                i_set = 0;

                // Section 0 here matches section 2 of the other branch: u = i/n, v =
                // row/i_tate_parm, with the same triangle order.
                inv_tate_height = (float)(1.0 / (float)i_tate_parm);

                f_cir = (float)(((float)System.Math.PI * 2.0) / (float)i_circle_parm);
                f_d = (float)(2.0 * (float)System.Math.Sin((float)(f_cir / 2.0f)) * r_circle);
                f_cir_fl = (float)(f_d * (float)i_circle_parm);

                inv_cir_length = (float)(1.0 / f_cir_fl);

                circlecup_coord_xy[i_set] = new float[i_tate_parm][][][];

                for (int i_tate = 0; i_tate < i_tate_parm; i_tate++)
                {
                    f_tate = (float)((float)i_tate * inv_tate_height);
                    f_tate_fl = (float)((float)(i_tate + 1) * inv_tate_height);

                    circlecup_coord_xy[i_set][i_tate] = new float[i_circle_parm][][];

                    for (int i_circle = 0; i_circle < i_circle_parm; i_circle++)
                    {
                        f_cir = (float)((float)i_circle * f_d);
                        f_cir_fl = (float)((float)(i_circle + 1) * f_d);


                        ar_coord = new float[2];
                        ar_coord[0] = (float)(f_cir * inv_cir_length);
                        ar_coord[1] = (float)(f_tate);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(f_cir * inv_cir_length);
                        ar_coord_down[1] = (float)(f_tate_fl);

                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(f_cir_fl * inv_cir_length);
                        ar_coord_next[1] = (float)(f_tate);

                        ar_cup_bottom = new float[2];
                        ar_cup_bottom[0] = (float)(f_cir_fl * inv_cir_length);
                        ar_cup_bottom[1] = (float)(f_tate_fl);

                        circlecup_coord_xy[i_set][i_tate][i_circle] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][0], ar_coord);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][1], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][2], ar_cup_bottom);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][3], ar_cup_bottom);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][4], ar_coord_next);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][5], ar_coord);

                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }

                //5
                i_set = 1;
                // The band rows are sized and indexed exactly as in the other branch, but the
                // upper-ring corners swap roles. ar_coord_next is ring j1+1 point k and ar_coord
                // is ring j1+1 point k+1, and v is not mirrored.
                circlecup_coord_xy[i_set] = new float[(i_en_parm - 1)][][][];


                for (int j1 = 0; j1 <= (i_en_parm - 2); j1++)
                {
                    circlecup_coord_xy[i_set][j1] = new float[i_circle_parm][][];

                    for (int k = 0; k < i_circle_parm; k++)
                    {

                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][2] * inv_r_circle_x2);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][0] * inv_r_circle_x2);
                        ar_coord_down[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][2] * inv_r_circle_x2);


                        // When wrapping, point 0 of both rings stands in for point k+1, closing
                        // each band.
                        if (k == (i_circle_parm - 1))
                        {
                            ar_coord = new float[2];
                            ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][0] * inv_r_circle_x2);
                            ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][2] * inv_r_circle_x2);
                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][0][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][0][2] * inv_r_circle_x2);
                        }
                        else
                        {
                            ar_coord = new float[2];
                            ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][0] * inv_r_circle_x2);
                            ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][2] * inv_r_circle_x2);
                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][(k + 1)][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][(k + 1)][2] * inv_r_circle_x2);
                        }


                        // This quad splits along the other diagonal, from (j1, k) to (j1+1, k+1).
                        // The first triangle is (j1,k), (j1+1,k), (j1+1,k+1); the second is
                        // (j1+1,k+1), (j1,k+1), (j1,k).
                        circlecup_coord_xy[i_set][j1][k] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][0], ar_coord_down);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][1], ar_coord_next);

                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][2], ar_coord);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][3], ar_coord);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][4], ar_cup_bottom);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][5], ar_coord_down);

                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }

                //4
                i_set = 2;

                // Section 2 fans around the last ring, i_en_parm - 1, where the caps in the other
                // branch use ring 0. Its vertices are stored as centre, k+1, k.
                circlecup_coord_xy[i_set] = new float[1][][][];
                circlecup_coord_xy[i_set][0] = new float[i_circle_parm][][];

                // j_int is the index of the last ring. For example, i_en_parm = 3 makes it 2.
                j_int = (i_en_parm - 1);

                for (int k = 0; k < i_circle_parm; k++)
                {

                    ar_coord = new float[2];
                    // This cap takes x and z as the bands around it do, so the texture runs on
                    // across the ring they share.
                    ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][j_int][k][0] * inv_r_circle_x2);
                    ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][j_int][k][2] * inv_r_circle_x2);
                    // The last point wraps to point 0 of the same last ring, which closes the fan.
                    if (k == (i_circle_parm - 1))
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][j_int][0][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][j_int][0][2] * inv_r_circle_x2);
                    }
                    else
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][j_int][(k + 1)][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][j_int][(k + 1)][2] * inv_r_circle_x2);
                    }


                    circlecup_coord_xy[i_set][0][k] = new float[3][];
                    //上面の三角形を記録
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][0], ar_cup_top_b);
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][1], ar_coord_next);

                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][2], ar_coord);


                    circlecup_coord_xy_count = circlecup_coord_xy_count + 6;
                }
                //3
                i_set = 3;

                // Section 3 matches section 5 of the other branch: u mirrored as 0.5 - i/n, with
                // triangles (bottom, down, coord) then (coord, next, bottom).
                inv_tate_height = (float)(1.0 / (float)i_tate_parm);

                f_cir = (float)(((float)System.Math.PI * 2.0) / (float)i_circle_parm);
                f_d = (float)(2.0 * (float)System.Math.Sin((float)(f_cir / 2.0f)) * r_circle);
                f_cir_fl = (float)(f_d * (float)i_circle_parm);

                inv_cir_length = (float)(1.0 / f_cir_fl);

                circlecup_coord_xy[i_set] = new float[i_tate_parm][][][];

                for (int i_tate = 0; i_tate < i_tate_parm; i_tate++)
                {
                    f_tate = (float)((float)i_tate * inv_tate_height);
                    f_tate_fl = (float)((float)(i_tate + 1) * inv_tate_height);

                    circlecup_coord_xy[i_set][i_tate] = new float[i_circle_parm][][];

                    for (int i_circle = 0; i_circle < i_circle_parm; i_circle++)
                    {
                        f_cir = (float)((float)i_circle * f_d);
                        f_cir_fl = (float)((float)(i_circle + 1) * f_d);


                        ar_coord = new float[2];
                        ar_coord[0] = (float)(0.5 - f_cir * inv_cir_length);
                        ar_coord[1] = (float)(f_tate);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(0.5 - f_cir * inv_cir_length);
                        ar_coord_down[1] = (float)(f_tate_fl);

                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 - f_cir_fl * inv_cir_length);
                        ar_coord_next[1] = (float)(f_tate);

                        ar_cup_bottom = new float[2];
                        ar_cup_bottom[0] = (float)(0.5 - f_cir_fl * inv_cir_length);
                        ar_cup_bottom[1] = (float)(f_tate_fl);

                        circlecup_coord_xy[i_set][i_tate][i_circle] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][0], ar_cup_bottom);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][1], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][2], ar_coord);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][3], ar_coord);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][4], ar_coord_next);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][i_tate][i_circle][5], ar_cup_bottom);

                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }
                //2
                i_set = 4;
                // Section 4 uses the same bands and corner roles as section 1 of this branch, with
                // each triangle's vertex order reversed. The first triangle is (j1+1,k+1),
                // (j1+1,k), (j1,k); the second is (j1,k), (j1,k+1), (j1+1,k+1).
                circlecup_coord_xy[i_set] = new float[(i_en_parm - 1)][][][];


                for (int j1 = 0; j1 <= (i_en_parm - 2); j1++)
                {
                    circlecup_coord_xy[i_set][j1] = new float[i_circle_parm][][];

                    for (int k = 0; k < i_circle_parm; k++)
                    {

                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][k][2] * inv_r_circle_x2);

                        ar_coord_down = new float[2];
                        ar_coord_down[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][0] * inv_r_circle_x2);
                        ar_coord_down[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][k][2] * inv_r_circle_x2);


                        if (k == (i_circle_parm - 1))
                        {
                            ar_coord = new float[2];
                            ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][0] * inv_r_circle_x2);
                            ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][0][2] * inv_r_circle_x2);
                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][0][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][0][2] * inv_r_circle_x2);
                        }
                        else
                        {
                            ar_coord = new float[2];
                            ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][0] * inv_r_circle_x2);
                            ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][(j1 + 1)][(k + 1)][2] * inv_r_circle_x2);
                            ar_cup_bottom = new float[2];
                            ar_cup_bottom[0] = (float)(0.5 + circlecup_peaks_xyz[1][j1][(k + 1)][0] * inv_r_circle_x2);
                            ar_cup_bottom[1] = (float)(0.5 + circlecup_peaks_xyz[1][j1][(k + 1)][2] * inv_r_circle_x2);
                        }


                        // This keeps the (j1,k)–(j1+1,k+1) diagonal of section 1, so the two band
                        // sections cover identical areas and differ only in vertex order.
                        circlecup_coord_xy[i_set][j1][k] = new float[6][];
                        //底の三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][0], ar_coord);
                        //左上逆三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][1], ar_coord_next);

                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][2], ar_coord_down);
                        //右下正三角形を記録
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][3], ar_coord_down);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][4], ar_cup_bottom);
                        bool_set =
                        FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][j1][k][5], ar_coord);

                        circlecup_coord_xy_count = circlecup_coord_xy_count + 12;
                    }
                }

                //1
                i_set = 5;

                // Section 5 is the last-ring cap again, stored as centre, k, k+1, which is the
                // reverse of section 2. Neither cap in this branch mirrors v.
                circlecup_coord_xy[i_set] = new float[1][][][];
                circlecup_coord_xy[i_set][0] = new float[i_circle_parm][][];

                for (int k = 0; k < i_circle_parm; k++)
                {
                    ar_coord = new float[2];
                    ar_coord[0] = (float)(0.5 + circlecup_peaks_xyz[1][i_en_parm - 1][k][0] * inv_r_circle_x2);
                    ar_coord[1] = (float)(0.5 + circlecup_peaks_xyz[1][i_en_parm - 1][k][2] * inv_r_circle_x2);
                    if (k == (i_circle_parm - 1))
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][i_en_parm - 1][0][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][i_en_parm - 1][0][2] * inv_r_circle_x2);
                    }
                    else
                    {
                        ar_coord_next = new float[2];
                        ar_coord_next[0] = (float)(0.5 + circlecup_peaks_xyz[1][i_en_parm - 1][(k + 1)][0] * inv_r_circle_x2);
                        ar_coord_next[1] = (float)(0.5 + circlecup_peaks_xyz[1][i_en_parm - 1][(k + 1)][2] * inv_r_circle_x2);
                    }


                    circlecup_coord_xy[i_set][0][k] = new float[3][];
                    //上面の三角形を記録
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][0], ar_cup_top_b);
                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][1], ar_coord);

                    bool_set =
                    FigureUtilCommon.ArrayNewCopyFloat2(ref circlecup_coord_xy[i_set][0][k][2], ar_coord_next);



                    // This adds the last cap's 6 floats per triangle, bringing the total to the
                    // same figure as the other branch for the same parameters.
                    circlecup_coord_xy_count = circlecup_coord_xy_count + 6;
                }

            }

            // bool_true is the only value returned, so any call that returns at all yields true.
            return (bool_true);
        }





    }
}
