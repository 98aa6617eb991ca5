/*
 * Builds the edge segments and the triangle faces of a bowl-shaped figure from a grid of points
 * computed elsewhere, and returns them as nested float arrays sorted into groups. Both methods
 * read the same input, where one of parabolabowl_peaks_xyz[0] and parabolabowl_peaks_xyz[1] holds
 * a single centre point at [0][0] and the other holds rings indexed [ring][column]. The upper_bool
 * flag picks which one is the centre. The lines method emits spokes between the centre and one end
 * ring, segments between neighbouring rings, and a closed loop around each ring. The triangles
 * method covers the same regions with fan triangles and two-triangle quads, and lays out each
 * region twice with opposite vertex order. Each method sets a running float count and returns
 * true, and the two share no state, so they can be called in any order.
 */
namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        //public func

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool parabolabowl_lines_xyz_generate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool upper_bool, float[][][][] parabolabowl_peaks_xyz, int i_parabolabowl_circle, int i_parabolabowl_updown, ref float[][][][][] parabolabowl_lines_xyz, ref int parabolabowl_lines_xyz_count)
        {
            // Fills parabolabowl_lines_xyz with three groups of two-point segments, each leaf
            // being [2][] endpoints of three floats. bool_work starts true so that the comparison
            // below takes the first branch exactly when upper_bool is true. After that it only
            // holds each copy call's result until it is reset before the return.
            // i_parabolabowl_updown must be at least 1: with 0 the allocation of updown - 1 rows
            // asks for a negative length, which throws OverflowException.
            bool bool_work = true;


            // The incoming value is discarded; from here the count only grows, by six floats for
            // each segment built below.
            parabolabowl_lines_xyz_count = 0;

            ///////////////////////
            if (upper_bool == bool_work)
            {
                // In this branch group 0 holds the spokes from the centre peaks[0][0][0] to ring 0
                // of peaks[1], group 1 holds segments between consecutive rings, and group 2 holds
                // the ring loops.
                parabolabowl_lines_xyz = new float[3][][][][];
                ///////////////////////
                int timecount = 0;
                // A single row, because every spoke shares the one centre point.
                parabolabowl_lines_xyz[timecount] = new float[1][][][];
                parabolabowl_lines_xyz[timecount][0] = new float[i_parabolabowl_circle][][];
                // One spoke per column of ring 0, so i_parabolabowl_circle of them; with 0 columns
                // the group stays empty and the count is unchanged.
                for (int z = 0; z < i_parabolabowl_circle; z = z + 1)
                {
                    parabolabowl_lines_xyz[timecount][0][z] = new float[2][];
                    ///////////////////////////////
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][0][z][0], parabolabowl_peaks_xyz[0][0][0]);
                    // The first endpoint is always the centre; the second is column z of ring 0 in
                    // peaks[1].
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][0][z][1], parabolabowl_peaks_xyz[1][0][z]);
                    // Two endpoints times three coordinates gives 6 floats per segment. With 4
                    // columns and 3 rings this branch builds 4 + 2*4 + 3*4 = 24 segments, so the
                    // count ends at 144.
                    parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                } /*for > z < i_parabolabowl_circle end*/

                ///////////////////////
                timecount = 1;
                // Rows number one fewer than rings because each row joins ring t to ring t + 1; 3
                // rings give 2 rows, and 1 ring gives an empty group.
                parabolabowl_lines_xyz[timecount] = new float[i_parabolabowl_updown - 1][][][];
                for (int t = 0; t < i_parabolabowl_updown - 1; t = t + 1)
                {
                    parabolabowl_lines_xyz[timecount][t] = new float[i_parabolabowl_circle][][];
                    for (int x = 0; x < i_parabolabowl_circle; x = x + 1)
                    {
                        parabolabowl_lines_xyz[timecount][t][x] = new float[2][];
                        ///////////////////////////////

                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][t][x][0], parabolabowl_peaks_xyz[1][t][x]);
                        // Same column x on the next ring; the loop bound keeps t + 1 at most
                        // i_parabolabowl_updown - 1.
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][t][x][1], parabolabowl_peaks_xyz[1][t + 1][x]);
                        parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                    }
                }/*for > t < i_parabolabowl_updown end*/

                ///////////////////////
                timecount = 2;
                // Unlike group 1, every ring, including the last, gets a row here, because each
                // ring is closed on itself.
                parabolabowl_lines_xyz[timecount] = new float[i_parabolabowl_updown][][][];
                for (int e = 0; e < i_parabolabowl_updown; e = e + 1)
                {
                    parabolabowl_lines_xyz[timecount][e] = new float[i_parabolabowl_circle][][];
                    for (int m = 0; m < i_parabolabowl_circle; m = m + 1)
                    {
                        // The last column joins back to column 0 to close the loop. With 4 columns
                        // the segments are 0-1, 1-2, 2-3 and 3-0. With a single column the one
                        // segment runs from that point to itself.
                        if (m == i_parabolabowl_circle - 1)
                        {
                            parabolabowl_lines_xyz[timecount][e][m] = new float[2][];
                            ///////////////////////////////
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][e][m][0], parabolabowl_peaks_xyz[1][e][m]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][e][m][1], parabolabowl_peaks_xyz[1][e][0]);
                            // Both cases add the same 6 floats, so each ring contributes
                            // i_parabolabowl_circle segments.
                            parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                        }
                        else
                        {
                            parabolabowl_lines_xyz[timecount][e][m] = new float[2][];
                            ///////////////////////////////
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][e][m][0], parabolabowl_peaks_xyz[1][e][m]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][e][m][1], parabolabowl_peaks_xyz[1][e][m + 1]);
                            parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                        }
                    }
                }/*for > e < i_parabolabowl_updown end*/
                ///////////////////////
            }
            else
            {
                // In this branch the roles swap: peaks[0] holds the rings and peaks[1][0][0] is
                // the centre. The group order also changes: 0 is between rings, 1 is spokes, 2 is
                // ring loops.
                parabolabowl_lines_xyz = new float[3][][][][];
                ///////////////////////
                int timecount = 0;
                // Again one row fewer than rings, and an updown of 0 makes this length negative.
                parabolabowl_lines_xyz[timecount] = new float[i_parabolabowl_updown - 1][][][];
                for (int r = 0; r < i_parabolabowl_updown - 1; r = r + 1)
                {
                    parabolabowl_lines_xyz[timecount][r] = new float[i_parabolabowl_circle][][];
                    for (int v = 0; v < i_parabolabowl_circle; v = v + 1)
                    {
                        parabolabowl_lines_xyz[timecount][r][v] = new float[2][];
                        ///////////////////////////////
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][r][v][0], parabolabowl_peaks_xyz[0][r][v]);
                        // Joins column v of ring r to the same column on ring r + 1, both in
                        // peaks[0].
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][r][v][1], parabolabowl_peaks_xyz[0][r + 1][v]);
                        parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                    }
                }
                ///////////////////////
                timecount = 1;
                // One row of spokes, all ending at the same centre.
                parabolabowl_lines_xyz[timecount] = new float[1][][][];
                parabolabowl_lines_xyz[timecount][0] = new float[i_parabolabowl_circle][][];
                for (int y = 0; y < i_parabolabowl_circle; y = y + 1)
                {
                    parabolabowl_lines_xyz[timecount][0][y] = new float[2][];
                    ///////////////////////////////
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][0][y][0], parabolabowl_peaks_xyz[0][i_parabolabowl_updown - 1][y]);
                    // Each spoke starts at the last ring, index i_parabolabowl_updown - 1, rather
                    // than ring 0 as in the upper branch, and ends at peaks[1][0][0].
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][0][y][1], parabolabowl_peaks_xyz[1][0][0]);
                    // With 4 columns and 3 rings this branch also totals 2*4 + 4 + 3*4 = 24
                    // segments, or 144 floats.
                    parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                }

                ///////////////////////
                timecount = 2;
                parabolabowl_lines_xyz[timecount] = new float[i_parabolabowl_updown][][][];
                for (int d = 0; d < i_parabolabowl_updown; d = d + 1)
                {
                    parabolabowl_lines_xyz[timecount][d] = new float[i_parabolabowl_circle][][];
                    for (int i = 0; i < i_parabolabowl_circle; i = i + 1)
                    {
                        // Same wrap as the upper branch: the last column pairs with column 0 so
                        // that each ring of peaks[0] closes.
                        if (i == i_parabolabowl_circle - 1)
                        {
                            parabolabowl_lines_xyz[timecount][d][i] = new float[2][];
                            ///////////////////////////////
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][d][i][0], parabolabowl_peaks_xyz[0][d][i]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][d][i][1], parabolabowl_peaks_xyz[0][d][0]);
                            parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                        }
                        else
                        {
                            parabolabowl_lines_xyz[timecount][d][i] = new float[2][];
                            ///////////////////////////////
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][d][i][0], parabolabowl_peaks_xyz[0][d][i]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_lines_xyz[timecount][d][i][1], parabolabowl_peaks_xyz[0][d][i+1]);
                            parabolabowl_lines_xyz_count = parabolabowl_lines_xyz_count + (2 * 3);
                        }
                    }
                }/*for > d < i_parabolabowl_updown end*/
            }/*upper end*/

            // The result is true whatever the individual copy calls returned, so callers cannot
            // detect a failed copy from it.
            bool_work = true;
            return bool_work;
        }

        /// <summary>
        /// Fills parabolabowl_polygons_xyz with four groups laid out as
        /// [row][column][triangle][vertex]. Fan groups hold one triangle per column and quad groups
        /// hold two. The return value and upper_bool marshal as one-byte values across interop. It
        /// has the same ring-count requirement as the lines method, since several groups allocate
        /// i_parabolabowl_updown_count - 1 rows.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool parabolabowl_triangles_xyz_generate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool upper_bool, float[][][][] parabolabowl_peaks_xyz, int i_parabolabowl_circle_count, int i_parabolabowl_updown_count, ref float[][][][][][] parabolabowl_polygons_xyz, ref int parabolabowl_polygons_xyz_count)
        {

            // Only collects copy results; it is set to true again before the return.
            bool bool_work = true;
            // These five vertices are scratch values refreshed on every iteration. In fans,
            // peaks_0 is the centre, peaks_t the current column and peaks_tn the next column. In
            // quads, peaks_tn1 is ring y at column t, peaks_t ring y+1 at column t, peaks_tn2 ring
            // y at the next column, and peaks_tn ring y+1 at the next column.
            float[] peaks_t = null;//t     @@ t_n -> (t+1)_n
            float[] peaks_tn = null;// @@ t_n1 -> t_n2
            float[] peaks_tn1 = null;//t
            float[] peaks_tn2 = null;//t+1
            float[] peaks_0 = null;//0

            // Discards the incoming value; nine floats are added per triangle from here on.
            parabolabowl_polygons_xyz_count = 0;

            // The upper layout uses the centre peaks[0][0][0] and rings from peaks[1]. Groups 0
            // and 1 are the fan and the quads, and groups 2 and 3 repeat them with reversed vertex
            // order.
            if (upper_bool == true)
            {
                parabolabowl_polygons_xyz = new float[4][][][][][];
                ///////////////////////
                int timecount = 0;
                // A single row, because the fan has one centre.
                parabolabowl_polygons_xyz[timecount] = new float[1][][][][];
                parabolabowl_polygons_xyz[timecount][0] = new float[i_parabolabowl_circle_count][][][];
                // Taken once before the loop because every fan triangle shares this vertex.
                bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_0, parabolabowl_peaks_xyz[0][0][0]);
                for (int e = 0; e < i_parabolabowl_circle_count; e = e + 1)
                {
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[1][0][e]);

                    // The last column pairs with column 0 to close the fan. With 4 columns the
                    // triangles are (c,0,1), (c,1,2), (c,2,3) and (c,3,0).
                    if (e == i_parabolabowl_circle_count - 1)
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][0][e + 1]);
                    }

                    // One triangle per column in a fan group.
                    parabolabowl_polygons_xyz[timecount][0][e] = new float[1][][];
                    parabolabowl_polygons_xyz[timecount][0][e][0] = new float[3][];
                    // Vertex order here is centre, current, next; group 2 stores centre, next,
                    // current, which gives the opposite winding.
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][0], peaks_0);
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][1], peaks_t);
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][2], peaks_tn);
                    // Three vertices times three coordinates gives 9 floats per triangle.
                    parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count +  3* 3;

                }/*for > e < i_parabolabowl_circle_count end*/
                ///////////////////////
                timecount = 1;
                // One row per pair of neighbouring rings, so 3 rings give 2 rows.
                parabolabowl_polygons_xyz[timecount] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (int y = 0; y < i_parabolabowl_updown_count - 1; y = y + 1)
                {
                    parabolabowl_polygons_xyz[timecount][y] = new float[i_parabolabowl_circle_count][][][];

                    for (int t = 0; t < i_parabolabowl_circle_count; t = t + 1)
                    {
                        // The wrap case reads column 0 for the next-column corners, so the strip
                        // closes around the ring.
                        if (t == i_parabolabowl_circle_count - 1)
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[1][y][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[1][y + 1][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[1][y][0]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][y + 1][0]);
                        }
                        else
                        {
                            // The four quad corners: ring y and ring y + 1, each at columns t and
                            // t + 1.
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[1][y][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[1][y + 1][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[1][y][t + 1]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][y + 1][t + 1]);
                        }

                        // Two triangles per quad. Both share the diagonal from peaks_tn1 to
                        // peaks_tn, so together they cover the quad without overlap.
                        parabolabowl_polygons_xyz[timecount][y][t] = new float[2][][];
                        parabolabowl_polygons_xyz[timecount][y][t][0] = new float[3][];
                        // First triangle: ring y col t, ring y+1 col t, ring y+1 next col.
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][y][t][0][0], peaks_tn1);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][y][t][0][1], peaks_t);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][y][t][0][2], peaks_tn);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                        parabolabowl_polygons_xyz[timecount][y][t][1] = new float[3][];
                        // Second triangle: ring y+1 next col, ring y next col, ring y col t, with
                        // the same turning sense as the first.
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][y][t][1][0], peaks_tn);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][y][t][1][1], peaks_tn2);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][y][t][1][2], peaks_tn1);
                        // Each quad adds 18 floats. With 4 columns and 3 rings the quad group
                        // holds 16 triangles.
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;
                    }/*for > t < i_parabolabowl_circle_count end*/
                }/*for > y < i_parabolabowl_updown_count end*/
                ///////////////////////
                timecount = 2;
                // Group 2 rebuilds the fan of group 0 from the same centre and ring 0.
                parabolabowl_polygons_xyz[timecount] = new float[1][][][][];
                parabolabowl_polygons_xyz[timecount][0] = new float[i_parabolabowl_circle_count][][][];
                // Re-reads the same centre as before the first fan; peaks_0 was not changed in
                // between.
                bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_0, parabolabowl_peaks_xyz[0][0][0]);
                for (int e = 0; e < i_parabolabowl_circle_count; e = e + 1)
                {
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[1][0][e]);

                    if (e == i_parabolabowl_circle_count - 1)
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][0][e + 1]);
                    }

                    parabolabowl_polygons_xyz[timecount][0][e] = new float[1][][];
                    parabolabowl_polygons_xyz[timecount][0][e][0] = new float[3][];
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][0], peaks_0);
                    // peaks_tn and peaks_t are swapped against group 0, so this copy of each
                    // triangle has the opposite winding.
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][1], peaks_tn);
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][2], peaks_t);
                    // With 4 columns and 3 rings the upper layout totals 4 + 16 + 4 + 16 = 40
                    // triangles, so the count ends at 360.
                    parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                }/*for > e < i_parabolabowl_circle_count end*/

                ///////////////////////
                timecount = 3;
                // Group 3 repeats the quads of group 1 with each triangle's vertex order reversed.
                parabolabowl_polygons_xyz[timecount] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (int i = 0; i < i_parabolabowl_updown_count - 1; i = i + 1)
                {
                    parabolabowl_polygons_xyz[timecount][i] = new float[i_parabolabowl_circle_count][][][];

                    for (int v = 0; v < i_parabolabowl_circle_count; v = v + 1)
                    {
                        // Same column wrap as group 1, so the corners match it one for one.
                        if (v == i_parabolabowl_circle_count - 1)
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[1][i][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[1][i + 1][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[1][i][0]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][i + 1][0]);
                        }
                        else
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[1][i][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[1][i + 1][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[1][i][v + 1]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[1][i + 1][v + 1]);
                        }

                        parabolabowl_polygons_xyz[timecount][i][v] = new float[2][][];
                        parabolabowl_polygons_xyz[timecount][i][v][0] = new float[3][];
                        // Order is (tn, t, tn1), the reverse of group 1's (tn1, t, tn).
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][0][0], peaks_tn);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][0][1], peaks_t);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][0][2], peaks_tn1);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                        parabolabowl_polygons_xyz[timecount][i][v][1] = new float[3][];
                        // Order is (tn1, tn2, tn), the reverse of group 1's (tn, tn2, tn1).
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][1][0], peaks_tn1);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][1][1], peaks_tn2);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][1][2], peaks_tn);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;
                    }/*for > v < i_parabolabowl_circle_count end*/
                }/*for > i < i_parabolabowl_updown_count end*/
            }
            else
            {
                // The lower layout takes rings from peaks[0] and the centre peaks[1][0][0]. Group
                // 0 holds the quads, group 1 the fan, group 2 the reversed quads and group 3 the
                // reversed fan.
                parabolabowl_polygons_xyz = new float[4][][][][][];
                ///////////////////////
                int timecount = 0;
                // One row per pair of neighbouring rings in peaks[0].
                parabolabowl_polygons_xyz[timecount] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (int r = 0; r < i_parabolabowl_updown_count - 1; r = r + 1)
                {
                    parabolabowl_polygons_xyz[timecount][r] = new float[i_parabolabowl_circle_count][][][];

                    for (int t = 0; t < i_parabolabowl_circle_count; t = t + 1)
                    {
                        // The last column pairs with column 0, exactly as in the upper quads.
                        if (t == i_parabolabowl_circle_count - 1)
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[0][r][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[0][r + 1][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[0][r][0]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][r + 1][0]);
                        }
                        else
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[0][r][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[0][r + 1][t]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[0][r][t + 1]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][r + 1][t + 1]);
                        }

                        // Vertex order matches the upper group 1: (tn1, t, tn), then (tn, tn2,
                        // tn1).
                        parabolabowl_polygons_xyz[timecount][r][t] = new float[2][][];
                        parabolabowl_polygons_xyz[timecount][r][t][0] = new float[3][];
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][r][t][0][0], peaks_tn1);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][r][t][0][1], peaks_t);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][r][t][0][2], peaks_tn);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                        parabolabowl_polygons_xyz[timecount][r][t][1] = new float[3][];
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][r][t][1][0], peaks_tn);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][r][t][1][1], peaks_tn2);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][r][t][1][2], peaks_tn1);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;
                    }/*for > t < i_parabolabowl_circle_count end*/
                }/*for > r < i_parabolabowl_updown_count end*/

                ///////////////////////
                timecount = 1;
                // A single fan row around the centre.
                parabolabowl_polygons_xyz[timecount] = new float[1][][][][];
                parabolabowl_polygons_xyz[timecount][0] = new float[i_parabolabowl_circle_count][][][];
                // In this layout the centre comes from peaks[1].
                bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_0, parabolabowl_peaks_xyz[1][0][0]);
                for (int e = 0; e < i_parabolabowl_circle_count; e = e + 1)
                {
                    // The fan uses the last ring, index i_parabolabowl_updown_count - 1, not ring
                    // 0.
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][e]);

                    // With 4 columns the fan is (c,0,1), (c,1,2), (c,2,3) and (c,3,0) in column
                    // terms, stored with next before current.
                    if (e == i_parabolabowl_circle_count - 1)
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0]);
                    }
                    else
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][e + 1]);
                    }

                    parabolabowl_polygons_xyz[timecount][0][e] = new float[1][][];
                    parabolabowl_polygons_xyz[timecount][0][e][0] = new float[3][];
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][0], peaks_0);
                    // Stored as centre, next, current; group 3 swaps the last two.
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][1], peaks_tn);
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][2], peaks_t);
                    // Totals match the upper layout: with 4 columns and 3 rings, 16 + 4 + 16 + 4 =
                    // 40 triangles, or 360 floats.
                    parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                }/*for > e < i_parabolabowl_circle_count end*/

                ///////////////////////
                timecount = 2;
                // Group 2 repeats the quads of group 0 on the same ring pairs.
                parabolabowl_polygons_xyz[timecount] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (int i = 0; i < i_parabolabowl_updown_count - 1; i = i + 1)
                {
                    parabolabowl_polygons_xyz[timecount][i] = new float[i_parabolabowl_circle_count][][][];

                    for (int v = 0; v < i_parabolabowl_circle_count; v = v + 1)
                    {
                        if (v == i_parabolabowl_circle_count - 1)
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[0][i][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[0][i + 1][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[0][i][0]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][i + 1][0]);
                        }
                        else
                        {
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn1, parabolabowl_peaks_xyz[0][i][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[0][i + 1][v]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn2, parabolabowl_peaks_xyz[0][i][v + 1]);
                            bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][i + 1][v + 1]);
                        }

                        parabolabowl_polygons_xyz[timecount][i][v] = new float[2][][];
                        parabolabowl_polygons_xyz[timecount][i][v][0] = new float[3][];
                        // Order is (tn, t, tn1) and then (tn1, tn2, tn), each the reverse of group
                        // 0's triangle.
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][0][0], peaks_tn);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][0][1], peaks_t);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][0][2], peaks_tn1);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                        parabolabowl_polygons_xyz[timecount][i][v][1] = new float[3][];
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][1][0], peaks_tn1);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][1][1], peaks_tn2);
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][i][v][1][2], peaks_tn);
                        parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;
                    }/*for > v < i_parabolabowl_circle_count end*/
                }/*for > i < i_parabolabowl_updown_count end*/
                ///////////////////////
                timecount = 3;
                // Group 3 repeats the fan of group 1.
                parabolabowl_polygons_xyz[timecount] = new float[1][][][][];
                parabolabowl_polygons_xyz[timecount][0] = new float[i_parabolabowl_circle_count][][][];
                // The same centre as group 1, read again.
                bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_0, parabolabowl_peaks_xyz[1][0][0]);
                for (int e = 0; e < i_parabolabowl_circle_count; e = e + 1)
                {
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_t, parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][e]);

                    if (e == i_parabolabowl_circle_count - 1)
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0]);
                    }
                    else
                    {
                        bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref peaks_tn, parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][e + 1]);
                    }

                    parabolabowl_polygons_xyz[timecount][0][e] = new float[1][][];
                    parabolabowl_polygons_xyz[timecount][0][e][0] = new float[3][];
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][0], peaks_0);
                    // Stored as centre, current, next, the reverse of group 1's centre, next,
                    // current.
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][1], peaks_t);
                    bool_work = FigureUtilCommon.ArrayNewCopyFloat3(ref parabolabowl_polygons_xyz[timecount][0][e][0][2], peaks_tn);
                    parabolabowl_polygons_xyz_count = parabolabowl_polygons_xyz_count + 3 * 3;

                }/*for > e < i_parabolabowl_circle_count end*/
            }

            // Every completed call returns true regardless of the copy results collected in
            // bool_work.
            bool_work = true;
            return bool_work;
        }


    }


}
