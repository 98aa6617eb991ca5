namespace GraphicFigureTest
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class ConstFigureData
    {
        /// <summary>
        /// Builds the texture coordinates for the boards in six groups. Groups 0–2 are the top
        /// board, the boards on each latitude row and longitude, and the bottom board. Groups 3–5
        /// repeat them with the winding reversed. The nesting is
        /// [group][row][column][segment][0][vertex][u,v], which lines up with the peak arrays. The
        /// returned flag does not reflect the results of the copy calls.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_thincircleboards_coord_xy_generate(float r_leng, int ido_mawari_count, int keido_mawari_count, int circle_count, ref float[][][][][][][] sphered_thincircleboards_coord_xy, ref int sphered_thincircleboards_coord_xy_count)
        {
            int num;
            bool flag;
            float[][][] singleArray;
            int num2;
            int i;
            int i2;
            int i4;
            int num7;
            int num8;
            int num9;
            int num10;
            int num11;
            float num12;
            float num13;
            float[] singleArray2;
            float[] singleArray3;
            float[] singleArray4;
            bool flag2;
            float[] singleArray5 = null;
            singleArray = null;
            singleArray4 = null;
            singleArray3 = null;
            singleArray2 = null;
            // This scale turns r_leng into a texture radius of 0.5. r_leng must not be zero, or
            // the coordinates become NaN.
            num13 = (float) (0.5 / r_leng);
            singleArray2 = new float[] { 0.5f, 0.5f };
            singleArray5 = singleArray2;
            sphered_thincircleboards_coord_xy_count = 0;
            // One full turn (2π) is split evenly among the segments. The last segment's second rim
            // point, at angle circle_count·step, returns to the first rim point, so the disc is
            // closed.
            num12 = 6.2831855f / ((float) circle_count);
            singleArray = new float[circle_count][][];
            num10 = 0;
            while (num10 < circle_count)
            {
                singleArray[num10] = new float[3][];
                singleArray4 = new float[] { 0.5f, 0.5f };
                singleArray[num10][0] = singleArray4;
                // Each segment is a fan triangle: the disc centre, then the rim point at angle i
                // and the rim point at angle i+1. The rim points come from sine for u and cosine
                // for v. Because num13 is 0.5/r_leng, r_leng cancels out, so the rim always has
                // radius 0.5 around (0.5, 0.5) in texture space. For example, with circle_count =
                // 4 the step is π/2, and segment 0 is (0.5,0.5), (0.5,1.0), (1.0,0.5).
                singleArray3 = new float[] { (float) (0.5 + r_leng * (double) (float) Math.Sin((double) num12 * num10) * num13), (float) (0.5 + r_leng * (double) (float) Math.Cos((double) num12 * num10) * num13) };
                singleArray[num10][1] = singleArray3;
                singleArray2 = new float[] { (float) (0.5 + r_leng * (double) (float) Math.Sin((double) num12 * (num10 + 1)) * num13), (float) (0.5 + r_leng * (double) (float) Math.Cos((double) num12 * (num10 + 1)) * num13) };
                singleArray[num10][2] = singleArray2;
                num10++;
            }
            sphered_thincircleboards_coord_xy = new float[6][][][][][][];
            num = 0;
            sphered_thincircleboards_coord_xy[num] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[num][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[num][0][0] = new float[circle_count][][][];
            num7 = 0;
            while (num7 < circle_count)
            {
                sphered_thincircleboards_coord_xy[num][0][0][num7] = new float[1][][];
                sphered_thincircleboards_coord_xy[num][0][0][num7][0] = new float[3][];
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][num7][0][0], singleArray[num7][0]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][num7][0][1], singleArray[num7][1]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][num7][0][2], singleArray[num7][2]);
                // Each triangle adds 6 floats, which is 3 vertices with 2 coordinates each. The
                // total therefore counts floats, not vertices.
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                num7++;
            }
            num = 1;
            // There is one board row for each latitude step except the last, so ido_mawari_count −
            // 1 rows. A value of 1 gives an empty group, and a value below 1 makes the array size
            // negative and throws.
            sphered_thincircleboards_coord_xy[num] = new float[ido_mawari_count - 1][][][][][];
            num2 = 0;
            while (num2 <= (ido_mawari_count - 2))
            {
                sphered_thincircleboards_coord_xy[num][num2] = new float[keido_mawari_count][][][][];
                num9 = 0;
                while (num9 < keido_mawari_count)
                {
                    sphered_thincircleboards_coord_xy[num][num2][num9] = new float[circle_count][][][];
                    num8 = 0;
                    while (num8 < circle_count)
                    {
                        sphered_thincircleboards_coord_xy[num][num2][num9][num8] = new float[1][][];
                        sphered_thincircleboards_coord_xy[num][num2][num9][num8][0] = new float[3][];
                        flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][num2][num9][num8][0][0], singleArray[num8][0]);
                        // The middle-row boards take the rim points in the order [2] then [1].
                        // This gives them the opposite winding from the top and bottom boards.
                        // Groups 3–5 depend on this order when they swap it back.
                        flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][num2][num9][num8][0][1], singleArray[num8][2]);
                        flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][num2][num9][num8][0][2], singleArray[num8][1]);
                        sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                        num8++;
                    }
                    num9++;
                }
                num2++;
            }
            num = 2;
            sphered_thincircleboards_coord_xy[num] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[num][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[num][0][0] = new float[circle_count][][][];
            i = 0;
            while (i < circle_count)
            {
                sphered_thincircleboards_coord_xy[num][0][0][i] = new float[1][][];
                sphered_thincircleboards_coord_xy[num][0][0][i][0] = new float[3][];
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i][0][0], singleArray[i][0]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i][0][1], singleArray[i][1]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i][0][2], singleArray[i][2]);
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                i++;
            }
            num = 3;
            sphered_thincircleboards_coord_xy[num] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[num][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[num][0][0] = new float[circle_count][][][];
            i2 = 0;
            while (i2 < circle_count)
            {
                sphered_thincircleboards_coord_xy[num][0][0][i2] = new float[1][][];
                sphered_thincircleboards_coord_xy[num][0][0][i2][0] = new float[3][];
                // Group 3 is built from group 0 with the first and third vertices swapped, which
                // reverses the triangle winding. Because of this, groups 0–2 must be filled before
                // groups 3–5. Group num−3 is always the matching front group.
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i2][0][0], sphered_thincircleboards_coord_xy[num - 3][0][0][i2][0][2]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i2][0][1], sphered_thincircleboards_coord_xy[num - 3][0][0][i2][0][1]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i2][0][2], sphered_thincircleboards_coord_xy[num - 3][0][0][i2][0][0]);
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                i2++;
            }
            num = 4;
            sphered_thincircleboards_coord_xy[num] = new float[ido_mawari_count - 1][][][][][];
            num2 = 0;
            while (num2 <= (ido_mawari_count - 2))
            {
                sphered_thincircleboards_coord_xy[num][num2] = new float[keido_mawari_count][][][][];
                num11 = 0;
                while (num11 < keido_mawari_count)
                {
                    sphered_thincircleboards_coord_xy[num][num2][num11] = new float[circle_count][][][];
                    num10 = 0;
                    while (num10 < circle_count)
                    {
                        sphered_thincircleboards_coord_xy[num][num2][num11][num10] = new float[1][][];
                        sphered_thincircleboards_coord_xy[num][num2][num11][num10][0] = new float[3][];
                        flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][num2][num11][num10][0][0], sphered_thincircleboards_coord_xy[num - 3][num2][num11][num10][0][2]);
                        flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][num2][num11][num10][0][1], sphered_thincircleboards_coord_xy[num - 3][num2][num11][num10][0][1]);
                        flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][num2][num11][num10][0][2], sphered_thincircleboards_coord_xy[num - 3][num2][num11][num10][0][0]);
                        sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                        num10++;
                    }
                    num11++;
                }
                num2++;
            }
            num = 5;
            sphered_thincircleboards_coord_xy[num] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[num][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[num][0][0] = new float[circle_count][][][];
            i4 = 0;
            while (i4 < circle_count)
            {
                sphered_thincircleboards_coord_xy[num][0][0][i4] = new float[1][][];
                sphered_thincircleboards_coord_xy[num][0][0][i4][0] = new float[3][];
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i4][0][0], sphered_thincircleboards_coord_xy[num - 3][0][0][i4][0][2]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i4][0][1], sphered_thincircleboards_coord_xy[num - 3][0][0][i4][0][1]);
                flag = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[num][0][0][i4][0][2], sphered_thincircleboards_coord_xy[num - 3][0][0][i4][0][0]);
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                i4++;
            }
            flag2 = true;
            return flag2;
        }

        /// <summary>
        /// Builds the line segments around every tube ring from the peaks made by
        /// sphered_tubes_peaks_xyz_generate. The groups are top, middle rows and bottom. The counts
        /// must match the ones used for those peaks, or indexing goes out of range. Peaks are read
        /// at [group][row][column][height][0][point].
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_tubes_lines_xyz_generate(float[][][][][][][] sphered_tubes_peaks_xyz, int ido_count, int keido_count, int circle_count, int height_count, ref float[][][][][][][] sphered_tubes_lines_xyz, ref int sphered_tubes_lines_xyz_count)
        {
            int num;
            int num2;
            int num3;
            int num4;
            int num5;
            int num6;
            int num7;
            int num8;
            int num10;
            int num11;
            int num12;
            bool flag;
            bool flag2;
            sphered_tubes_lines_xyz = new float[3][][][][][][];
            sphered_tubes_lines_xyz_count = 0;
            num = 0;
            num2 = 0;
            num4 = 0;
            sphered_tubes_lines_xyz[num] = new float[1][][][][][];
            sphered_tubes_lines_xyz[num][num2] = new float[1][][][][];
            sphered_tubes_lines_xyz[num][num2][num4] = new float[height_count][][][];
            num7 = 0;
            while (num7 < height_count)
            {
                sphered_tubes_lines_xyz[num][num2][num4][num7] = new float[circle_count][][];
                num12 = 0;
                while (num12 < circle_count)
                {
                    sphered_tubes_lines_xyz[num][num2][num4][num7][num12] = new float[2][];
                    flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num2][num4][num7][num12][0], sphered_tubes_peaks_xyz[0][0][0][num7][0][num12]);
                    // The last point on a ring is joined back to point 0, so each ring forms a
                    // closed loop of circle_count segments.
                    if (num12 != (circle_count - 1))
                    {
                        flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num2][num4][num7][num12][1], sphered_tubes_peaks_xyz[0][0][0][num7][0][num12 + 1]);
                    }
                    else
                    {
                        flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num2][num4][num7][num12][1], sphered_tubes_peaks_xyz[0][0][0][num7][0][0]);
                    }
                    // Each segment adds 6 floats, which is 2 end points with 3 coordinates each.
                    sphered_tubes_lines_xyz_count = sphered_tubes_lines_xyz_count + 6;
                    num12++;
                }
                num7++;
            }
            num = 1;
            // There are ido_count − 1 middle rows, the same as in the peak generator.
            sphered_tubes_lines_xyz[num] = new float[ido_count - 1][][][][][];
            num3 = 0;
            while (num3 <= (ido_count - 2))
            {
                sphered_tubes_lines_xyz[num][num3] = new float[keido_count][][][][];
                num5 = 0;
                while (num5 < keido_count)
                {
                    sphered_tubes_lines_xyz[num][num3][num5] = new float[height_count][][][];
                    num8 = 0;
                    while (num8 < height_count)
                    {
                        sphered_tubes_lines_xyz[num][num3][num5][num8] = new float[circle_count][][];
                        num11 = 0;
                        while (num11 < circle_count)
                        {
                            sphered_tubes_lines_xyz[num][num3][num5][num8][num11] = new float[2][];
                            flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num3][num5][num8][num11][0], sphered_tubes_peaks_xyz[1][num3][num5][num8][0][num11]);
                            if (num11 != (circle_count - 1))
                            {
                                flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num3][num5][num8][num11][1], sphered_tubes_peaks_xyz[1][num3][num5][num8][0][num11 + 1]);
                            }
                            else
                            {
                                flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num3][num5][num8][num11][1], sphered_tubes_peaks_xyz[1][num3][num5][num8][0][0]);
                            }
                            sphered_tubes_lines_xyz_count = sphered_tubes_lines_xyz_count + 6;
                            num11++;
                        }
                        num8++;
                    }
                    num5++;
                }
                num3++;
            }
            num = 2;
            num2 = 0;
            num4 = 0;
            sphered_tubes_lines_xyz[num] = new float[1][][][][][];
            sphered_tubes_lines_xyz[num][num2] = new float[1][][][][];
            sphered_tubes_lines_xyz[num][num2][num4] = new float[height_count][][][];
            num6 = 0;
            while (num6 < height_count)
            {
                sphered_tubes_lines_xyz[num][num2][num4][num6] = new float[circle_count][][];
                num10 = 0;
                while (num10 < circle_count)
                {
                    sphered_tubes_lines_xyz[num][num2][num4][num6][num10] = new float[2][];
                    flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num2][num4][num6][num10][0], sphered_tubes_peaks_xyz[2][0][0][num6][0][num10]);
                    if (num10 != (circle_count - 1))
                    {
                        flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num2][num4][num6][num10][1], sphered_tubes_peaks_xyz[2][0][0][num6][0][num10 + 1]);
                    }
                    else
                    {
                        flag = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[num][num2][num4][num6][num10][1], sphered_tubes_peaks_xyz[2][0][0][num6][0][0]);
                    }
                    sphered_tubes_lines_xyz_count = sphered_tubes_lines_xyz_count + 6;
                    num10++;
                }
                num6++;
            }
            flag2 = true;
            return flag2;
        }

        /// <summary>
        /// Places tube_height_count rings of circle_count points, with radius circle_r, at each
        /// tube position on a sphere of radius r. There is one tube at each pole and one at every
        /// middle latitude/longitude point. When an argument check fails, the method returns false
        /// and leaves both ref outputs as they were.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_tubes_peaks_xyz_generate(float r, float circle_r, float tube_height, int ido_mawari_count, int keido_mawari_count, int circle_count, int tube_height_count, ref float[][][][][][][] sphered_tubes_peaks_xyz, ref int sphered_tubes_peaks_xyz_count)
        {
            int num;
            float[][][][] singleArray;
            int num3;
            int num5 = 0;
            int num6;
            int num7;
            int sphereCount = 0;
            float[] singleArray3;
            float[] singleArray4;
            bool flag2;
            bool flag3;
            float num8;
            float num9;
            float num10;
            float num11;
            float moveX = 0f;
            float moveY = 0f;
            float moveZ = 0f;
            float[] singleArray5;
            float[] singleArray6;
            float[] singleArray7 = null;
            singleArray6 = null;
            singleArray5 = null;
            if (r <= 0f)
            {
                flag2 = false;
            }
            else if (circle_r <= 0f)
            {
                flag2 = false;
            }
            else if (ido_mawari_count <= 2)
            {
                flag2 = false;
            }
            else if (keido_mawari_count <= 2)
            {
                flag2 = false;
            }
            else if (circle_count <= 3)
            {
                flag2 = false;
            }
            else
            {
                sphered_tubes_peaks_xyz_count = 0;
                singleArray = new float[3][][][];
                // The sphere points come in three groups: the top pole, middle rows and the bottom
                // pole. The tubes follow that same layout.
                flag3 = ConstFigureCommon.get_peaks_sphere_at_starting_point(r, ido_mawari_count, keido_mawari_count, 0, ref singleArray, ref sphereCount);
                sphered_tubes_peaks_xyz = new float[3][][][][][][];
                // This is the spacing between rings. For example, tube_height 1 and
                // tube_height_count 4 give steps of 0.25 and rings at 0, 0.25, 0.5 and 0.75. The
                // ring at the full height is never placed. When tube_height_count is 0 the step is
                // infinite, but no rings are built.
                num8 = tube_height / ((float) tube_height_count);
                num = 0;
                num9 = singleArray[num][0][0][0];
                num10 = singleArray[num][0][0][1];
                num11 = singleArray[num][0][0][2];
                sphered_tubes_peaks_xyz[num] = new float[1][][][][][];
                sphered_tubes_peaks_xyz[num][0] = new float[1][][][][];
                sphered_tubes_peaks_xyz[num][0][0] = new float[tube_height_count][][][];
                num6 = 0;
                while (num6 < tube_height_count)
                {
                    // The top tube rises along +y from the pole point, and its rings are laid out
                    // clockwise.
                    singleArray7 = new float[] { num9, (float) (num10 + (double) num8 * num6), num11 };
                    singleArray5 = singleArray7;
                    flag3 = ConstFigureCommon.get_peaks_random_point_flat_circle_watch_rotation(singleArray5, circle_r, circle_count, ref sphered_tubes_peaks_xyz[num][0][0][num6], ref num5);
                    // num5 is written again on every call. The total adds up each ring's count as
                    // it goes, so it must be read right after each call.
                    sphered_tubes_peaks_xyz_count += num5;
                    singleArray5 = null;
                    num6++;
                }
                num = 1;
                sphered_tubes_peaks_xyz[num] = new float[ido_mawari_count - 1][][][][][];
                num3 = 0;
                while (num3 <= (ido_mawari_count - 2))
                {
                    sphered_tubes_peaks_xyz[num][num3] = new float[keido_mawari_count][][][][];
                    num7 = 0;
                    while (num7 < keido_mawari_count)
                    {
                        num9 = singleArray[num][num3][num7][0];
                        num10 = singleArray[num][num3][num7][1];
                        num11 = singleArray[num][num3][num7][2];
                        sphered_tubes_peaks_xyz[num][num3][num7] = new float[tube_height_count][][][];
                        num6 = 0;
                        while (num6 < tube_height_count)
                        {
                            // A middle tube is moved num8·num6 along its own sphere point's
                            // direction, so it stands out from the surface. The same moved point
                            // is passed as both the centre and the direction of the ring.
                            flag3 = ConstFigureCommon.get_points_from_starting_point_move_leng(num9, num10, num11, num8 * num6, ref moveX, ref moveY, ref moveZ);
                            singleArray6 = new float[] { moveX, moveY, moveZ };
                            singleArray4 = singleArray6;
                            flag3 = ConstFigureCommon.get_peaks_circle_from_starting_point_random_rotation(singleArray4, singleArray4, circle_r, circle_count, ref sphered_tubes_peaks_xyz[num][num3][num7][num6], ref num5);
                            sphered_tubes_peaks_xyz_count += num5;
                            num6++;
                        }
                        num7++;
                    }
                    num3++;
                }
                num = 2;
                sphered_tubes_peaks_xyz[num] = new float[1][][][][][];
                sphered_tubes_peaks_xyz[num][0] = new float[1][][][][];
                num9 = singleArray[num][0][0][0];
                num10 = singleArray[num][0][0][1];
                num11 = singleArray[num][0][0][2];
                sphered_tubes_peaks_xyz[num][0][0] = new float[tube_height_count][][][];
                num6 = 0;
                while (num6 < tube_height_count)
                {
                    // The bottom tube goes down along −y from the pole point, and its rings are
                    // laid out anticlockwise, the reverse of the top tube.
                    singleArray7 = new float[] { num9, (float) (num10 - (double) num8 * num6), num11 };
                    singleArray3 = singleArray7;
                    flag3 = ConstFigureCommon.get_peaks_random_point_flat_circle_unti_watch_rotation(singleArray3, circle_r, circle_count, ref sphered_tubes_peaks_xyz[num][0][0][num6], ref num5);
                    sphered_tubes_peaks_xyz_count += num5;
                    num6++;
                }
                flag2 = true;
            }
            return flag2;
        }
    }
}
