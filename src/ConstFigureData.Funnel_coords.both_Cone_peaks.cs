/*
 * Generates mesh data for two cone-shaped figures. funnel_coord_xy_generate lays normalized 2D
 * coordinates over a cone surface cut into i_funnel_circle_count columns (n) and
 * i_funnel_updown_count rings (m). It stores three vertices per triangle as
 * [block][row][column][triangle][vertex][u or v] in four blocks: two with u rising from 0 and two
 * mirrored with u falling from 0.5. It adds 6 to the ref count per triangle.
 * both_cone_peaks_xyz_generate checks two heights, then passes the caller's array and count to
 * ConstFigureCommon cone helpers twice, once for slot 0 and once for slot 2. Both methods replace
 * the array passed by ref, and the bool return is marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// 一些常用的參數與公式計算儲存於此
/// </summary>
namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
        // -------------------- funnel_upper_or_lower --------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool funnel_coord_xy_generate(
            [MarshalAs(UnmanagedType.U1)]
            bool upper_bool,
            float r_funnel_rotate, float funnel_height,
            int i_funnel_circle_count, int i_funnel_updown_count,
            ref float[][][][][][] funnel_coord_xy, ref int funnel_coord_xy_count)
        {
            // In the upper case, block 0 is a fan of one triangle per column from v = 0 to ring 1
            // at v = 1/m. Block 1 is m-1 rows of two-triangle quads from v = 1/m to 1, and blocks
            // 2 and 3 repeat both with u mirrored as 0.5 minus the value. In the lower case the
            // quads come first (v 0 to (m-1)/m) and the fan closes at v = 1. Both cases emit 2n +
            // 4n(m-1) triangles; n = 4, m = 3 gives 40 triangles and a count of 240.
            bool func_return = true;

            // Slot indices into the outer array. The lower branch reuses the same four slots with
            // quads in slot 0 and a fan in slot 1, the reverse of the upper branch.
            int lvup_A = 0;
            int lvup_B = 1;
            int lvdn_A = 2;
            int lvdn_B = 3;
            
            float center_line = (float)(0.5 / r_funnel_rotate);
            // Slant length from height and base radius by Pythagoras; height 4 and radius 3 give
            // 5.
            float side_line = (float)(Math.Sqrt((double)funnel_height * funnel_height + r_funnel_rotate * r_funnel_rotate));
            // Slant length of one ring step; slant 5 with m = 5 gives 1.
            float long_side_seg = (float)(side_line / i_funnel_updown_count);
            // Reciprocal of the slant, so k * long_side_seg * side_ratio reduces to k / m, the v
            // coordinate of ring k; with m = 5, ring 2 maps to v = 0.4.
            float side_ratio = (float)(1 / side_line);
            // Height of one ring step; paired with the slant step it gives each ring radius by
            // Pythagoras below.
            float height_seg = (float)(funnel_height / i_funnel_updown_count);

            float short_side_seg, long_vertical_seg, short_vertical_seg, lth, lth_all, lth_all_ratio;
            float lth_front, lth_all_front, lth_all_f_ratio;
            // Angle between neighbouring columns; n = 4 gives pi/2. With n = 0 this is infinite,
            // but every column loop then runs zero times.
            float circle_rad = (float)(2 * Math.PI / i_funnel_circle_count);

            float[] lv_one_x_y_coord_left = null, lv_one_x_y_coord_right = null,
                lv_one_x_y_coord_left2 = null, lv_one_x_y_coord_right2 = null,
                lv_one_x_y_coord_center = null;

            // Replaces whatever array the caller passed, and the count is reset next, so results
            // from earlier calls are not added to.
            funnel_coord_xy = new float[4][][][][][]; // 這其中有4個區塊
            funnel_coord_xy_count = 0;

            // funnel_upper_or_lower
            if (upper_bool == true)
            {
                // --------------------> 第一部分 <--------------------

                funnel_coord_xy[lvup_A] = new float[1][][][][]; // Triangle 組

                // One column per angular step, each holding a single triangle.
                funnel_coord_xy[lvup_A][0] = new float[i_funnel_circle_count][][][]; // 水平, 中間細直線以上是"自己取一半"

                // Radius of the first ring: sqrt(slant step^2 - height step^2) equals r/m, e.g.
                // sqrt(1 - 0.64) = 0.6 for r = 3, h = 4, m = 5.
                short_side_seg = (float)(Math.Sqrt((double)long_side_seg * long_side_seg - (double)height_seg * height_seg));
                // Chord between neighbouring points on that ring. lth_all is the n-gon perimeter
                // and lth_all_ratio its reciprocal, so lth * h * lth_all_ratio is simply h / n and
                // the radius cancels from u. A radius of 0 makes the chord 0 and these products
                // NaN.
                lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                lth_all = (float)(lth * i_funnel_circle_count);
                lth_all_ratio = (float)(1 / lth_all);
                for (int h = 0; h < i_funnel_circle_count; h++)
                {
                    lv_one_x_y_coord_left = new float[2];
                    // u spans h/n to (h+1)/n; n = 4, h = 1 gives 0.25 to 0.5.
                    lv_one_x_y_coord_left[0] = (float)(lth * h * lth_all_ratio);
                    // Both base corners sit on ring 1, at v = 1/m.
                    lv_one_x_y_coord_left[1] = (float)(long_side_seg * side_ratio);

                    lv_one_x_y_coord_right = new float[2];
                    lv_one_x_y_coord_right[0] = (float)(lth * (h + 1) * lth_all_ratio);
                    lv_one_x_y_coord_right[1] = (float)(long_side_seg * side_ratio);

                    lv_one_x_y_coord_center = new float[2]; // 中間這個特製的點
                    // The apex vertex sits at v = 0, centred in u at (2h+1)/(2n); n = 4, h = 1
                    // gives 0.375.
                    lv_one_x_y_coord_center[0] = (float)((lv_one_x_y_coord_left[0] + lv_one_x_y_coord_right[0]) / 2.0);
                    lv_one_x_y_coord_center[1] = 0;

                    funnel_coord_xy[lvup_A][0][h] = new float[1][][];

                    // 這一部分只有1組Triangle
                    funnel_coord_xy[lvup_A][0][h][0] = new float[3][]; // 三角行組
                    // Stored as center, left, right. Each slot is passed by ref while still null,
                    // so the helper can assign it from the temporary pair.
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][0][h][0][0], lv_one_x_y_coord_center);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][0][h][0][1], lv_one_x_y_coord_left);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][0][h][0][2], lv_one_x_y_coord_right);

                    // Six floats per triangle: three vertices of two coordinates each.
                    funnel_coord_xy_count += 6;
                }

                // --------------------> 第二部分 <--------------------
                funnel_coord_xy[lvup_B] = new float[i_funnel_updown_count - 1][][][][];

                // Row v spans ring v+1 to ring v+2, so m-1 rows reach ring m at v = 1. With m = 1
                // this block is an empty array.
                for (int v = 0; v < i_funnel_updown_count - 1; v++)
                {
                    // Radius of the row's inner ring from the scaled slant and height steps, then
                    // its chord and reciprocal perimeter as in block 0.
                    long_vertical_seg = (long_side_seg * (v + 1));
                    short_vertical_seg = (float)(height_seg * (v + 1));
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all = (float)(lth * i_funnel_circle_count);
                    lth_all_ratio = (float)(1 / lth_all);

                    // The same values for the outer ring v+2. Its u for column h is again h/n, so
                    // quad edges line up between rows.
                    long_vertical_seg = (long_side_seg * (v + 2));
                    short_vertical_seg = (float)(height_seg * (v + 2));
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth_front = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all_front = (float)(lth_front * i_funnel_circle_count);
                    lth_all_f_ratio = (float)(1 / lth_all_front);

                    funnel_coord_xy[lvup_B][v] = new float[i_funnel_circle_count][][][]; // 水平
                    for (int h = 0; h < i_funnel_circle_count; h++)
                    {
                        lv_one_x_y_coord_left = new float[2];
                        lv_one_x_y_coord_left[0] = (float)(lth * h * lth_all_ratio);
                        // left and left2 lie on ring v+1 at v = (v+1)/m; right and right2 lie on
                        // ring v+2 at v = (v+2)/m.
                        lv_one_x_y_coord_left[1] = (float)(long_side_seg * (v + 1) * side_ratio);

                        lv_one_x_y_coord_right = new float[2];
                        lv_one_x_y_coord_right[0] = (float)(lth_front * h * lth_all_f_ratio);
                        lv_one_x_y_coord_right[1] = (float)(long_side_seg * (v + 2) * side_ratio);

                        lv_one_x_y_coord_left2 = new float[2];
                        lv_one_x_y_coord_left2[0] = (float)(lth * (h + 1) * lth_all_ratio);
                        lv_one_x_y_coord_left2[1] = (float)(long_side_seg * (v + 1) * side_ratio);

                        lv_one_x_y_coord_right2 = new float[2];
                        lv_one_x_y_coord_right2[0] = (float)(lth_front * (h + 1) * lth_all_f_ratio);
                        lv_one_x_y_coord_right2[1] = (float)(long_side_seg * (v + 2) * side_ratio);

                        // Each cell is a quad split along the left to right2 diagonal into two
                        // triangles.
                        funnel_coord_xy[lvup_B][v][h] = new float[2][][]; // 三角形組
                        
                        // 第一組 Triangle
                        funnel_coord_xy[lvup_B][v][h][0] = new float[3][]; // 可以想像為一個小四方形
                        // First triangle: left, right, right2.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][v][h][0][0], lv_one_x_y_coord_left);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][v][h][0][1], lv_one_x_y_coord_right);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][v][h][0][2], lv_one_x_y_coord_right2);
                        funnel_coord_xy_count += 6;
                        
                        // 第二組 Triangle
                        funnel_coord_xy[lvup_B][v][h][1] = new float[3][];
                        // Second triangle: right2, left2, left, which closes the quad over the
                        // same diagonal.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][v][h][1][0], lv_one_x_y_coord_right2); 
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][v][h][1][1], lv_one_x_y_coord_left2);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][v][h][1][2], lv_one_x_y_coord_left);
                        funnel_coord_xy_count += 6;

                    } // 水平 circle count

                    // funnel_updown_count
                } // 垂直
                
                // --------------------> 第三部分 <--------------------

                funnel_coord_xy[lvdn_A] = new float[1][][][][]; // Triangle 組
                // Mirror of block 0 in u: each column's u is 0.5 minus the block 0 value.
                funnel_coord_xy[lvdn_A][0] = new float[i_funnel_circle_count][][][];

                // Recomputed because block 1's loop left these variables holding the last row's
                // ring values.
                short_side_seg = (float)(Math.Sqrt((double)long_side_seg * long_side_seg - (double)height_seg * height_seg));
                lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                lth_all = (float)(lth * i_funnel_circle_count);
                lth_all_ratio = (float)(1 / lth_all);
                for (int b = 0; b < i_funnel_circle_count; b++)
                {
                    lv_one_x_y_coord_left = new float[2];
                    // u falls from 0.5 - b/n to 0.5 - (b+1)/n. For n = 4 the last column spans
                    // -0.25 to -0.5, so this block covers u from 0.5 down to -0.5.
                    lv_one_x_y_coord_left[0] = (float)(0.5 - lth * b * lth_all_ratio);
                    lv_one_x_y_coord_left[1] = (float)(long_side_seg * side_ratio);

                    lv_one_x_y_coord_right = new float[2];
                    lv_one_x_y_coord_right[0] = (float)(0.5 - lth * (b + 1) * lth_all_ratio);
                    lv_one_x_y_coord_right[1] = (float)(long_side_seg * side_ratio);

                    lv_one_x_y_coord_center = new float[2]; // 中間這個特製的點
                    lv_one_x_y_coord_center[0] = (float)((lv_one_x_y_coord_left[0] + lv_one_x_y_coord_right[0]) / 2.0);
                    lv_one_x_y_coord_center[1] = 0;

                    funnel_coord_xy[lvdn_A][0][b] = new float[1][][];
                    funnel_coord_xy[lvdn_A][0][b][0] = new float[3][];
                    // Order center, right, left. Because right now has the smaller u, the vertices
                    // keep the same u order as block 0's center, left, right.
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][0][b][0][0], lv_one_x_y_coord_center);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][0][b][0][1], lv_one_x_y_coord_right);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][0][b][0][2], lv_one_x_y_coord_left);
                    funnel_coord_xy_count += 6;
                }

                // --------------------> 第四部分 <--------------------

                funnel_coord_xy[lvdn_B] = new float[i_funnel_updown_count - 1][][][][];

                // Same rows as block 1, with c from 0 to m-2, mirrored in u.
                for (int c = 0; c <= i_funnel_updown_count - 2; c++)
                {
                    long_vertical_seg = (long_side_seg * (c + 1));
                    short_vertical_seg = (float)(height_seg * (c + 1));
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all = (float)(lth * i_funnel_circle_count);
                    lth_all_ratio = (float)(1 / lth_all);
                    
                    long_vertical_seg = (long_side_seg * (c + 2));
                    short_vertical_seg = (float)(height_seg * (c + 2));
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth_front = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all_front = (float)(lth_front * i_funnel_circle_count);
                    lth_all_f_ratio = (float)(1 / lth_all_front);

                    funnel_coord_xy[lvdn_B][c] = new float[i_funnel_circle_count][][][]; // 水平
                    for (int d = 0; d < i_funnel_circle_count; d++)
                    {
                        lv_one_x_y_coord_left = new float[2];
                        // Each corner's u is 0.5 minus the block 1 value for the same ring and
                        // column.
                        lv_one_x_y_coord_left[0] = (float)(0.5 - lth * d * lth_all_ratio);
                        lv_one_x_y_coord_left[1] = (float)(long_side_seg * (c + 1) * side_ratio);

                        lv_one_x_y_coord_right = new float[2];
                        lv_one_x_y_coord_right[0] = (float)(0.5 - lth_front * d * lth_all_f_ratio);
                        lv_one_x_y_coord_right[1] = (float)(long_side_seg * (c + 2) * side_ratio);

                        lv_one_x_y_coord_left2 = new float[2];
                        lv_one_x_y_coord_left2[0] = (float)(0.5 - lth * (d + 1) * lth_all_ratio);
                        lv_one_x_y_coord_left2[1] = (float)(long_side_seg * (c + 1) * side_ratio);

                        lv_one_x_y_coord_right2 = new float[2];
                        lv_one_x_y_coord_right2[0] = (float)(0.5 - lth_front * (d + 1) * lth_all_f_ratio);
                        lv_one_x_y_coord_right2[1] = (float)(long_side_seg * (c + 2) * side_ratio);

                        funnel_coord_xy[lvdn_B][c][d] = new float[2][][];
                        
                        // 第一組
                        funnel_coord_xy[lvdn_B][c][d][0] = new float[3][]; // 三角形
                        // Triangles right2, right, left and then left, left2, right2. They share
                        // block 1's left to right2 diagonal with each vertex order reversed.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][c][d][0][0], lv_one_x_y_coord_right2); // 0。左右兩組A兩個頂點
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][c][d][0][1], lv_one_x_y_coord_right);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][c][d][0][2], lv_one_x_y_coord_left);
                        funnel_coord_xy_count += 6;

                        // 第二組
                        funnel_coord_xy[lvdn_B][c][d][1] = new float[3][]; // 三角形
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][c][d][1][0], lv_one_x_y_coord_left); // 1。左右兩組B兩個頂點
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][c][d][1][1], lv_one_x_y_coord_left2);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][c][d][1][2], lv_one_x_y_coord_right2);
                        funnel_coord_xy_count += 6;

                    }
                } // funnel_updown_count U
            }
            // funnel_upper_or_lower
            else
            {
                funnel_coord_xy = new float[4][][][][][];

                // Lower layout: slot 0 holds the quad rows, starting at the full-radius ring at v
                // = 0.
                funnel_coord_xy[lvup_A] = new float[i_funnel_updown_count - 1][][][][]; // funnel_updown_count

                for (int x = 0; x <= i_funnel_updown_count - 2; x++)
                {
                    // Rings are measured back from the full slant, so the radius is sqrt((L - s
                    // x)^2 - (H - h x)^2) = r(m - x)/m and shrinks as x grows. For r = 3, h = 4, m
                    // = 5 and x = 1 this is sqrt(16 - 10.24) = 2.4.
                    long_vertical_seg = (float)(side_line - long_side_seg * x);
                    short_vertical_seg = (float)(funnel_height - height_seg * x);
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all = (float)(lth * i_funnel_circle_count);
                    lth_all_ratio = (float)(1 / lth_all);
                    
                    // Next ring x+1. In the last row, x = m-2, its radius is r/m, and the fan in
                    // slot 1 closes the final step.
                    long_vertical_seg = (float)(side_line - long_side_seg * (x + 1));
                    short_vertical_seg = (float)(funnel_height - height_seg * (x + 1));
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth_front = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all_front = (float)(lth_front * i_funnel_circle_count);
                    lth_all_f_ratio = (float)(1 / lth_all_front);
                    
                    funnel_coord_xy[lvup_A][x] = new float[i_funnel_circle_count][][][]; // i_funnel_circle_count
                    for (int y = 0; y < i_funnel_circle_count; y++)
                    {
                        lv_one_x_y_coord_left = new float[2];
                        lv_one_x_y_coord_left[0] = (float)(lth * y * lth_all_ratio);
                        // v = x/m on the inner edge and (x+1)/m on the outer edge, so these rows
                        // cover v from 0 to (m-1)/m.
                        lv_one_x_y_coord_left[1] = (float)(long_side_seg * x * side_ratio);

                        lv_one_x_y_coord_right = new float[2];
                        lv_one_x_y_coord_right[0] = (float)(lth_front * y * lth_all_f_ratio);
                        lv_one_x_y_coord_right[1] = (float)(long_side_seg * (x + 1) * side_ratio);

                        lv_one_x_y_coord_left2 = new float[2];
                        lv_one_x_y_coord_left2[0] = (float)(lth * (y + 1) * lth_all_ratio);
                        lv_one_x_y_coord_left2[1] = (float)(long_side_seg * x * side_ratio);

                        lv_one_x_y_coord_right2 = new float[2];
                        lv_one_x_y_coord_right2[0] = (float)(lth_front * (y + 1) * lth_all_f_ratio);
                        lv_one_x_y_coord_right2[1] = (float)(long_side_seg * (x + 1) * side_ratio);
                        
                        funnel_coord_xy[lvup_A][x][y] = new float[2][][];
                        
                        // 第一組
                        funnel_coord_xy[lvup_A][x][y][0] = new float[3][];
                        // Same split and vertex order as the upper layout's block 1.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][x][y][0][0], lv_one_x_y_coord_left); // 0。左右兩組A兩個頂點
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][x][y][0][1], lv_one_x_y_coord_right);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][x][y][0][2], lv_one_x_y_coord_right2);
                        funnel_coord_xy_count += 6;
                        
                        funnel_coord_xy[lvup_A][x][y][1] = new float[3][]; // 三角形
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][x][y][1][0], lv_one_x_y_coord_right2); // 1。左右兩組B兩個頂點
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][x][y][1][1], lv_one_x_y_coord_left2);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_A][x][y][1][2], lv_one_x_y_coord_left);
                        funnel_coord_xy_count += 6;
                    }
                } // funnel_updown_count U L



                // Slot 1 holds the fan that closes the surface at v = 1.
                funnel_coord_xy[lvup_B] = new float[1][][][][]; // Triangle 組

                funnel_coord_xy[lvup_B][0] = new float[i_funnel_circle_count][][][]; // 水平
                for (int zp = 0; zp < i_funnel_circle_count; zp++)
                {
                    // These values do not depend on zp. They give the smallest ring, radius r/m,
                    // whose u again reduces to zp/n.
                    short_side_seg = (float)(Math.Sqrt((double)long_side_seg * long_side_seg - (double)height_seg * height_seg));
                    lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all = (float)(lth * i_funnel_circle_count);
                    lth_all_ratio = (float)(1 / lth_all);

                    lv_one_x_y_coord_left = new float[2];
                    lv_one_x_y_coord_left[0] = (float)(lth * zp * lth_all_ratio);
                    // Base corners sit on the last ring at v = 1 - 1/m, and the apex vertex below
                    // gets v = 1.
                    lv_one_x_y_coord_left[1] = (float)(1 - long_side_seg * side_ratio);

                    lv_one_x_y_coord_right = new float[2];
                    lv_one_x_y_coord_right[0] = (float)(lth * (zp + 1) * lth_all_ratio);
                    lv_one_x_y_coord_right[1] = (float)(1 - long_side_seg * side_ratio);

                    lv_one_x_y_coord_center = new float[2]; // 中間這個特製的點
                    lv_one_x_y_coord_center[0] = (float)((lv_one_x_y_coord_left[0] + lv_one_x_y_coord_right[0]) / 2.0);
                    lv_one_x_y_coord_center[1] = 1;

                    funnel_coord_xy[lvup_B][0][zp] = new float[1][][];
                    funnel_coord_xy[lvup_B][0][zp][0] = new float[3][];
                    // Order center, right, left, the reverse of the upper layout's first fan.
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][0][zp][0][0], lv_one_x_y_coord_center);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][0][zp][0][1], lv_one_x_y_coord_right);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvup_B][0][zp][0][2], lv_one_x_y_coord_left);
                    funnel_coord_xy_count += 6;
                }
                


                // Slot 2 mirrors slot 0's quad rows in u around 0.5.
                funnel_coord_xy[lvdn_A] = new float[i_funnel_updown_count - 1][][][][]; // funnel_updown_count

                for (int t = 0; t <= i_funnel_updown_count - 2; t++)
                {
                    // Same shrinking ring radii as slot 0, row for row.
                    long_vertical_seg = (float)(side_line - long_side_seg * t);
                    short_vertical_seg = (float)(funnel_height - height_seg * t);
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all = (float)(lth * i_funnel_circle_count);
                    lth_all_ratio = (float)(1 / lth_all);
                    
                    long_vertical_seg = (float)(side_line - long_side_seg * (t + 1));
                    short_vertical_seg = (float)(funnel_height - height_seg * (t + 1));
                    short_side_seg = (float)(Math.Sqrt(long_vertical_seg * long_vertical_seg - short_vertical_seg * short_vertical_seg));
                    lth_front = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all_front = (float)(lth_front * i_funnel_circle_count);
                    lth_all_f_ratio = (float)(1 / lth_all_front);

                    funnel_coord_xy[lvdn_A][t] = new float[i_funnel_circle_count][][][];
                    for (int s = 0; s < i_funnel_circle_count; s++)
                    {
                        lv_one_x_y_coord_left = new float[2];
                        // Corners use 0.5 minus the slot 0 u, with v from t/m to (t+1)/m.
                        lv_one_x_y_coord_left[0] = (float)(0.5 - lth * s * lth_all_ratio);
                        lv_one_x_y_coord_left[1] = (float)(long_side_seg * t * side_ratio);

                        lv_one_x_y_coord_right = new float[2];
                        lv_one_x_y_coord_right[0] = (float)(0.5 - lth_front * s * lth_all_f_ratio);
                        lv_one_x_y_coord_right[1] = (float)(long_side_seg * (t + 1) * side_ratio);

                        lv_one_x_y_coord_left2 = new float[2];
                        lv_one_x_y_coord_left2[0] = (float)(0.5 - lth * (s + 1) * lth_all_ratio);
                        lv_one_x_y_coord_left2[1] = (float)(long_side_seg * t * side_ratio);

                        lv_one_x_y_coord_right2 = new float[2];
                        lv_one_x_y_coord_right2[0] = (float)(0.5 - lth_front * (s + 1) * lth_all_f_ratio);
                        lv_one_x_y_coord_right2[1] = (float)(long_side_seg * (t + 1) * side_ratio);

                        funnel_coord_xy[lvdn_A][t][s] = new float[2][][];
                        
                        // 第一組
                        funnel_coord_xy[lvdn_A][t][s][0] = new float[3][];
                        // Same vertex order as the upper layout's block 3.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][t][s][0][0], lv_one_x_y_coord_right2); // 0。左右兩組A兩個頂點
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][t][s][0][1], lv_one_x_y_coord_right);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][t][s][0][2], lv_one_x_y_coord_left);
                        funnel_coord_xy_count += 6;
                        
                        funnel_coord_xy[lvdn_A][t][s][1] = new float[3][]; // 三角形
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][t][s][1][0], lv_one_x_y_coord_left); // 1。左右兩組B兩個頂點
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][t][s][1][1], lv_one_x_y_coord_left2);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_A][t][s][1][2], lv_one_x_y_coord_right2);
                        funnel_coord_xy_count += 6;
                    }
                } // funnel_updown_count L U

                // Slot 3 mirrors the closing fan in u.
                funnel_coord_xy[lvdn_B] = new float[1][][][][]; // Triangle 組

                funnel_coord_xy[lvdn_B][0] = new float[i_funnel_circle_count][][][];
                for (int p = 0; p < i_funnel_circle_count; p++)
                {
                    // These values do not depend on p, as in slot 1.
                    short_side_seg = (float)(Math.Sqrt((double)long_side_seg * long_side_seg - (double)height_seg * height_seg));
                    lth = (float)(2 * short_side_seg * Math.Sin((double)circle_rad / 2));
                    lth_all = (float)(lth * i_funnel_circle_count);
                    lth_all_ratio = (float)(1 / lth_all);

                    lv_one_x_y_coord_left = new float[2];
                    lv_one_x_y_coord_left[0] = (float)(0.5 - lth * p * lth_all_ratio);
                    lv_one_x_y_coord_left[1] = (float)(1 - long_side_seg * side_ratio);

                    lv_one_x_y_coord_right = new float[2];
                    lv_one_x_y_coord_right[0] = (float)(0.5 - lth * (p + 1) * lth_all_ratio);
                    lv_one_x_y_coord_right[1] = (float)(1 - long_side_seg * side_ratio);

                    lv_one_x_y_coord_center = new float[2]; // 中間這個特製的點
                    lv_one_x_y_coord_center[0] = (float)((lv_one_x_y_coord_left[0] + lv_one_x_y_coord_right[0]) / 2.0);
                    lv_one_x_y_coord_center[1] = 1;

                    funnel_coord_xy[lvdn_B][0][p] = new float[1][][];
                    funnel_coord_xy[lvdn_B][0][p][0] = new float[3][];
                    // Order center, left, right; with u mirrored, right now has the smaller u.
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][0][p][0][0], lv_one_x_y_coord_center);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][0][p][0][1], lv_one_x_y_coord_left);
                    FigureUtilCommon.ArrayNewCopyFloat2(ref funnel_coord_xy[lvdn_B][0][p][0][2], lv_one_x_y_coord_right);
                    funnel_coord_xy_count += 6;
                } // 水平
            }

            // No path in this method sets the result to false.
            return func_return;
        }

        // -------------------- both_cone_peaks --------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool both_cone_peaks_xyz_generate(
            [MarshalAs(UnmanagedType.U1)]
            bool upper,
            float r_both_cone_rotate, float both_cone_first_height, float both_cone_second_height,
            int i_both_cone_circle_count, int i_both_cone_updown_first_count, int i_both_cone_updown_second_count,
            ref float[][][][] both_cone_peaks_xyz, ref int both_cone_peaks_xyz_count)
        {
            // Rejects bad heights before touching either output, then builds a four-slot array. A
            // ConstFigureCommon cone helper fills slot 0 from the first height and first row
            // count, and another fills slot 2 from the second height and second count. upper and
            // the sign of the second height choose the helpers. A negative second height is
            // negated before it is passed, and the third argument differs per case. Example: first
            // 5, second 3 passes; first 3, second 5 returns false; first 3, second -5 passes
            // because a negative second height is not compared with the first.
            bool func_return = true;
            
            // Slot indices handed to the helpers; slots 1 and 3 are never passed here.
            int lvzero_A = 0;
            int lvone_B = 2;
            
            // -------------------- 初始值判斷 --------------------
            if (both_cone_first_height <= 0)
            {
                // Early exits leave both ref outputs as the caller passed them; the count is not
                // reset on failure.
                func_return = false;
                return func_return;
            }
            else if (both_cone_second_height == 0)
            {
                // Zero is rejected because the sign of the second height picks a branch below, and
                // no branch takes zero.
                func_return = false;
                return func_return;
            }
            else if ((both_cone_second_height >= 0) && (both_cone_first_height < both_cone_second_height))
            {
                // A positive second height may not exceed the first; equal heights pass.
                func_return = false;
                return func_return;
            }
            
            // 初始值
            both_cone_peaks_xyz_count = 0;

            // -------------------- both_cone_peak --------------------
            
            if (upper == true)
            {
                // Both helper calls share the ref count, which is reset to 0 after the checks, so
                // the slot 2 call receives the value the slot 0 call left.
                if (both_cone_second_height > 0)
                {
                    both_cone_peaks_xyz = new float[4][][][]; // 這其中有4個區塊
                    
                    // 第一部分：上錐型，3D繪製是 陰影下方錐角(0根基)!

                    // zero 0型圖
                    lvzero_A = 0;
                    // Slot 0: the upper helper with the first height, third argument 0 and the
                    // first row count.
                    ConstFigureCommon.get_peaks_cone_upper_narrow_unti_watch_rotate(r_both_cone_rotate,
                        both_cone_first_height, 0,
                        i_both_cone_circle_count, i_both_cone_updown_first_count,
                        lvzero_A,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);

                    // one 1型圖
                    lvone_B = 2;
                    // Slot 2: the same helper with the second height, which the checks keep within
                    // (0, first].
                    ConstFigureCommon.get_peaks_cone_upper_narrow_unti_watch_rotate(r_both_cone_rotate,
                        both_cone_second_height, 0,
                        i_both_cone_circle_count, i_both_cone_updown_second_count,
                        lvone_B,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);
                }
                else
                {
                    // 第二部分：0-上面.當第二參數兩個大於0,則涵蓋右下角雙型,當第二楞鏡型為0或負數則運算當下端環狀之方程式
                    both_cone_peaks_xyz = new float[4][][][]; // 這其中有4個區塊

                    // zero 0型圖
                    lvzero_A = 0;
                    // Here the second height is negative, since zero was rejected.
                    ConstFigureCommon.get_peaks_cone_upper_narrow_unti_watch_rotate(r_both_cone_rotate,
                        both_cone_first_height, 0,
                        i_both_cone_circle_count, i_both_cone_updown_first_count,
                        lvzero_A,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);

                    // one 1型圖
                    lvone_B = 2;
                    // Slot 2 switches to the lower helper. It gets the negated second height as a
                    // positive value and the original negative value as the third argument; second
                    // = -2 gives 2 and -2.
                    ConstFigureCommon.get_peaks_cone_lower_narrow_unti_watch_rotate(r_both_cone_rotate,
                        (0 - both_cone_second_height), both_cone_second_height,
                        i_both_cone_circle_count, i_both_cone_updown_second_count,
                        lvone_B,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);
                }

            } // upper
            else
            {
                // Zero was rejected, so this branch sees only 0 < second <= first.
                if (both_cone_second_height >= 0)
                {
                    // 第三部分：下錐型，3D繪製是 陰影上方錐角(鋼筆尖端)!

                    both_cone_peaks_xyz = new float[4][][][]; // 這其中有4個區塊

                    // zero 0型圖
                    lvzero_A = 0;
                    // Slot 0: the lower helper with the first height and third argument 0.
                    ConstFigureCommon.get_peaks_cone_lower_narrow_unti_watch_rotate(r_both_cone_rotate,
                        both_cone_first_height, 0,
                        i_both_cone_circle_count, i_both_cone_updown_first_count,
                        lvzero_A,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);

                    // one 1型圖
                    lvone_B = 2;
                    // The third argument is first - second, never negative here; heights 5 and 3
                    // give 2.
                    ConstFigureCommon.get_peaks_cone_lower_narrow_unti_watch_rotate(r_both_cone_rotate,
                        both_cone_second_height, (both_cone_first_height - both_cone_second_height),
                        i_both_cone_circle_count, i_both_cone_updown_second_count,
                        lvone_B,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);
                }
                else
                {
                    // 第四部分：0-下面
                    both_cone_peaks_xyz = new float[4][][][]; // 這其中有4個區塊

                    // zero 0型圖
                    lvzero_A = 0;
                    // Negative second height with upper false.
                    ConstFigureCommon.get_peaks_cone_lower_narrow_unti_watch_rotate(r_both_cone_rotate,
                        both_cone_first_height, 0,
                        i_both_cone_circle_count, i_both_cone_updown_first_count,
                        lvzero_A,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);

                    // one 1型圖
                    lvone_B = 2;
                    // Slot 2 uses the upper helper with the negated second height and the first
                    // height as the third argument; first 5 and second -2 give 2 and 5.
                    ConstFigureCommon.get_peaks_cone_upper_narrow_unti_watch_rotate(r_both_cone_rotate,
                        (0 - both_cone_second_height), both_cone_first_height,
                        i_both_cone_circle_count, i_both_cone_updown_second_count,
                        lvone_B,
                        ref both_cone_peaks_xyz, ref both_cone_peaks_xyz_count);
                }
            }

            // True whenever the checks pass; nothing after them changes it.
            return func_return;
        }
        
    } // ConstFigureData

} // GraphicFigureTest
