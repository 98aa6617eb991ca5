/*
 * Generates 2D texture coordinates for the triangles of a cone, and fills 3D peak arrays for a
 * funnel. cone_coord_xy_generate builds a jagged result indexed as
 * [section][band][column][triangle][vertex], where each vertex is an (x, y) pair. It has four
 * sections: two unroll the slanted side into evenly spaced strips, and two project points from
 * cone_peaks_xyz onto a square centred at (0.5, 0.5). The upper flag chooses the order of the
 * sections and the sign of the planar y term, and a running count grows by six for each stored
 * triangle. funnel_peaks_xyz_generate allocates the outer array and hands the filling to a
 * ConstFigureCommon helper chosen by its own flag.
 */
using System;
using GraphicFigureTest;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
    {
    sealed partial class ConstFigureData
        {

        /// <summary>
        /// Replaces cone_coord_xy and resets cone_coord_xy_count, then fills both section by
        /// section. cone_peaks_xyz is read only by the planar sections: the upper branch reads its
        /// section 2 and the lower branch its section 1, using rows 0 to i_cone_en - 1, columns 0
        /// to i_cone_circle_count - 1, and components 0 and 2 of each point. i_cone_en and
        /// i_cone_updown_count must be at least 1, because a negative length in the band
        /// allocations throws. A value of 1 leaves that section with no bands.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean // [bool]
            cone_coord_xy_generate([MarshalAs(UnmanagedType.U1)]Boolean upper,
                                          float[][][][] cone_peaks_xyz,
                                          Single r_cone_circle,
                                          Single cone_height,
                                          int i_cone_circle_count,
                                          int i_cone_updown_count,
                                          int i_cone_en,
                              ref float[][][][][][] cone_coord_xy, ref int cone_coord_xy_count)
            {

            Boolean ret1 = true;
            Boolean ret2;

            int i;
            int j;
            int k;
            int m;
            int n;
            int o;
            int p;

            float sqrt_cone_height_r_cone_circle2;
            float cone_height_div_i_cone_updown_count;
            float peak_div2;
            float peak;
            float peak_temp;
            float peak_prev;
            float peak_prev_temp;
            float peak_updown;
            float peak_updown_temp;
            float slant_len;
            float height_len;
            float calc3;
            float calc4;
            float calc5;
            float calc6;

            float[] array1 = null;
            float[] array2 = null;
            float[] array3 = null;
            float[] array4_chk = null;
            float[] array5_chk = null;

            // Counts the floats written, 2 * 3 per triangle. For example, with 4 columns,
            // i_cone_updown_count 3 and i_cone_en 2, the two fans add 4 * 6 each and the strip
            // sections add 2 * 4 * 12 and 1 * 4 * 12, for 192 in all.
            cone_coord_xy_count = 0;

            if (upper == ret1)
                {
                /*
                    * texture converted x, y for coordinate
                    * 
                    *         0.5
                    *  x = ---------
                    *        r_cone
                    */

                calc3 = 1f * 0.5f / r_cone_circle;

                // Slant length from tip to rim along the side. Its reciprocal calc6 maps slant
                // distances into the 0..1 range of y.
                sqrt_cone_height_r_cone_circle2 = Convert.ToSingle
                    (Math.Sqrt
                    ((cone_height * cone_height) +
                    (r_cone_circle * r_cone_circle)));

                // Length of one slant segment when the side is cut into i_cone_updown_count equal
                // bands, so peak_div2 * calc6 is 1 / i_cone_updown_count. For example, h = 4 and r
                // = 3 give a slant of 5, and with 5 bands each segment is 1 and y steps by 0.2.
                peak_div2 = Convert.ToSingle
                    (sqrt_cone_height_r_cone_circle2 / i_cone_updown_count);

                calc6 = 1f * 1.0f / sqrt_cone_height_r_cone_circle2;

                // Height of one band; with peak_div2 as hypotenuse it forms a right triangle whose
                // other leg is the ring radius computed below.
                cone_height_div_i_cone_updown_count = Convert.ToSingle
                    (cone_height / i_cone_updown_count);

                // Angle between neighbouring columns in radians, e.g. 2π / 4 = π / 2 for four
                // columns.
                peak_updown = Convert.ToSingle(Math.PI) * 2f / i_cone_circle_count;

                // The upper order is: tip fan, slant strips, planar rings from cone_peaks_xyz[2],
                // planar fan into the centre.
                cone_coord_xy = new float[4][][][][][];

                /*******************************************************/
                i = 0;
                // Section 0 has one band of single triangles, one per column, joining the tip to
                // the first ring.
                cone_coord_xy[i] = new float[1][][][][];
                cone_coord_xy[i][0] = new float[i_cone_circle_count][][][];

                // Horizontal radius of the first ring, sqrt(segment² - band height²), which in
                // exact arithmetic equals r_cone_circle / i_cone_updown_count.
                peak_updown_temp = Convert.ToSingle
                    (Math.Sqrt((peak_div2 * peak_div2)
                    - (cone_height_div_i_cone_updown_count * cone_height_div_i_cone_updown_count)));

                // Chord between neighbouring points on that ring: 2 * radius * sin(angle / 2).
                peak = Convert.ToSingle
                    (2.0 * peak_updown_temp * Math.Sin(peak_updown / 2));

                // Sum of the chords around the ring. Dividing by it makes x = peak * j / (peak *
                // N) = j / N, with N = i_cone_circle_count, so x depends only on the column index.
                peak_temp = Convert.ToSingle(peak * i_cone_circle_count);
                calc4 = 1f * 1.0f / peak_temp;
                for (j = 0; j < i_cone_circle_count; j++)
                    {
                    array1 = new float[2];
                    // The left and right rim corners sit at x = j / N and (j + 1) / N, with y = 1
                    // / i_cone_updown_count. For example, N = 4, u = 3 and j = 1 give (0.25,
                    // 0.333) and (0.5, 0.333).
                    array1[0] = Convert.ToSingle(peak * j * calc4);
                    array1[1] = Convert.ToSingle(peak_div2 * calc6);
                    array2 = new float[2];
                    array2[0] = Convert.ToSingle(peak * (j + 1) * calc4);
                    array2[1] = Convert.ToSingle(peak_div2 * calc6);

                    array3 = new float[2];
                    // The tip vertex sits at the middle of the column at y = 0, e.g. (0.375, 0)
                    // for the case above.
                    array3[0] = Convert.ToSingle((array1[0] + array2[0]) / 2f);
                    array3[1] = 0f;

                    cone_coord_xy[i][0][j] = new float[1][][];
                    cone_coord_xy[i][0][j][0] = new float[3][];
                    // Vertex order is tip, left, right.
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][0], array3);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][1], array1);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][2], array2);
                    cone_coord_xy_count += 2 * 3;
                    }
                /*******************************************************/
                i = 1;
                // Section 1 has i_cone_updown_count - 1 bands of quads between ring j + 1 and ring
                // j + 2, each quad split into two triangles.
                cone_coord_xy[i] = new float[i_cone_updown_count - 1][][][][];
                for (j = 0; j < i_cone_updown_count - 1; ++j)
                    {
                    // peak_prev is the chord of the upper ring j + 1 and peak that of the lower
                    // ring j + 2. Each is divided by its own ring's total, so both edges still
                    // land on x = k / N.
                    slant_len = Convert.ToSingle(peak_div2 * (j + 1));
                    height_len = Convert.ToSingle
                        (cone_height_div_i_cone_updown_count * (j + 1));

                    peak_updown_temp = Convert.ToSingle
                        (Math.Sqrt((slant_len * slant_len) -
                                   (height_len * height_len)));
                    peak_prev = Convert.ToSingle
                        (2.0 * peak_updown_temp * Math.Sin(peak_updown / 2.0));

                    peak_prev_temp = Convert.ToSingle(peak_prev * i_cone_circle_count);
                    calc5 = 1f * 1.0f / peak_prev_temp;

                    slant_len = Convert.ToSingle(peak_div2 * (j + 2));
                    height_len = Convert.ToSingle
                        (cone_height_div_i_cone_updown_count * (j + 2));
                    peak_updown_temp = Convert.ToSingle
                        (Math.Sqrt((slant_len * slant_len) -
                                   (height_len * height_len)));

                    peak = Convert.ToSingle
                        (2.0 * peak_updown_temp * Math.Sin(peak_updown / 2.0));

                    peak_temp = Convert.ToSingle(peak * i_cone_circle_count);
                    calc4 = 1f * 1.0f / peak_temp;

                    cone_coord_xy[i][j] = new float[i_cone_circle_count][][][];
                    for (k = 0; k < i_cone_circle_count; ++k)
                        {
                        array3 = new float[2];
                        // array3 and array4_chk lie on the upper edge at y = (j + 1) / u, and
                        // array1 and array2 on the lower edge at y = (j + 2) / u. For u = 3 and j
                        // = 0, the band spans y 0.333 to 0.667.
                        array3[0] = Convert.ToSingle(peak_prev * k * calc5);
                        array3[1] = Convert.ToSingle(peak_div2 * (j + 1) * calc6);

                        array1 = new float[2];
                        array1[0] = Convert.ToSingle(peak * k * calc4);
                        array1[1] = Convert.ToSingle(peak_div2 * (j + 2) * calc6);

                        array4_chk = new float[2];
                        array4_chk[0] = Convert.ToSingle(peak_prev * (k + 1) * calc5);
                        array4_chk[1] = Convert.ToSingle(peak_div2 * (j + 1) * calc6);

                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(peak * (k + 1) * calc4);
                        array2[1] = Convert.ToSingle(peak_div2 * (j + 2) * calc6);

                        // The first triangle is upper-left, lower-left, lower-right; the second is
                        // lower-right, upper-right, upper-left, so the two share the diagonal from
                        // array3 to array2.
                        cone_coord_xy[i][j][k] = new float[2][][];
                        cone_coord_xy[i][j][k][0] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][0][0], array3);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][0][1], array1);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][0][2], array2);
                        cone_coord_xy_count += 2 * 3;
                        cone_coord_xy[i][j][k][1] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][1][0], array2);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][1][1], array4_chk);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][1][2], array3);
                        cone_coord_xy_count += 2 * 3;
                        }
                    }
                /*******************************************************/
                i = 2;
                // Section 2 has i_cone_en - 1 bands between rows j and j + 1 of cone_peaks_xyz[2],
                // each quad again split into two triangles.
                cone_coord_xy[i] = new float[i_cone_en - 1][][][][];
                for (j = 0; j <= i_cone_en - 2; ++j)
                    {
                    cone_coord_xy[i][j] = new float[i_cone_circle_count][][][];
                    for (k = 0; k < i_cone_circle_count; ++k)
                        {
                        array4_chk = new float[2];
                        // Planar projection: x = 0.5 + X * 0.5 / r and y = 0.5 - Z * 0.5 / r, so a
                        // point at distance r from the axis lands on the edge of the unit square.
                        // For example, r = 2 with (X, Z) = (2, 0) gives (1, 0.5), and (0, 2) gives
                        // (0.5, 0).
                        array4_chk[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i][j + 1][k][0] * calc3));
                        array4_chk[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i][j + 1][k][2] * calc3));

                        // Each corner gets a freshly allocated array, so moving references between
                        // array3, array4_chk and array5_chk never changes a corner already
                        // assigned. array3 ends as row j + 1, column k, and array4_chk as row j,
                        // column k.
                        array3 = array4_chk;
                        array5_chk = new float[2];
                        array5_chk[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i][j][k][0] * calc3));
                        array5_chk[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i][j][k][2] * calc3));

                        array4_chk = array5_chk;
                        // The last column takes column 0 as its neighbour, which closes the ring
                        // instead of indexing column N.
                        if (k == i_cone_circle_count - 1)
                            {
                            array5_chk = new float[2];
                            array5_chk[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i][j + 1][0][0] * calc3));
                            array5_chk[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i][j + 1][0][2] * calc3));

                            array1 = array5_chk;
                            array5_chk = new float[2];
                            array5_chk[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i][j][0][0] * calc3));
                            array5_chk[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i][j][0][2] * calc3));

                            array2 = array5_chk;
                            }
                        else
                            {
                            array5_chk = new float[2];
                            array5_chk[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i][j + 1][k + 1][0] * calc3));
                            array5_chk[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i][j + 1][k + 1][2] * calc3));

                            array1 = array5_chk;
                            array5_chk = new float[2];
                            array5_chk[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i][j][k + 1][0] * calc3));
                            array5_chk[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i][j][k + 1][2] * calc3));

                            array2 = array5_chk;
                            }

                        // The triangles are (row j, k + 1), (row j, k), (row j + 1, k) and (row j
                        // + 1, k), (row j + 1, k + 1), (row j, k + 1), sharing the diagonal
                        // between (row j + 1, k) and (row j, k + 1).
                        cone_coord_xy[i][j][k] = new float[2][][];
                        cone_coord_xy[i][j][k][0] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][0][0], array2);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][0][1], array4_chk);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][0][2], array3);
                        cone_coord_xy_count += 2 * 3;
                        cone_coord_xy[i][j][k][1] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][1][0], array3);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][1][1], array1);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][j][k][1][2], array2);
                        cone_coord_xy_count += 2 * 3;
                        }
                    }
                /*******************************************************/
                i = 3;
                // Section 3 fans the last row of cone_peaks_xyz[2] into the centre of the texture.
                cone_coord_xy[i] = new float[1][][][][];
                cone_coord_xy[i][0] = new float[i_cone_circle_count][][][];
                for (j = 0; j < i_cone_circle_count; ++j)
                    {
                    array3 = new float[2];
                    // i - 1 is 2 here, so this reads row i_cone_en - 1 of the same section used by
                    // the planar rings.
                    array3[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i - 1][i_cone_en - 1][j][0] * calc3));
                    array3[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i - 1][i_cone_en - 1][j][2] * calc3));

                    if (j == i_cone_circle_count - 1)
                        {
                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i - 1][i_cone_en - 1][0][0] * calc3));
                        array2[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i - 1][i_cone_en - 1][0][2] * calc3));
                        }
                    else
                        {
                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(0.5 + (cone_peaks_xyz[i - 1][i_cone_en - 1][j + 1][0] * calc3));
                        array2[1] = Convert.ToSingle(0.5 - (cone_peaks_xyz[i - 1][i_cone_en - 1][j + 1][2] * calc3));
                        }

                    // Centre of the planar projection, where a point on the axis maps. Triangle
                    // order is centre, next column, current column.
                    array4_chk = new float[2];
                    array4_chk[0] = 0.5f;
                    array4_chk[1] = 0.5f;

                    array1 = array4_chk;
                    cone_coord_xy[i][0][j] = new float[1][][];
                    cone_coord_xy[i][0][j][0] = new float[3][];
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][0], array1);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][1], array2);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][2], array3);
                    cone_coord_xy_count += 3 * 2;
                    }
                }
            else
                {
                /*
                    * texture converted x, y for coordinate
                    * 
                    *         0.5
                    *  x = ---------
                    *        r_cone
                    */

                calc3 = 1f * 0.5f / r_cone_circle;

                // Uses the same derived sizes as the upper branch; only the section order and the
                // sign of the planar y term differ.
                sqrt_cone_height_r_cone_circle2 = Convert.ToSingle
                    (Math.Sqrt
                    ((cone_height * cone_height) +
                     (r_cone_circle * r_cone_circle)));

                peak_div2 = Convert.ToSingle
                    (sqrt_cone_height_r_cone_circle2 / i_cone_updown_count);

                calc6 = 1f * 1.0f / sqrt_cone_height_r_cone_circle2;

                cone_height_div_i_cone_updown_count = Convert.ToSingle
                    (cone_height / i_cone_updown_count);

                peak_updown = Convert.ToSingle(Math.PI) * 2f / i_cone_circle_count;

                // The lower order is reversed: planar fan from the centre, planar rings from
                // cone_peaks_xyz[1], slant strips, tip fan.
                cone_coord_xy = new float[4][][][][][];

                /*******************************************************/
                /*******************************************************/
                i = 0;
                // Section 0 fans row 0 of cone_peaks_xyz[1] into the centre (0.5, 0.5).
                cone_coord_xy[i] = new float[1][][][][];
                cone_coord_xy[i][0] = new float[i_cone_circle_count][][][];

                array3 = new float[2];
                array3[0] = 0.5f;
                array3[1] = 0.5f;

                // array1 keeps referring to the centre for every column, because array3 is later
                // pointed at new arrays rather than written into.
                array1 = array3;
                for (j = 0; j < i_cone_circle_count; ++j)
                    {

                    array2 = new float[2];
                    // Unlike the upper branch, y adds Z * calc3, so the planar y axis runs the
                    // other way. With r = 2, (X, Z) = (0, 2) maps to (0.5, 1).
                    array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i + 1][0][j][0] * calc3);
                    array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i + 1][0][j][2] * calc3);

                    array4_chk = array2;
                    // Wraps the last column to column 0 to close the fan.
                    if (j == i_cone_circle_count - 1)
                        {
                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i + 1][0][0][0] * calc3);
                        array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i + 1][0][0][2] * calc3);

                        array3 = array2;
                        }
                    else
                        {
                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i + 1][0][j + 1][0] * calc3);
                        array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i + 1][0][j + 1][2] * calc3);

                        array3 = array2;
                        }

                    cone_coord_xy[i][0][j] = new float[1][][];
                    cone_coord_xy[i][0][j][0] = new float[3][];
                    // Vertex order is centre, current column, next column.
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][0], array1);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][1], array4_chk);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][j][0][2], array3);
                    cone_coord_xy_count += 3 * 2;
                    }

                /*******************************************************/
                i = 1;
                // Section 1 has i_cone_en - 1 bands between rows o and o + 1 of cone_peaks_xyz[1],
                // with the same column wrap.
                cone_coord_xy[i] = new float[i_cone_en - 1][][][][];
                for (o = 0; o <= i_cone_en - 2; ++o)
                    {
                    cone_coord_xy[i][o] = new float[i_cone_circle_count][][][];
                    for (p = 0; p < i_cone_circle_count; ++p)
                        {
                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o][p][0] * calc3);
                        array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o][p][2] * calc3);

                        array1 = array2;
                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o + 1][p][0] * calc3);
                        array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o + 1][p][2] * calc3);

                        array4_chk = array2;
                        if (p == i_cone_circle_count - 1)
                            {

                            array2 = new float[2];
                            array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o][0][0] * calc3);
                            array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o][0][2] * calc3);

                            array3 = array2;
                            array2 = new float[2];
                            array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o + 1][0][0] * calc3);
                            array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o + 1][0][2] * calc3);

                            array5_chk = array2;
                            }
                        else
                            {
                            array2 = new float[2];
                            array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o][p + 1][0] * calc3);
                            array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o][p + 1][2] * calc3);

                            array3 = array2;
                            array2 = new float[2];
                            array2[0] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o + 1][p + 1][0] * calc3);
                            array2[1] = Convert.ToSingle(0.5 + cone_peaks_xyz[i][o + 1][p + 1][2] * calc3);

                            array5_chk = array2;
                            }

                        // The triangles are (o, p + 1), (o, p), (o + 1, p) and (o + 1, p), (o + 1,
                        // p + 1), (o, p + 1), sharing the diagonal from (o, p + 1) to (o + 1, p).
                        cone_coord_xy[i][o][p] = new float[2][][];
                        cone_coord_xy[i][o][p][0] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][o][p][0][0], array3);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][o][p][0][1], array1);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][o][p][0][2], array4_chk);
                        cone_coord_xy_count += 3 * 2;
                        cone_coord_xy[i][o][p][1] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][o][p][1][0], array4_chk);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][o][p][1][1], array5_chk);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][o][p][1][2], array3);
                        cone_coord_xy_count += 3 * 2;
                        }
                    }
                /*******************************************************/
                /*******************************************************/
                i = 2;
                // Band m runs from y = m/u to (m+1)/u, as the tip fan's v runs from the rim, and
                // x = n / i_cone_circle_count on both edges.
                cone_coord_xy[i] = new float[i_cone_updown_count - 1][][][][];
                // peak_prev and peak come from rings m + 1 and m + 2 and cancel against their own
                // totals, so only the band index sets y.
                for (m = 0; m <= i_cone_updown_count - 2; ++m)
                    {
                    slant_len = Convert.ToSingle(peak_div2 * (m + 1));
                    height_len = Convert.ToSingle
                        (cone_height_div_i_cone_updown_count * (m + 1));
                    peak_updown_temp = Convert.ToSingle
                        (Math.Sqrt((slant_len * slant_len) -
                                   (height_len * height_len)));

                    peak_prev = Convert.ToSingle
                        (2.0 * peak_updown_temp * Math.Sin(peak_updown / 2));

                    peak_prev_temp = Convert.ToSingle(peak_prev * i_cone_circle_count);
                    calc5 = 1f * 1.0f / peak_prev_temp;

                    slant_len = Convert.ToSingle(peak_div2 * (m + 2));
                    height_len = Convert.ToSingle
                        (cone_height_div_i_cone_updown_count * (m + 2));
                    peak_updown_temp = Convert.ToSingle
                        (Math.Sqrt((slant_len * slant_len) -
                                   (height_len * height_len)));

                    peak = Convert.ToSingle
                        (2.0 * peak_updown_temp * Math.Sin(peak_updown / 2));

                    peak_temp = Convert.ToSingle(peak * i_cone_circle_count);
                    calc4 = 1f * 1.0f / peak_temp;

                    cone_coord_xy[i][m] = new float[i_cone_circle_count][][][];
                    for (n = 0; n < i_cone_circle_count; ++n)
                        {
                        array1 = new float[2];
                        // array1 and array2 are the y = m / u edge at columns n and n + 1, and
                        // array3 and array4_chk the y = (m + 1) / u edge. For u = 3 and m = 1, the
                        // band spans 0.333 to 0.667.
                        array1[0] = Convert.ToSingle((peak_prev) * n * calc5);
                        array1[1] = Convert.ToSingle(peak_div2 * ((m) * calc6));

                        array3 = new float[2];
                        array3[0] = Convert.ToSingle(peak * (n) * calc4);
                        array3[1] = Convert.ToSingle((peak_div2) * ((m + 1)) * calc6);

                        array2 = new float[2];
                        array2[0] = Convert.ToSingle(peak_prev * (n + 1) * calc5);
                        array2[1] = Convert.ToSingle((peak_div2) * ((m)) * calc6);

                        array4_chk = new float[2];
                        array4_chk[0] = Convert.ToSingle(peak * (n + 1) * calc4);
                        array4_chk[1] = Convert.ToSingle((peak_div2) * ((m + 1)) * calc6);

                        // The triangles are (n + 1, m), (n, m), (n, m + 1) and (n, m + 1), (n + 1,
                        // m + 1), (n + 1, m), where the second number is the y step over u.
                        cone_coord_xy[i][m][n] = new float[2][][];
                        cone_coord_xy[i][m][n][0] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][m][n][0][0], array2);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][m][n][0][1], array1);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][m][n][0][2], array3);
                        cone_coord_xy_count += 2 * 3;
                        cone_coord_xy[i][m][n][1] = new float[3][];
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][m][n][1][0], array3);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][m][n][1][1], array4_chk);
                        ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][m][n][1][2], array2);
                        cone_coord_xy_count += 2 * 3;
                        }
                    }

                /*******************************************************/
                i = 3;

                // Section 3 is the tip fan. This computes the radius and chord of the ring one
                // segment from the tip, as in upper section 0.
                peak_temp = Convert.ToSingle
                    (Math.Sqrt((peak_div2 * peak_div2) -
                               (cone_height_div_i_cone_updown_count * cone_height_div_i_cone_updown_count)));

                peak = Convert.ToSingle
                    (2.0 * peak_temp * Math.Sin(peak_updown / 2));

                peak_temp = Convert.ToSingle(peak * i_cone_circle_count);
                // calc3 is reused to hold 1 / (chord * N), overwriting the 0.5 / r scale. This
                // step must stay after both lower planar sections, which need the old value.
                calc3 = 1f * 1.0f / peak_temp;

                cone_coord_xy[i] = new float[1][][][][];
                cone_coord_xy[i][0] = new float[i_cone_circle_count][][][];
                for (k = 0; k < i_cone_circle_count; ++k)
                    {
                    array1 = new float[2];
                    array1[0] = Convert.ToSingle(peak * k * calc3);
                    // Rim corners sit at y = 1 - 1 / u, just past the last strip, since peak_div2
                    // / slant is 1 / u; e.g. u = 3 gives 0.667.
                    array1[1] = Convert.ToSingle(1f - (peak_div2 * (1f / sqrt_cone_height_r_cone_circle2)));

                    array3 = array1;
                    array2 = new float[2];
                    array2[0] = Convert.ToSingle(peak * (k + 1) * calc3);
                    array2[1] = Convert.ToSingle(1f - (peak_div2 * (1f / sqrt_cone_height_r_cone_circle2)));

                    array1 = array2;
                    array2 = new float[2];
                    // The tip sits at the column midpoint with y = 1. For N = 4 and k = 0, the
                    // triangle is (0.25, 0.667), (0, 0.667), (0.125, 1).
                    array2[0] = Convert.ToSingle((array3[0] + array1[0]) / 2f);
                    array2[1] = 1f;

                    array4_chk = array2;
                    cone_coord_xy[i][0][k] = new float[1][][];
                    cone_coord_xy[i][0][k][0] = new float[3][];
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][k][0][0], array1);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][k][0][1], array3);
                    ret2 = FigureUtilCommon.ArrayNewCopyFloat2(ref cone_coord_xy[i][0][k][0][2], array4_chk);
                    cone_coord_xy_count += 3 * 2;
                    }
                }

            // Returns true whenever the method completes, whatever the copy helpers returned.
            ret2 = true;
            return ret2;
            }






        /// <summary>
        /// Allocates funnel_peaks_xyz with two outer slots and lets ConstFigureCommon fill it,
        /// picking the upper or lower helper from upper_bool. Both helpers receive the radius, the
        /// height, a fixed 0f, both counts and start index 0, and write into the ref count. Returns
        /// true whatever the helper returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean // [bool]
        funnel_peaks_xyz_generate([MarshalAs(UnmanagedType.U1)]Boolean upper_bool,
                                            float r_funnel_rotate,
                                            Single funnel_height,
                                            int i_funnel_circle_count,
                                            int i_funnel_updown_count,
                                ref float[][][][] funnel_peaks_xyz, ref int funnel_peaks_xyz_count)
            {
            Boolean ret1 = true;
            Boolean ret2;
            int i = 0;

            if (upper_bool == ret1)
                {
                funnel_peaks_xyz = new float[2][][][];
                i = 0;
                ret2 = ConstFigureCommon.get_peaks_cone_upper_narrow_unti_watch_rotate(
                                r_funnel_rotate,
                                funnel_height, 0f,
                                i_funnel_circle_count, i_funnel_updown_count, i,
                    ref funnel_peaks_xyz, ref funnel_peaks_xyz_count);
                }
            else
                {
                funnel_peaks_xyz = new float[2][][][];
                i = 0;
                ret2 = ConstFigureCommon.get_peaks_cone_lower_narrow_unti_watch_rotate(
                                r_funnel_rotate,
                                funnel_height, 0f,
                                i_funnel_circle_count, i_funnel_updown_count, i,
                    ref funnel_peaks_xyz, ref funnel_peaks_xyz_count);
                }
            ret2 = true;
            return ret2;
            }
        }
    }
