/*
 * Builds a triangle list for a figure made of a fan-shaped cap, ring bands around that cap and a
 * side wall, using a grid of precomputed vertex positions. circlecup_peaks_xyz is read as
 * [group][row][segment]. Group 1 always holds the rings that form the cap edge and the bands.
 * Group 0 and group 2 swap roles with upper_bool: one supplies the single cap center point and the
 * other supplies the side wall rows. The result is laid out as [kind][row][segment][vertex][xyz]
 * with six kinds, where kinds 3 to 5 repeat kinds 0 to 2 with reversed vertex order, so each
 * surface exists facing both ways. Every ring closes by pairing its last segment with segment 0,
 * so the input needs no duplicated seam vertex. circlecup_polygons_xyz_count accumulates the
 * number of floats written, at 3 per vertex.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
        // get xyz-coordinates data for figure
        /// <summary>
        /// Obtain xyz coordinates data for all polygons of figure.
        /// </summary>
        /// <param name="upper_bool">Flag to select which vertex groups form the cap planes of the figure</param>
        /// <param name="circlecup_peaks_xyz">The xyz coordinates of all vertexes to be used by all polygons</param>
        /// <param name="i_circle_parm">Number of circumferential splits of figure</param>
        /// <param name="i_tate_parm">Number of column splits of figure</param>
        /// <param name="i_en_parm">Number of row splits of figure</param>
        /// <param name="circlecup_polygons_xyz">The xyz coordinates of all vertexes to be used by polygons that constitute the figure
        /// ----every plane is stored once more in reverse vertex order</param>
        /// <param name="circlecup_polygons_xyz_count">Number of float parameters at xyz vertex coordinates data</param>
        /// <returns>always true</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool circlecup_triangles_xyz_generate([MarshalAs(UnmanagedType.U1)]bool upper_bool,
                                         float[][][][] circlecup_peaks_xyz, 
                                            int i_circle_parm, 
                                            int i_tate_parm, 
                                            int i_en_parm, 
                                            ref float[][][][][] circlecup_polygons_xyz, ref int circlecup_polygons_xyz_count)
        {
            // localize param
            int cxi_circle_parm = i_circle_parm;

            // copy vertex coordinates
            bool bCopy;
            // Holds the cap center. It is set once before any loop and reused as the first vertex
            // of every fan triangle in both cap kinds of the branch.
            float[] vertex_copy1 = null; // center vertex of cap planes
            // The four corners of one side wall cell: vertex_copy2 is (row t, segment c),
            // vertex_copy3 is (t+1, c), vertex_copy4 is (t, c+1) and vertex_copy9 is (t+1, c+1),
            // where c+1 wraps to 0 on the last segment.
            float[] vertex_copy2 = null; // side surface vertexes
            float[] vertex_copy3 = null;
            float[] vertex_copy4 = null;
            float[] vertex_copy9 = null;
            // The corners of one group 1 cell: vertex_copy6 is (row e, segment c), vertex_copy5 is
            // (e+1, c), vertex_copy8 is (e, c+1) and vertex_copy7 is (e+1, c+1). The cap loops
            // reuse only vertex_copy5 and vertex_copy6, both on a single ring row.
            float[] vertex_copy5 = null; // cap and row surface vertexes
            float[] vertex_copy6 = null;
            float[] vertex_copy7 = null;
            float[] vertex_copy8 = null;

            // 2dimentional anterior polygon
            int circlec_position;
            // Band e joins ring rows e and e+1 of group 1, so this index runs only from 0 to
            // i_en_parm-2, and e+1 never passes the last row.
            int en_position;

            // spacial side polygon
            int tate_position1;
            // The first index of the output array, from 0 to 5. Each value names one surface or
            // its reversed twin.
            int kind;

            // judgement flag of normal direction
            bool cxf = true;  // initial preset

            // The count is passed by ref, so it is reset here. This keeps any value the caller
            // passed in from being added to the new total.
            circlecup_polygons_xyz_count = 0;
            // cxf is never changed from true, so this branch runs exactly when upper_bool is true.
            // In this branch the cap sits on ring row 0, the center comes from group 0 and the
            // wall comes from group 2.
            if (upper_bool == cxf)
            {
                // The center is read from group 0, row 0, segment 0. This is the only element of
                // group 0 that the upper branch reads.
                bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy1, circlecup_peaks_xyz[0][0][0]);

                // Creates a fresh six-slot outer array, one slot per kind. It replaces whatever
                // array the caller passed through the ref parameter.
                circlecup_polygons_xyz = (float[][][][][])Array.CreateInstance(typeof(float[][][][]), 6);
                // max polygon kinds ... currently 6

                //------------------------------------------------------------------------------------
                // polygon kind = 1st plane
                kind = 0;
                // A cap has a single row of triangles, so this level has length 1 and the loop
                // below fills row index 0.
                circlecup_polygons_xyz[kind] = new float[1][][][];

                tate_position1 = 0;
                // One fan triangle per circumferential segment, so the cap has cxi_circle_parm
                // triangles.
                circlecup_polygons_xyz[kind][tate_position1] = new float[cxi_circle_parm][][];
                for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                {
                    // The current edge point of the cap is taken from the innermost ring, row 0 of
                    // group 1.
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][0][circlec_position]);

                    // The last segment closes the ring by pairing with segment 0. If
                    // cxi_circle_parm is 1, both edge points are the same vertex and the triangle
                    // has no area. If it is 0, no triangles are made.
                    if (circlec_position == (cxi_circle_parm - 1))
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][0][circlec_position + 1]);
                    }

                    // The stored order is center, segment c, segment c+1. Kind 3 stores center,
                    // c+1, c, which reverses the facing.
                    circlecup_polygons_xyz[kind][tate_position1][circlec_position] = new float[3][];
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][0], vertex_copy1);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][1], vertex_copy5);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][2], vertex_copy6);

                    // number of xyz float number at 3D triangle = 3 vertexes *3 float
                    circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 9;

                }
                //---------------------------------------
                // polygon kind = 2st plane ... surface of outer of 1st plane
                kind = 1;
                // i_en_parm ring rows give i_en_parm-1 bands. With i_en_parm of 1 this kind is an
                // empty array. With 0 or less, the negative array length throws OverflowException.
                circlecup_polygons_xyz[kind] = new float[i_en_parm - 1][][][];
                for (en_position = 0; en_position <= (i_en_parm - 2); en_position++)
                {
                    circlecup_polygons_xyz[kind][en_position] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        // The outer row e+1 and the inner row e are read at the same segment, so
                        // they form the left edge of the cell.
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][en_position + 1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][en_position][circlec_position]);

                        // This is the same seam wrap as in the cap, applied to both rows, so the
                        // cell for the last segment reuses segment 0 as its right edge.
                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][circlec_position + 1]);
                        }

                        // The quad becomes triangles (v8, v6, v5) and (v5, v7, v8). These share
                        // the diagonal from (e+1, c) to (e, c+1). Slots 2 and 3 hold the same
                        // vertex and slots 5 and 0 hold the same vertex, because this is a plain
                        // list of two triangles rather than a strip.
                        circlecup_polygons_xyz[kind][en_position][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][0], vertex_copy8);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][1], vertex_copy6);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][2], vertex_copy5);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][3], vertex_copy5);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][4], vertex_copy7);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][5], vertex_copy8);

                        // number of xyz float number at 2 triangles = 6 vertexes *3 float
                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;

                    }
                }
                //---------------------------------------
                // polygon kind = 3rd plane ... side kind = surface
                kind = 2;
                // The wall has i_tate_parm bands and reads rows 0 through i_tate_parm of group 2.
                // Group 2 therefore needs i_tate_parm+1 rows, each with at least cxi_circle_parm
                // points.
                circlecup_polygons_xyz[kind] = new float[i_tate_parm][][][];
                for (tate_position1 = 0; tate_position1 < i_tate_parm; tate_position1++)
                {
                    circlecup_polygons_xyz[kind][tate_position1] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy2, circlecup_peaks_xyz[2][tate_position1][circlec_position]);

                        // Row t+1 is the next wall row above row t at the same segment. For the
                        // last band this reads row i_tate_parm.
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy3, circlecup_peaks_xyz[2][tate_position1 + 1][circlec_position]);

                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[2][tate_position1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[2][tate_position1 + 1][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[2][tate_position1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[2][tate_position1 + 1][circlec_position + 1]);
                        }

                        // The cell becomes triangles (v2, v3, v9) and (v9, v4, v2), split along
                        // the diagonal from (t, c) to (t+1, c+1).
                        circlecup_polygons_xyz[kind][tate_position1][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][0], vertex_copy2);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][1], vertex_copy3);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][2], vertex_copy9);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][3], vertex_copy9);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][4], vertex_copy4);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][5], vertex_copy2);

                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;
                    }
                }
                //------------------------------------------------------------------------------------
                // polygon kind = 4th plane ... reverse side of 1st plane
                kind = 3;
                // This repeats the cap fan of kind 0 from the same ring row 0 and the same center,
                // with each triangle's vertex order reversed.
                circlecup_polygons_xyz[kind] = new float[1][][][];

                circlecup_polygons_xyz[kind][0] = new float[cxi_circle_parm][][];

                for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                {
                    vertex_copy5 = circlecup_peaks_xyz[1][0][circlec_position];

                    // The seam wrap matches kind 0, so segment c here pairs with the same neighbor
                    // it had there.
                    if (circlec_position == (cxi_circle_parm - 1))
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][0][circlec_position + 1]);
                    }

                    // The order is center, c+1, c, the mirror of kind 0's center, c, c+1. Each
                    // triangle therefore faces the opposite way while covering the same area.
                    circlecup_polygons_xyz[kind][0][circlec_position] = new float[3][];
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][0], vertex_copy1);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][1], vertex_copy6);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][2], vertex_copy5);

                    circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 9;
                }
                //---------------------------------------
                // polygon kind = 5th plane ... reverse side of 2nd plane
                kind = 4;
                // Uses the same i_en_parm-1 bands and the same corner lookups as kind 1, so both
                // kinds have identical shapes.
                circlecup_polygons_xyz[kind] = new float[i_en_parm - 1][][][];
                for (en_position = 0; en_position <= (i_en_parm - 2); en_position++)
                {
                    circlecup_polygons_xyz[kind][en_position] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][en_position + 1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][en_position][circlec_position]);

                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][circlec_position + 1]);
                        }

                        // The triangles are (v5, v6, v8) and (v8, v7, v5). These are kind 1's
                        // triangles with their vertex order reversed, and they keep the same v5–v8
                        // diagonal so the two sides line up exactly.
                        circlecup_polygons_xyz[kind][en_position][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][0], vertex_copy5);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][1], vertex_copy6);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][2], vertex_copy8);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][3], vertex_copy8);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][4], vertex_copy7);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][5], vertex_copy5);

                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;
                    }
                }
                //---------------------------------------
                // polygon kind = 6th plane ... reverse side of 3rd plane
                kind = 5;
                // Rebuilds the side wall cells of kind 2 from the same group 2 rows for the
                // reversed copy.
                circlecup_polygons_xyz[kind] = new float[i_tate_parm][][][];
                for (tate_position1 = 0; tate_position1 < i_tate_parm; tate_position1++)
                {
                    circlecup_polygons_xyz[kind][tate_position1] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy2, circlecup_peaks_xyz[2][tate_position1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy3, circlecup_peaks_xyz[2][tate_position1 + 1][circlec_position]);

                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[2][tate_position1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[2][tate_position1 + 1][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[2][tate_position1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[2][tate_position1 + 1][circlec_position + 1]);
                        }

                        // The triangles are (v9, v3, v2) and (v2, v4, v9), each the reverse of
                        // kind 2's (v2, v3, v9) and (v9, v4, v2), on the same diagonal.
                        circlecup_polygons_xyz[kind][tate_position1][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][0], vertex_copy9);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][1], vertex_copy3);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][2], vertex_copy2);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][3], vertex_copy2);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][4], vertex_copy4);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][5], vertex_copy9);

                        // Worked total for cxi_circle_parm 4, i_en_parm 3 and i_tate_parm 2. The
                        // caps give 9×4 = 36 each, the bands give 18×4×2 = 144 each and the walls
                        // give 18×4×2 = 144 each, so the branch ends at 2×(36+144+144) = 648
                        // floats, which is 72 triangles.
                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18; 
                    }
                }
                //------------------------------------------------------------------------------------
            }
            else
            {
                // In the lower branch the center comes from group 2, row 0, segment 0, and group 0
                // becomes the wall source. This swaps the roles those groups had in the upper
                // branch.
                bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy1, circlecup_peaks_xyz[2][0][0]);

                // The same six-kind layout is used as in the upper branch, but the order differs:
                // the wall comes first and the cap comes third.
                circlecup_polygons_xyz = (float[][][][][])Array.CreateInstance(typeof(float[][][][]), 6);
                // max polygon kinds ... currently 6

                //------------------------------------------------------------------------------------
                // polygon kind = 1st plane ... side kind = surface
                kind = 0;
                // The wall is read from group 0, rows 0 through i_tate_parm. Group 0 therefore
                // needs i_tate_parm+1 rows of at least cxi_circle_parm points.
                circlecup_polygons_xyz[kind] = new float[i_tate_parm][][][];
                for (tate_position1 = 0; tate_position1 < i_tate_parm; tate_position1++)
                {
                    circlecup_polygons_xyz[kind][tate_position1] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy2, circlecup_peaks_xyz[0][tate_position1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy3, circlecup_peaks_xyz[0][tate_position1 + 1][circlec_position]);

                        // Seam wrap: the last wall cell takes its right edge from segment 0 of
                        // both rows.
                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[0][tate_position1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[0][tate_position1 + 1][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[0][tate_position1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[0][tate_position1 + 1][circlec_position + 1]);
                        }

                        // The vertex order is the same as the upper branch's wall kind: (v2, v3,
                        // v9) and (v9, v4, v2).
                        circlecup_polygons_xyz[kind][tate_position1][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][0], vertex_copy2);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][1], vertex_copy3);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][2], vertex_copy9);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][3], vertex_copy9);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][4], vertex_copy4);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][5], vertex_copy2);

                        // number of xyz float number at 2 triangles = 6 vertexes *3 float
                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;

                    }
                }
                //---------------------------------------
                // polygon kind = 2st plane ... row surface
                kind = 1;
                // Bands join ring rows e and e+1 of group 1, as in the upper branch. An i_en_parm
                // of 0 or less throws here before any band is built.
                circlecup_polygons_xyz[kind] = new float[i_en_parm - 1][][][];
                for (en_position = 0; en_position <= (i_en_parm - 2); en_position++)
                {
                    circlecup_polygons_xyz[kind][en_position] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {

                        // Corner naming matches the upper branch: v5 is the outer row at segment c
                        // and v6 is the inner row at segment c.
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][en_position + 1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][en_position][circlec_position]);

                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][circlec_position + 1]);
                        }

                        // The triangles are (v6, v5, v7) and (v7, v8, v6). They split the cell
                        // along the diagonal from (e, c) to (e+1, c+1), the opposite diagonal to
                        // the upper branch's bands, with the same turning direction in (segment,
                        // row) order.
                        circlecup_polygons_xyz[kind][en_position][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][0], vertex_copy6);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][1], vertex_copy5);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][2], vertex_copy7);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][3], vertex_copy7);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][4], vertex_copy8);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][5], vertex_copy6);

                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;

                    }
                }
                //---------------------------------------
                // polygon kind = 3rd plane ... cap plane at the last row
                kind = 2;
                // This cap is built on the last ring row, i_en_parm-1, instead of row 0, so it
                // closes the opposite end of the bands.
                circlecup_polygons_xyz[kind] = new float[1][][][];

                circlecup_polygons_xyz[kind][0] = new float[cxi_circle_parm][][];

                for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                {
                    // Reading row i_en_parm-1 needs i_en_parm of at least 1. With i_en_parm of 1,
                    // the cap uses row 0 and no bands exist.
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][i_en_parm - 1][circlec_position]);

                    // Seam wrap for the cap edge: the last segment pairs with segment 0 of the
                    // same row.
                    if (circlec_position == (cxi_circle_parm - 1))
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][i_en_parm - 1][0]);
                    }
                    else
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][i_en_parm - 1][circlec_position + 1]);
                    }

                    // The order is center, c+1, c. This is the reverse of the upper branch's first
                    // cap, which is consistent with this cap closing the other end.
                    circlecup_polygons_xyz[kind][0][circlec_position] = new float[3][];
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][0], vertex_copy1);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][1], vertex_copy6);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][2], vertex_copy5);

                    // number of xyz float number at 3D triangle = 3 vertexes *3 float
                    circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 9;
                }
                //------------------------------------------------------------------------------------
                // polygon kind = 4th plane ... reverse side of 1st plane
                kind = 3;
                // This repeats kind 0's wall from group 0 with reversed triangles.
                circlecup_polygons_xyz[kind] = new float[i_tate_parm][][][];
                for (tate_position1 = 0; tate_position1 < i_tate_parm; tate_position1++)
                {
                    circlecup_polygons_xyz[kind][tate_position1] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy2, circlecup_peaks_xyz[0][tate_position1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy3, circlecup_peaks_xyz[0][tate_position1 + 1][circlec_position]);

                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[0][tate_position1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[0][tate_position1 + 1][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy4, circlecup_peaks_xyz[0][tate_position1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy9, circlecup_peaks_xyz[0][tate_position1 + 1][circlec_position + 1]);
                        }

                        // The triangles are (v9, v3, v2) and (v2, v4, v9), the reverse of kind 0's
                        // pair on the same diagonal.
                        circlecup_polygons_xyz[kind][tate_position1][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][0], vertex_copy9);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][1], vertex_copy3);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][2], vertex_copy2);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][3], vertex_copy2);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][4], vertex_copy4);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][tate_position1][circlec_position][5], vertex_copy9);

                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;
                    }
                }
                //---------------------------------------
                // polygon kind = 5th plane ... reverse side of 2nd plane
                kind = 4;
                // This repeats kind 1's bands from group 1 with reversed triangles.
                circlecup_polygons_xyz[kind] = new float[i_en_parm - 1][][][];
                for (en_position = 0; en_position <= (i_en_parm - 2); en_position++)
                {
                    circlecup_polygons_xyz[kind][en_position] = new float[cxi_circle_parm][][];
                    for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][en_position + 1][circlec_position]);

                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][en_position][circlec_position]);

                        if (circlec_position == (cxi_circle_parm - 1))
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][0]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][0]);
                        }
                        else
                        {
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy7, circlecup_peaks_xyz[1][en_position + 1][circlec_position + 1]);
                            bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy8, circlecup_peaks_xyz[1][en_position][circlec_position + 1]);
                        }

                        // The triangles are (v7, v5, v6) and (v6, v8, v7). These reverse kind 1's
                        // (v6, v5, v7) and (v7, v8, v6) and keep the same v6–v7 diagonal.
                        circlecup_polygons_xyz[kind][en_position][circlec_position] = new float[6][];
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][0], vertex_copy7);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][1], vertex_copy5);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][2], vertex_copy6);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][3], vertex_copy6);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][4], vertex_copy8);
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][en_position][circlec_position][5], vertex_copy7);

                        circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 18;
                    }
                }
                //---------------------------------------
                // polygon kind = 6th plane ... reverse side of 3rd plane
                kind = 5;
                // The reversed copy of kind 2's cap, on the same last ring row with the same
                // center.
                circlecup_polygons_xyz[kind] = new float[1][][][];
                circlecup_polygons_xyz[kind][0] = new float[cxi_circle_parm][][];

                for (circlec_position = 0; circlec_position < cxi_circle_parm; circlec_position++)
                {
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy5, circlecup_peaks_xyz[1][i_en_parm - 1][circlec_position]);

                    if (circlec_position == (cxi_circle_parm - 1))
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][i_en_parm - 1][0]);
                    }
                    else
                    {
                        bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref vertex_copy6, circlecup_peaks_xyz[1][i_en_parm - 1][circlec_position + 1]);
                    }

                    // The order is center, c, c+1, the mirror of kind 2's center, c+1, c.
                    circlecup_polygons_xyz[kind][0][circlec_position] = new float[3][];
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][0], vertex_copy1);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][1], vertex_copy5);
                    bCopy = FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_polygons_xyz[kind][0][circlec_position][2], vertex_copy6);

                    // The lower branch adds the same per-kind amounts as the upper branch, so
                    // equal parameters give the same final count. For example, 4, 3 and 2 give
                    // 648.
                    circlecup_polygons_xyz_count = circlecup_polygons_xyz_count + 9;
                }
                //------------------------------------------------------------------------------------
            }

            // coordinate data created in normal
            return true;
        }

    }
} // of namespace
