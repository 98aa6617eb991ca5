/*
 * Builds a flat triangle list for a closed cone-like mesh from a grid of points that has already
 * been computed. The points are read as cone_peaks_xyz[part][row][column]: part 0 holds one start
 * apex, parts 1 and 2 hold rows of rings with i_cone_circle_count points each, and part 3 holds
 * one end apex. The output is filled in four sections: a fan from the start apex to the first ring
 * of part 1, quad strips between neighbouring rings of part 1, quad strips between neighbouring
 * rings of part 2, and a fan from the last ring of part 2 to the end apex. The upper flag chooses
 * which of i_cone_updown_count and i_cone_en sets the ring count of part 1 and which sets it for
 * part 2, and how each quad is split. Both branches replace the output array and reset the float
 * counter before filling them.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FigureGui;
namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// The U1 attributes make the return value and the upper flag cross an interop boundary as
        /// one byte each. The method returns true whenever it finishes; bad counts or short point
        /// arrays show up as exceptions instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]

        public static bool cone_triangles_xyz_generate
            (
                [MarshalAs(UnmanagedType.U1)]bool upper,
            float[][][][] cone_peaks_xyz,
            int i_cone_circle_count, int i_cone_updown_count, int i_cone_en,
            ref float[][][][][][] cone_texture_xyz, ref int cone_texture_xyz_count
            )
        {
            // k picks the output section (0 to 3), i picks the ring row (or the ring position in
            // the fans), and j picks the column around the ring. The n_* arrays are scratch
            // vertices that are refilled for each triangle.
            int i, j, k;
            float[] origin_xyz = null;
            float[] end_bottom_xyz = null;
            float[] n_c_xyz = null;
            float[] n_cb_xyz = null;
            float[] n_c1_xyz = null;
            float[] n_c1b_xyz = null;
            float[] n_c2_xyz = null;

            float[] n_c_up = null;
            // The counter holds the number of floats written, which is 9 per triangle (3 vertices
            // of 3 floats). Example with circle=4, updown=3, en=2: the two fans give 8 triangles,
            // the strips give 2*4*2 + 1*4*2 = 24, so the count ends at 32*9 = 288.
            cone_texture_xyz_count = 0;
            // The two branches differ in which count sizes which strip section, and in the vertex
            // order of the part-1 strips.
            if (upper)
            {
                // Output layout is [section][row][column][triangle][vertex][xyz]. The fans have
                // one row and one triangle per cell; the strips have two triangles per cell.
                cone_texture_xyz = new float[4][][][][][];


                // The apexes are the single points at part 0 and part 3, and every triangle of its
                // fan shares one of them.
                FigureUtilCommon.ArrayNewCopyFloat3(ref origin_xyz, cone_peaks_xyz[0][0][0]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref end_bottom_xyz, cone_peaks_xyz[3][0][0]);


                k = 0;
                cone_texture_xyz[k] = new float[1][][][][];
                // The fan needs one triangle per ring point, so a circle count of 0 leaves this
                // section empty.
                cone_texture_xyz[k][0] = new float[i_cone_circle_count][][][];
                for (i = 0; i < i_cone_circle_count; i++)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[1][0][i]);
                    // The last segment wraps back to column 0 so that the ring closes. For
                    // example, with 4 columns, segment 3 joins point 3 to point 0.
                    if (i == i_cone_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][0][0]);

                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][0][i + 1]);
                    }
                    cone_texture_xyz[k][0][i] = new float[1][][];
                    cone_texture_xyz[k][0][i][0] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][0], origin_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][1], n_c_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][2], n_cb_xyz);
                    // Every stored triangle adds 9, which keeps the counter equal to the number of
                    // floats held across all sections.
                    cone_texture_xyz_count += 9;
                }

                k = 1;
                // There is one strip per pair of neighbouring rings, so part 1 must hold
                // i_cone_updown_count rings here. A count of 1 gives an empty section, and 0 would
                // make a negative array size and throw.
                cone_texture_xyz[k] = new float[i_cone_updown_count - 1][][][][];
                for (i = 0; i <= i_cone_updown_count - 2; i++)
                {
                    cone_texture_xyz[k][i] = new float[i_cone_circle_count][][][];
                    for (j = 0; j < i_cone_circle_count; j++)
                    {
                        // Only the next-column points (n_c1, n_c1b) wrap to column 0. The
                        // current-column points are the same in both arms.
                        if (j == i_cone_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_up, cone_peaks_xyz[1][i][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][i + 1][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[1][i][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1b_xyz, cone_peaks_xyz[1][i + 1][0]);

                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_up, cone_peaks_xyz[1][i][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][i + 1][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[1][i][j + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1b_xyz, cone_peaks_xyz[1][i + 1][j + 1]);
                        }
                        // In this branch each quad is split along the diagonal from (i, j) to
                        // (i+1, j+1). The first triangle runs down then across, and the second
                        // comes back across the top.
                        cone_texture_xyz[k][i][j] = new float[2][][];
                        cone_texture_xyz[k][i][j][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][0], n_c_up);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][1], n_cb_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][2], n_c1b_xyz);
                        cone_texture_xyz_count += 9;

                        // The second triangle repeats the diagonal's endpoints in reverse, so both
                        // halves share that edge.
                        cone_texture_xyz[k][i][j][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][0], n_c1b_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][1], n_c1_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][2], n_c_up);
                        cone_texture_xyz_count += 9;

                    }
                }


                k = 2;
                // Part 2 strips use i_cone_en here, so part 2 needs i_cone_en rings of
                // i_cone_circle_count points.
                cone_texture_xyz[k] = new float[i_cone_en - 1][][][][];
                for (i = 0; i <= i_cone_en - 2; i++)
                {
                    cone_texture_xyz[k][i] = new float[i_cone_circle_count][][][];
                    for (j = 0; j < i_cone_circle_count; j++)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[2][i + 1][j]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i][j]);
                        // The wrap again affects only the next-column points n_c1 and n_c2.
                        if (j == i_cone_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[2][i + 1][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c2_xyz, cone_peaks_xyz[2][i][0]);

                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[2][i + 1][j + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c2_xyz, cone_peaks_xyz[2][i][j + 1]);
                        }

                        // This quad is split along the other diagonal, from (i, j+1) to (i+1, j).
                        // The first triangle is (i,j+1), (i,j), (i+1,j) and the second is (i+1,j),
                        // (i+1,j+1), (i,j+1).
                        cone_texture_xyz[k][i][j] = new float[2][][];
                        cone_texture_xyz[k][i][j][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][0], n_c2_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][1], n_c_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][2], n_cb_xyz);
                        cone_texture_xyz_count += 9;

                        cone_texture_xyz[k][i][j][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][0], n_cb_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][1], n_c1_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][2], n_c2_xyz);
                        cone_texture_xyz_count += 9;

                    }

                }


                // The closing fan joins the last ring of part 2 (row i_cone_en - 1) to the end
                // apex.
                k = 3;
                cone_texture_xyz[k] = new float[1][][][][];
                cone_texture_xyz[k][0] = new float[i_cone_circle_count][][][];

                for (i = 0; i < i_cone_circle_count; i++)
                {
                    // Here n_cb is the current ring point and n_c is the next one. That is the
                    // reverse of the start fan, so the stored order below is apex, next, current.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[2][i_cone_en - 1][i]);

                    if (i == i_cone_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i_cone_en - 1][0]);

                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i_cone_en - 1][i + 1]);
                    }
                    cone_texture_xyz[k][0][i] = new float[1][][];
                    cone_texture_xyz[k][0][i][0] = new float[3][];
                    // The order (end apex, point i+1, point i) is the start fan's order with the
                    // ring direction reversed.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][0], end_bottom_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][1], n_c_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][2], n_cb_xyz);
                    cone_texture_xyz_count += 9;

                }
            }
            else

            {
                // This branch fills the same four sections, but the ring counts of parts 1 and 2
                // are swapped compared with the upper branch.
                cone_texture_xyz = new float[4][][][][][];
                FigureUtilCommon.ArrayNewCopyFloat3(ref origin_xyz, cone_peaks_xyz[0][0][0]);
                FigureUtilCommon.ArrayNewCopyFloat3(ref end_bottom_xyz, cone_peaks_xyz[3][0][0]);

                k = 0;
                cone_texture_xyz[k] = new float[1][][][][];
                cone_texture_xyz[k][0] = new float[i_cone_circle_count][][][];
                // The variable roles are swapped (n_cb is point i and n_c is point i+1), but the
                // stored order below is still (start apex, point i, point i+1), the same as in the
                // upper branch.
                for (i = 0; i < i_cone_circle_count; i++)
                {

                    FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][0][i]);

                    if (i == i_cone_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[1][0][0]);

                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[1][0][i + 1]);
                    }
                    cone_texture_xyz[k][0][i] = new float[1][][];
                    cone_texture_xyz[k][0][i][0] = new float[3][];
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][0], origin_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][1], n_cb_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][2], n_c_xyz);
                    cone_texture_xyz_count += 9;

                }


                k = 1;
                // Part 1 strips use i_cone_en in this branch, so part 1 must hold i_cone_en rings.
                cone_texture_xyz[k] = new float[i_cone_en - 1][][][][];
                for (i = 0; i <= i_cone_en - 2; i++)
                {
                    cone_texture_xyz[k][i] = new float[i_cone_circle_count][][][];
                    for (j = 0; j < i_cone_circle_count; j++)
                    {
                        // As in the upper branch, only n_c1 and n_c1b wrap to column 0 on the last
                        // column.
                        if (j == i_cone_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_up, cone_peaks_xyz[1][i][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][i + 1][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[1][i][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1b_xyz, cone_peaks_xyz[1][i + 1][0]);

                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_up, cone_peaks_xyz[1][i][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[1][i + 1][j]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[1][i][j + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1b_xyz, cone_peaks_xyz[1][i + 1][j + 1]);
                        }
                        // Unlike the upper part-1 strips, this quad is split along the (i, j+1) to
                        // (i+1, j) diagonal. That matches the split used by both branches for part
                        // 2.
                        cone_texture_xyz[k][i][j] = new float[2][][];
                        cone_texture_xyz[k][i][j][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][0], n_c1_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][1], n_c_up);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][2], n_cb_xyz);
                        cone_texture_xyz_count += 9;

                        // The second triangle is (i+1,j), (i+1,j+1), (i,j+1), which shares the
                        // diagonal with the first.
                        cone_texture_xyz[k][i][j][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][0], n_cb_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][1], n_c1b_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][2], n_c1_xyz);
                        cone_texture_xyz_count += 9;

                    }
                }



                k = 2;
                // Part 2 strips use i_cone_updown_count in this branch, so part 2 needs that many
                // rings.
                cone_texture_xyz[k] = new float[i_cone_updown_count - 1][][][][];
                for (i = 0; i <= i_cone_updown_count - 2; i++)
                {
                    cone_texture_xyz[k][i] = new float[i_cone_circle_count][][][];
                    for (j = 0; j < i_cone_circle_count; j++)
                    {
                        // Here n_c1 is the current column and n_c is the next one, which is the
                        // opposite of their naming in the upper part-2 section. The triangles
                        // stored below come out with the same vertices and order as the upper
                        // branch's part 2.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c1_xyz, cone_peaks_xyz[2][i][j]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[2][i + 1][j]);
                        if (j == i_cone_circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i][0]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c2_xyz, cone_peaks_xyz[2][i + 1][0]);

                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i][j + 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref n_c2_xyz, cone_peaks_xyz[2][i + 1][j + 1]);
                        }

                        cone_texture_xyz[k][i][j] = new float[2][][];
                        cone_texture_xyz[k][i][j][0] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][0], n_c_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][1], n_c1_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][0][2], n_cb_xyz);
                        cone_texture_xyz_count += 9;

                        cone_texture_xyz[k][i][j][1] = new float[3][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][0], n_cb_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][1], n_c2_xyz);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][i][j][1][2], n_c_xyz);
                        cone_texture_xyz_count += 9;

                    }

                }
                // The closing fan reads the last ring of part 2, which in this branch is row
                // i_cone_updown_count - 1.
                k = 3;
                cone_texture_xyz[k] = new float[1][][][][];
                cone_texture_xyz[k][0] = new float[i_cone_circle_count][][][];
                // This points end_bottom_xyz at the part-3 apex itself, not at a copy made with
                // the helper. The value was already set at the top of the branch, and the
                // triangles below still go through the helper to store it.
                end_bottom_xyz = cone_peaks_xyz[3][0][0];

                for (i = 0; i < i_cone_circle_count; i++)
                {
                    // n_cb is point i and n_c is point i+1, with point i+1 wrapping to 0 on the
                    // last position.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref n_cb_xyz, cone_peaks_xyz[2][i_cone_updown_count - 1][i]);

                    if (i == i_cone_circle_count - 1)
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i_cone_updown_count - 1][0]);

                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref n_c_xyz, cone_peaks_xyz[2][i_cone_updown_count - 1][i + 1]);
                    }
                    cone_texture_xyz[k][0][i] = new float[1][][];
                    cone_texture_xyz[k][0][i][0] = new float[3][];
                    // Stored as (point i+1, point i, end apex), which is a rotation of the upper
                    // branch's (end apex, point i+1, point i), so the closing fan has the same
                    // winding in both branches.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][0], n_c_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][1], n_cb_xyz);
                    FigureUtilCommon.ArrayNewCopyFloat3(ref cone_texture_xyz[k][0][i][0][2], end_bottom_xyz);
                    cone_texture_xyz_count += 9;

                }

            }

            // No check fails without an exception first, so true is the only value returned.
            return true;
        }
       
    }
}
