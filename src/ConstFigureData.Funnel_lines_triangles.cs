/*
 * Builds line segments and triangle lists for a funnel-shaped mesh from rings of points plus one
 * apex point, all read from funnel_peaks_xyz. The boolean picks the layout. The upper form takes
 * the apex from funnel_peaks_xyz[0][0][0] and the rings from funnel_peaks_xyz[1]. The lower form
 * takes the rings from funnel_peaks_xyz[0] and the apex from funnel_peaks_xyz[1][0][0]. Both
 * methods replace the caller's output array through ref, reset the counter to zero and add three
 * per emitted vertex, so the counter ends as the total number of coordinates. Neither method keeps
 * any state between calls.
 */
using System;

namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
        /// <summary>
        /// Fills funnel_lines_xyz with three groups of two-point segments, indexed
        /// [group][row][circle][endpoint], where each endpoint is a three-float point; groups with
        /// a single row use row index 0. i_funnel_circle is the number of points per ring and
        /// i_funnel_updown the number of rings, and the peaks array must hold at least that many or
        /// indexing throws. Example: 4 points per ring and 3 rings give 4 + 2*4 + 3*4 = 24 segments
        /// in either branch, so funnel_lines_xyz_count ends at 144.
        /// </summary>
        public static Boolean funnel_lines_xyz_generate(
                Boolean upper_bool,
                float[][][][] funnel_peaks_xyz,
                int i_funnel_circle,
                int i_funnel_updown,
                ref float[][][][][] funnel_lines_xyz,
                ref int funnel_lines_xyz_count)
        {
            // The counter is zeroed rather than accumulated, so any value passed in is discarded;
            // each segment below adds 6, one per coordinate of its two endpoints.
            funnel_lines_xyz_count = 0;
            // Upper branch: group 0 fans from the apex at funnel_peaks_xyz[0][0][0] to ring 0,
            // group 1 joins ring r to ring r+1 at the same circle index, and group 2 closes each
            // ring.
            if (upper_bool == true) // create Upper
            {
                // form Line0
                funnel_lines_xyz = new float[3][][][][];
                // The apex fan occupies a single row, so the middle dimension has length 1 and
                // readers must index it with 0.
                funnel_lines_xyz[0] = new float[1][][][];
                // One segment per ring point; with zero points this row is empty and nothing is
                // added to the count.
                funnel_lines_xyz[0][0] = new float[i_funnel_circle][][];
                for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle; i_funnel_circle_id++)
                {
                    // Each segment is a pair of points, with index 0 as the start and index 1 as
                    // the end.
                    funnel_lines_xyz[0][0][i_funnel_circle_id] = new float[2][];
                    // The start is the shared apex and the end is point i of ring 0 in
                    // funnel_peaks_xyz[1], so only ring 0 is connected to the apex.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[0][0][i_funnel_circle_id][0], funnel_peaks_xyz[0][0][0]);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[0][0][i_funnel_circle_id][1], funnel_peaks_xyz[1][0][i_funnel_circle_id]);

                    funnel_lines_xyz_count += 3 + 3;
                }

                // form Line1
                funnel_lines_xyz[1] = new float[i_funnel_updown - 1][][][];
                // There are i_funnel_updown - 1 gaps between i_funnel_updown rings. With one ring
                // this loop does nothing and group 1 is an empty array; with zero rings the
                // allocation just before this loop throws OverflowException for a negative length.
                for (int i_funnel_updown_id=0; i_funnel_updown_id<i_funnel_updown - 1; i_funnel_updown_id++)
                {
                    funnel_lines_xyz[1][i_funnel_updown_id] = new float[i_funnel_circle][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle; i_funnel_circle_id++)
                    {
                        funnel_lines_xyz[1][i_funnel_updown_id][i_funnel_circle_id] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[1][i_funnel_updown_id][i_funnel_circle_id][0], funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id]);
                        // The end point reads ring r + 1, which is why the loop stops one row
                        // early; with 3 rings it emits the links 0→1 and 1→2 only.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[1][i_funnel_updown_id][i_funnel_circle_id][1], funnel_peaks_xyz[1][i_funnel_updown_id + 1][i_funnel_circle_id]);

                        funnel_lines_xyz_count += 3 + 3;
                    }
                }

                // form Line2
                funnel_lines_xyz[2] = new float[i_funnel_updown][][][];
                // Every ring, the last included, gets its closing edges, so this group has
                // i_funnel_updown rows rather than one fewer.
                for (int i_funnel_updown_id=0; i_funnel_updown_id<i_funnel_updown; i_funnel_updown_id++)
                {
                    funnel_lines_xyz[2][i_funnel_updown_id] = new float[i_funnel_circle][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle; i_funnel_circle_id++)
                    {
                        // The last point on a ring wraps back to point 0 so the ring closes; with
                        // 4 points the edges are 0→1, 1→2, 2→3 and 3→0. With a single point, the
                        // only edge runs from that point to itself.
                        if (i_funnel_circle_id == (i_funnel_circle - 1))
                        {
                            funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0], funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1], funnel_peaks_xyz[1][i_funnel_updown_id][0]);

                            funnel_lines_xyz_count += 3 + 3;
                        }
                        else
                        {
                            funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0], funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id]);
                            // This branch never runs for the last index, so i + 1 always stays
                            // inside the ring.
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1], funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id + 1]);

                            funnel_lines_xyz_count += 3 + 3;
                        }
                    }
                }
            }
            else // create Lower
            {
                // form Line0
                funnel_lines_xyz = new float[3][][][][];
                // The lower branch swaps roles: rings come from funnel_peaks_xyz[0] and the apex
                // from funnel_peaks_xyz[1][0][0]. The group order becomes ring-to-ring links
                // first, apex fan second and ring closures third, so a group index means different
                // things in the two branches.
                funnel_lines_xyz[0] = new float[i_funnel_updown - 1][][][];
                for (int i_funnel_updown_id=0; i_funnel_updown_id<i_funnel_updown - 1; i_funnel_updown_id++)
                {
                    funnel_lines_xyz[0][i_funnel_updown_id] = new float[i_funnel_circle][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle; i_funnel_circle_id++)
                    {
                        funnel_lines_xyz[0][i_funnel_updown_id][i_funnel_circle_id] = new float[2][];
                        // Same linking by circle index as upper group 1, but reading
                        // funnel_peaks_xyz[0]; rows run from 0 to i_funnel_updown - 2.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[0][i_funnel_updown_id][i_funnel_circle_id][0], funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[0][i_funnel_updown_id][i_funnel_circle_id][1], funnel_peaks_xyz[0][i_funnel_updown_id + 1][i_funnel_circle_id]);

                        funnel_lines_xyz_count += 3 + 3;
                    }
                }

                // form Line1
                funnel_lines_xyz[1] = new float[1][][][];
                // The fan here starts from the last ring, at index i_funnel_updown - 1, not from
                // ring 0 as in the upper branch. With zero rings that index would be -1, but the
                // group 0 allocation has already thrown by then.
                funnel_lines_xyz[1][0] = new float[i_funnel_circle][][];
                for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle; i_funnel_circle_id++)
                {
                    funnel_lines_xyz[1][0][i_funnel_circle_id] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[1][0][i_funnel_circle_id][0], funnel_peaks_xyz[0][i_funnel_updown - 1][i_funnel_circle_id]);
                    // The ring point is the start and the apex is the end, the reverse of the
                    // upper branch, where the apex is the start.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[1][0][i_funnel_circle_id][1], funnel_peaks_xyz[1][0][0]);

                    funnel_lines_xyz_count += 3 + 3;
                }

                // form Line2
                funnel_lines_xyz[2] = new float[i_funnel_updown][][][];
                // Closing edges for every ring of funnel_peaks_xyz[0], using the same wrap rule as
                // the upper branch.
                for (int i_funnel_updown_id=0; i_funnel_updown_id<i_funnel_updown; i_funnel_updown_id++)
                {
                    funnel_lines_xyz[2][i_funnel_updown_id] = new float[i_funnel_circle][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle; i_funnel_circle_id++)
                    {
                        // The final edge of each ring joins its last point back to point 0 of the
                        // same ring.
                        if (i_funnel_circle_id == (i_funnel_circle - 1))
                        {
                            funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0], funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1], funnel_peaks_xyz[0][i_funnel_updown_id][0]);

                            funnel_lines_xyz_count += 3 + 3;
                        }
                        else
                        {
                            funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0], funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_lines_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1], funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id + 1]);

                            funnel_lines_xyz_count += 3 + 3;
                        }
                    }
                }
            }

            // The result is constant. Bad input shows only as a thrown exception, and because the
            // output is a ref parameter, the caller is then left holding a partly filled array and
            // a partial count.
            return (true);
        }

        /// <summary>
        /// Produces triangles indexed [group][row][circle][triangle][vertex][xyz]. Single-row
        /// groups use row 0; fan cells hold one triangle and cells between rings hold two. Groups 2
        /// and 3 repeat the triangles of groups 0 and 1 with the vertex order reversed, so every
        /// triangle appears once in each winding. The counter adds 9 per triangle. Example: 4
        /// points per ring and 3 rings give 4 + 16 + 4 + 16 = 40 triangles and a count of 360 in
        /// either branch.
        /// </summary>
        public static Boolean funnel_triangles_xyz_generate(
                Boolean upper_bool,
                float[][][][] funnel_peaks_xyz,
                int i_funnel_circle_count,
                int i_funnel_updown_count,
                ref float[][][][][][] funnel_polygons_xyz,
                ref int funnel_polygons_xyz_count)
        {
            // Scratch corners reused across cells. A, B, C and D are reassigned for each cell,
            // except in the upper fans, where A is set once before the loop and held for every
            // cell. D is used only by the two-triangle cells.
            float[] afPolygonPoints_A_xyz = null;
            float[] afPolygonPoints_B_xyz = null;
            float[] afPolygonPoints_C_xyz = null;
            float[] afPolygonPoints_D_xyz = null;

            funnel_polygons_xyz_count = 0;
            // Upper branch: group 0 fans the apex funnel_peaks_xyz[0][0][0] out to ring 0 of
            // funnel_peaks_xyz[1], group 1 fills each band between ring r and ring r+1 with two
            // triangles, and groups 2 and 3 repeat both with the opposite vertex order.
            if (upper_bool == true) // create Upper
            {
                // form Polygon0
                funnel_polygons_xyz = new float[4][][][][][];
                funnel_polygons_xyz[0] = new float[1][][][][];
                // The apex is set once here and stays as vertex A for every fan triangle in this
                // loop.
                FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[0][0][0]);
                funnel_polygons_xyz[0][0] = new float[i_funnel_circle_count][][][];
                for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[1][0][i_funnel_circle_id]);
                    // For the last point, neighbour C wraps to point 0 and closes the fan; with 4
                    // points the fan triangles use ring pairs (0,1), (1,2), (2,3) and (3,0).
                    if (i_funnel_circle_id == i_funnel_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][0][i_funnel_circle_id + 1]);
                    }
                    funnel_polygons_xyz[0][0][i_funnel_circle_id] = new float[1][][];
                    funnel_polygons_xyz[0][0][i_funnel_circle_id][0] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][0][i_funnel_circle_id][0][0], afPolygonPoints_A_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][0][i_funnel_circle_id][0][1], afPolygonPoints_B_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][0][i_funnel_circle_id][0][2], afPolygonPoints_C_xyz);

                    funnel_polygons_xyz_count += 3 + 3 + 3;
                }

                // form Line1
                funnel_polygons_xyz[1] = new float[i_funnel_updown_count - 1][][][][];
                // Each band needs ring r + 1, so there are i_funnel_updown_count - 1 rows; with a
                // single ring this group is an empty array.
                for (int i_funnel_updown_id=0; i_funnel_updown_id<i_funnel_updown_count - 1; i_funnel_updown_id++)
                {
                    funnel_polygons_xyz[1][i_funnel_updown_id] = new float[i_funnel_circle_count][][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                    {
                        // A and C lie on ring r, and B and D on ring r + 1, with C and D one index
                        // further round (wrapping to 0 at the end). In index space, A-B-D-C goes
                        // round the cell's four corners.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[1][i_funnel_updown_id + 1][i_funnel_circle_id]);
                        if (i_funnel_circle_id == i_funnel_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][i_funnel_updown_id][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[1][i_funnel_updown_id + 1][0]);
                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[1][i_funnel_updown_id + 1][i_funnel_circle_id + 1]);
                        }
                        // The cell is split along the A–D diagonal into triangles A, B, D and D,
                        // C, A, which both share that diagonal.
                        funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id] = new float[2][][];

                        funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][0][0], afPolygonPoints_A_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][0][1], afPolygonPoints_B_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][0][2], afPolygonPoints_D_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;

                        funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][1][0], afPolygonPoints_D_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][1][1], afPolygonPoints_C_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][i_funnel_updown_id][i_funnel_circle_id][1][2], afPolygonPoints_A_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;
                    }
                }

                // form Line2
                funnel_polygons_xyz[2] = new float[1][][][][];
                // Group 2 rebuilds the apex fan from the same points but stores it as A, C, B, the
                // reverse of group 0's A, B, C order.
                FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[0][0][0]);
                funnel_polygons_xyz[2][0] = new float[i_funnel_circle_count][][][];
                for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                {
                    afPolygonPoints_B_xyz = funnel_peaks_xyz[1][0][i_funnel_circle_id];
                    // Same wrap rule as group 0: for the last point, C becomes point 0 of ring 0.
                    if (i_funnel_circle_id == i_funnel_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][0][i_funnel_circle_id + 1]);
                    }
                    funnel_polygons_xyz[2][0][i_funnel_circle_id] = new float[1][][];
                    funnel_polygons_xyz[2][0][i_funnel_circle_id][0] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][0][i_funnel_circle_id][0][0], afPolygonPoints_A_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][0][i_funnel_circle_id][0][1], afPolygonPoints_C_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][0][i_funnel_circle_id][0][2], afPolygonPoints_B_xyz);

                    funnel_polygons_xyz_count += 3 + 3 + 3;
                }

                // form Line3
                funnel_polygons_xyz[3] = new float[i_funnel_updown_count - 1][][][][];
                // Group 3 mirrors group 1 cell by cell. D, B, A reverses A, B, D, and A, C, D
                // reverses D, C, A, so the two groups together hold each band triangle in both
                // orders.
                for (int i_funnel_updown_id=0; i_funnel_updown_id<i_funnel_updown_count - 1; i_funnel_updown_id++)
                {
                    funnel_polygons_xyz[3][i_funnel_updown_id] = new float[i_funnel_circle_count][][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[1][i_funnel_updown_id + 1][i_funnel_circle_id]);
                        // The last index wraps C and D to point 0 of their rings, matching the
                        // corners chosen in group 1.
                        if (i_funnel_circle_id == i_funnel_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][i_funnel_updown_id][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[1][i_funnel_updown_id + 1][0]);
                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[1][i_funnel_updown_id][i_funnel_circle_id + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[1][i_funnel_updown_id + 1][i_funnel_circle_id + 1]);
                        }
                        funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id] = new float[2][][];

                        funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][0][0], afPolygonPoints_D_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][0][1], afPolygonPoints_B_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][0][2], afPolygonPoints_A_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;

                        funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][1][0], afPolygonPoints_A_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][1][1], afPolygonPoints_C_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][i_funnel_updown_id][i_funnel_circle_id][1][2], afPolygonPoints_D_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;
                    }
                }

            }
            else // create Lower
            {
                // form Polygon0
                funnel_polygons_xyz = new float[4][][][][][];
                // Lower branch: group 0 fills the bands between consecutive rings of
                // funnel_peaks_xyz[0] as A, B, D and D, C, A, and group 1 fans the last ring to
                // the apex funnel_peaks_xyz[1][0][0] as A, C, B. Groups 2 and 3 hold the same
                // triangles reversed. With zero rings this allocation throws OverflowException.
                funnel_polygons_xyz[0] = new float[i_funnel_updown_count - 1][][][][];
                // The bound <= count - 2 stops at the same row as < count - 1 elsewhere, because
                // each cell reads ring r + 1.
                for (int i_funnel_updown_id=0; i_funnel_updown_id <= (i_funnel_updown_count - 2); i_funnel_updown_id++)
                {
                    funnel_polygons_xyz[0][i_funnel_updown_id] = new float[i_funnel_circle_count][][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[0][i_funnel_updown_id + 1][i_funnel_circle_id]);
                        if (i_funnel_circle_id == i_funnel_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_id][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[0][i_funnel_updown_id + 1][0]);
                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[0][i_funnel_updown_id + 1][i_funnel_circle_id + 1]);
                        }
                        funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id] = new float[2][][];

                        funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][0][0], afPolygonPoints_A_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][0][1], afPolygonPoints_B_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][0][2], afPolygonPoints_D_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;

                        funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][1][0], afPolygonPoints_D_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][1][1], afPolygonPoints_C_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[0][i_funnel_updown_id][i_funnel_circle_id][1][2], afPolygonPoints_A_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;
                    }
                }

                // form Polygon1
                funnel_polygons_xyz[1] = new float[1][][][][];
                // The fan attaches to the last ring, at index i_funnel_updown_count - 1. The apex
                // A is reassigned on each iteration here, not once before the loop as in the upper
                // branch.
                funnel_polygons_xyz[1][0] = new float[i_funnel_circle_count][][][];
                for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[0][i_funnel_updown_count - 1][i_funnel_circle_id]);
                    // The last point wraps C to point 0 of the last ring, closing the fan round
                    // the apex.
                    if (i_funnel_circle_id == i_funnel_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_count - 1][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_count - 1][i_funnel_circle_id + 1]);
                    }
                    FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[1][0][0]);

                    funnel_polygons_xyz[1][0][i_funnel_circle_id] = new float[1][][];

                    funnel_polygons_xyz[1][0][i_funnel_circle_id][0] = new float[3][];
                    // Stored as A, C, B; group 3 below stores the same triangle as A, B, C.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][0][i_funnel_circle_id][0][0], afPolygonPoints_A_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][0][i_funnel_circle_id][0][1], afPolygonPoints_C_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[1][0][i_funnel_circle_id][0][2], afPolygonPoints_B_xyz);

                    funnel_polygons_xyz_count += 3 + 3 + 3;
                }

                // form Polygon2
                funnel_polygons_xyz[2] = new float[i_funnel_updown_count - 1][][][][];
                // Group 2 repeats group 0's cells, using the same corners and the same wrap at the
                // last index.
                for (int i_funnel_updown_id=0; i_funnel_updown_id <= (i_funnel_updown_count - 2); i_funnel_updown_id++)
                {
                    funnel_polygons_xyz[2][i_funnel_updown_id] = new float[i_funnel_circle_count][][][];
                    for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[0][i_funnel_updown_id + 1][i_funnel_circle_id]);
                        if (i_funnel_circle_id == i_funnel_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_id][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[0][i_funnel_updown_id + 1][0]);
                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_id][i_funnel_circle_id + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_D_xyz, funnel_peaks_xyz[0][i_funnel_updown_id + 1][i_funnel_circle_id + 1]);
                        }
                        funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id] = new float[2][][];

                        funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0] = new float[3][];
                        // D, B, A and A, C, D are the reverses of group 0's A, B, D and D, C, A.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0][0], afPolygonPoints_D_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0][1], afPolygonPoints_B_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][0][2], afPolygonPoints_A_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;

                        funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1][0], afPolygonPoints_A_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1][1], afPolygonPoints_C_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[2][i_funnel_updown_id][i_funnel_circle_id][1][2], afPolygonPoints_D_xyz);

                        funnel_polygons_xyz_count += 3 + 3 + 3;
                    }
                }

                // form Polygon3
                funnel_polygons_xyz[3] = new float[1][][][][];
                // Group 3 reverses group 1's fan triangles; the apex A and the last-ring points B
                // and C are picked in the same way.
                funnel_polygons_xyz[3][0] = new float[i_funnel_circle_count][][][];
                for (int i_funnel_circle_id=0; i_funnel_circle_id<i_funnel_circle_count; i_funnel_circle_id++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_B_xyz, funnel_peaks_xyz[0][i_funnel_updown_count - 1][i_funnel_circle_id]);
                    // Same wrap as group 1: the last point pairs with point 0 of the last ring.
                    if (i_funnel_circle_id == i_funnel_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_count - 1][0]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_C_xyz, funnel_peaks_xyz[0][i_funnel_updown_count - 1][i_funnel_circle_id + 1]);
                    }
                    FigureUtilCommon.ArrayNewCopyFloat3(ref afPolygonPoints_A_xyz, funnel_peaks_xyz[1][0][0]);
                    funnel_polygons_xyz[3][0][i_funnel_circle_id] = new float[1][][];

                    funnel_polygons_xyz[3][0][i_funnel_circle_id][0] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][0][i_funnel_circle_id][0][0], afPolygonPoints_A_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][0][i_funnel_circle_id][0][1], afPolygonPoints_B_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref funnel_polygons_xyz[3][0][i_funnel_circle_id][0][2], afPolygonPoints_C_xyz);

                    funnel_polygons_xyz_count += 3 + 3 + 3;
                }
            }

            // As in the line builder, the result is always true. An exception partway through
            // leaves the caller's ref array and counter partly built.
            return (true);
        }
    }
}
