/*
 * Builds wireframe line segments and triangle lists for a half-sphere bowl from a grid of peak
 * points and fills the caller's jagged arrays and running counts. Both methods read the same peak
 * array, indexed [part][row][position around the ring] with an xyz float array in each cell. The
 * same upper_bool flag decides which part holds the rows and where the single pole point sits. The
 * upper branch fans from peaks[0][0][0] into the rows of peaks[1], and the lower branch walks the
 * rows of peaks[0] and fans into peaks[1][0][0]. Each method rebuilds its output array and resets
 * its count before filling, and the counts tally floats, not primitives: six per segment and nine
 * per triangle.
 */
using System.Runtime.InteropServices;
namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        //--------------------------------------------------
        //Original:make_halfspherebowl_lines_xyz
        [return: MarshalAs(UnmanagedType.U1)] //bool
        public static bool halfspherebowl_lines_xyz_generate(
            [MarshalAs(UnmanagedType.U1)] bool upper_bool,//bool
            float[][][][] halfspherebowl_peaks_xyz,//IN
            int i_halfspherebowl_circle,
            int i_halfspherebowl_updown,
            ref float[][][][][] halfspherebowl_lines_xyz,//REF, original:r_halfspherebowl_lines_xyz
            ref int halfspherebowl_lines_xyz_count) //REF
        {
            // Returns    TRUE   Normal end
            //               FALSE  Program error
            //--------------------------------------------------------

            int i, j, k;
            // Receives the result of every ArrayNewCopyFloat3 call; each call overwrites it and
            // nothing reads it, so those results do not affect what the method returns.
            bool bool__;

            //Added External target for dll. 2024.10.23
            bool is_usbool = true;

            // The count restarts at zero, so it reflects only this call; each segment adds 3 * 2 =
            // 6 floats. Example with circle 8 and updown 3: 8 spokes + 2 * 8 row-to-row segments +
            // 3 * 8 ring segments = 48 segments, so the count ends at 288. The lower branch
            // reaches the same total with its groups in a different order.
            halfspherebowl_lines_xyz_count = 0;

            //--------------------------------------------------------
            if (upper_bool == is_usbool)  //1999.5.5.Add
            {
                //上側 Height of 4 parts exception//===========================
                //1)の線
                halfspherebowl_lines_xyz = new float[3][][][][];
                // Output is indexed [group][row][position][endpoint], each endpoint an xyz array,
                // and the whole array is replaced here. In the upper branch group 0 holds the
                // spokes, group 1 the segments joining neighbouring rows and group 2 the closed
                // rings.
                i = 0;
                // The spokes need a single row because every one of them starts at the same point.
                halfspherebowl_lines_xyz[i] = new float[1][][][];
                halfspherebowl_lines_xyz[i][0] = new float[i_halfspherebowl_circle][][];
                for (k = 0; k < i_halfspherebowl_circle; k++)
                {
                    halfspherebowl_lines_xyz[i][0][k] = new float[2][];
                    // On this side part 0 contributes only the point peaks[0][0][0]; every other
                    // endpoint comes from the rows of peaks[1], which must hold updown rows of
                    // circle points each.
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][0][k][0], halfspherebowl_peaks_xyz[0][0][0]);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][0][k][1], halfspherebowl_peaks_xyz[1][0][k]);
                    halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                }

                //2)の線
                i = 1;
                // Holds updown - 1 rows because each row joins row j to row j + 1, and the last
                // row has no following row to join. With updown 3 this gives rows 0-1 and 1-2. An
                // updown of 1 leaves the group empty, and 0 makes the size negative, which throws
                // OverflowException.
                halfspherebowl_lines_xyz[i] = new float[i_halfspherebowl_updown - 1][][][];
                for (j = 0; j <= i_halfspherebowl_updown - 2; j++)
                {
                    halfspherebowl_lines_xyz[i][j] = new float[i_halfspherebowl_circle][][];
                    for (k = 0; k < i_halfspherebowl_circle; k++)
                    {
                        halfspherebowl_lines_xyz[i][j][k] = new float[2][];
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][0], halfspherebowl_peaks_xyz[1][j][k]);
                        // Both endpoints use the same position k, so these segments run across the
                        // rows, while the group 2 segments run along each row.
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][1], halfspherebowl_peaks_xyz[1][j + 1][k]);
                        halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                    }
                }

                //3)の線
                i = 2;
                // Unlike group 1 this has updown rows, because every row, including the last, gets
                // its own ring.
                halfspherebowl_lines_xyz[i] = new float[i_halfspherebowl_updown][][][];
                for (j = 0; j <= i_halfspherebowl_updown - 1; j++)
                {
                    halfspherebowl_lines_xyz[i][j] = new float[i_halfspherebowl_circle][][];
                    for (k = 0; k < i_halfspherebowl_circle; k++)
                    {
                        // The last position pairs with position 0 to close the ring. With circle 4
                        // the pairs are 0-1, 1-2, 2-3 and 3-0, so each ring has circle segments,
                        // not circle - 1.
                        if (k == i_halfspherebowl_circle - 1)
                        {
                            halfspherebowl_lines_xyz[i][j][k] = new float[2][];
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][0], halfspherebowl_peaks_xyz[1][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][1], halfspherebowl_peaks_xyz[1][j][0]);
                            halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                        }
                        else
                        {
                            halfspherebowl_lines_xyz[i][j][k] = new float[2][];
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][0], halfspherebowl_peaks_xyz[1][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][1], halfspherebowl_peaks_xyz[1][j][k + 1]);
                            halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                        }
                    }
                }
            }
            else
            {
                //下側 Height of 4 parts exception//===========================
                i = 0;
                // In the lower branch group 0 holds the row-to-row segments and group 1 the
                // spokes, the reverse of the upper layout, while group 2 is still the rings. The
                // meaning of groups 0 and 1 therefore depends on upper_bool.
                halfspherebowl_lines_xyz = new float[3][][][][];
                // The lower side joins peaks_xyz[0] rows 0 through updown-1, the last row being the
                // one the spokes below start from.
                halfspherebowl_lines_xyz[i] = new float[i_halfspherebowl_updown - 1][][][];
                for (j = 0; j <= i_halfspherebowl_updown - 2; j++)
                {
                    halfspherebowl_lines_xyz[i][j] = new float[i_halfspherebowl_circle][][];
                    for (k = 0; k < i_halfspherebowl_circle; k++)
                    {
                        halfspherebowl_lines_xyz[i][j][k] = new float[2][];
                        // Same position k in rows j and j + 1, as in upper group 1, but read from
                        // part 0.
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][0], halfspherebowl_peaks_xyz[0][j][k]);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][1], halfspherebowl_peaks_xyz[0][j + 1][k]);
                        halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                    }
                }

                //2)の線
                i = 1;
                halfspherebowl_lines_xyz[i] = new float[1][][][];
                halfspherebowl_lines_xyz[i][0] = new float[i_halfspherebowl_circle][][];
                // Builds one spoke per ring position, so circle spokes in total; on this side part
                // 1 contributes no rows, only its first point.
                for (k = 0; k < i_halfspherebowl_circle; k++)
                {
                    halfspherebowl_lines_xyz[i][0][k] = new float[2][];
                    // Lower spokes run from row updown-1 of peaks_xyz[0] to the shared point
                    // peaks_xyz[1][0][0]. That point plays the role the apex had on the upper
                    // side.
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][0][k][0], halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown - 1][k]);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][0][k][1], halfspherebowl_peaks_xyz[1][0][0]);
                    halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                }

                //3)の線
                i = 2;
                // Builds a ring for each of rows 0 through updown - 1 of peaks[0], closed back to
                // position 0 exactly as in the upper branch.
                halfspherebowl_lines_xyz[i] = new float[i_halfspherebowl_updown][][][];
                for (j = 0; j <= i_halfspherebowl_updown - 1; j++)
                {
                    halfspherebowl_lines_xyz[i][j] = new float[i_halfspherebowl_circle][][];
                    for (k = 0; k < i_halfspherebowl_circle; k++)
                    {
                        // The last position wraps to position 0 so that each ring closes.
                        if (k == i_halfspherebowl_circle - 1)
                        {
                            halfspherebowl_lines_xyz[i][j][k] = new float[2][];
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][0], halfspherebowl_peaks_xyz[0][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][1], halfspherebowl_peaks_xyz[0][j][0]);
                            halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                        }
                        else
                        {
                            halfspherebowl_lines_xyz[i][j][k] = new float[2][];
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][0], halfspherebowl_peaks_xyz[0][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_lines_xyz[i][j][k][1], halfspherebowl_peaks_xyz[0][j][k + 1]);
                            halfspherebowl_lines_xyz_count += 3 * 2; //add 2000.11.28
                        }
                    }
                }
            }//1999.5.5.Add

            // Every path that does not throw ends here, so callers get true together with a fully
            // filled array and count.
            return (true);
        }


        //--------------------------------------------------
        //Original:make_halfspherebowl_triangles_xyz
        [return: MarshalAs(UnmanagedType.U1)] //bool
        public static bool halfspherebowl_triangles_xyz_generate(
            [MarshalAs(UnmanagedType.U1)] bool upper_bool,//bool
            float[][][][] halfspherebowl_peaks_xyz,//IN
            int i_halfspherebowl_circle_count,
            int i_halfspherebowl_updown_count,
            ref float[][][][][][] halfspherebowl_polygons_xyz,//REF //original:r_halfspherebowl_polygons_xyz
            ref int halfspherebowl_polygons_xyz_count //original:*p_halfspherebowl_polygons_xyz_count
            )
        {
            // Returns    TRUE   Normal end
            //               FALSE  Program error
            //-------------------------------------------------------

            int i, j, k, l;
            // These scratch vertices are reused across all steps. For band cells pt_ineck1 is (row
            // j, k), pt_ineck2 is (row j, k+1), pt_ineck4 is (row j+1, k) and pt_center2 is (row
            // j+1, k+1). For fan cells pt_center1 is the pole, and pt_ineck4 and pt_center2 are
            // the current and next ring positions. Each is set again before it is used, so no
            // value carries over from one cell to the next.
            float[] pt_center1 = null, pt_center2 = null;
            float[] pt_ineck4 = null;
            float[] pt_ineck1 = null, pt_ineck2 = null;
            bool bool__;

            //Added External target for dll. 2024.10.23
            bool is_usbool = true;

            // Counts floats: each triangle adds 3 * 3 = 9. Example with circle 8 and updown 3 on
            // the upper side: 8 fan + 2 * 8 * 2 band + 8 fan + 32 band = 80 triangles, so the
            // count ends at 720. The lower side gives the same total in a different step order.
            halfspherebowl_polygons_xyz_count = 0;


            //---------------------------------------------------------
            //1999.5.5ADD START
            if (upper_bool == is_usbool)
            {
                //Upper side
                //4 parts with exception for altitude
                //first step
                halfspherebowl_polygons_xyz = new float[4][][][][][];

                // Output is indexed [step][row][position][triangle][vertex]. On the upper side
                // step 0 is the fan, step 1 the bands, step 2 the same fan with reversed vertex
                // order and step 3 the same bands reversed, so each face appears once in each
                // winding.
                i = 0;
                halfspherebowl_polygons_xyz[i] = new float[1][][][][];
                halfspherebowl_polygons_xyz[i][0] = new float[i_halfspherebowl_circle_count][][][];

                // The pole is taken once and becomes the first vertex of every fan triangle.
                bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center1, halfspherebowl_peaks_xyz[0][0][0]);

                for (k = 0; k < i_halfspherebowl_circle_count; k++)
                {
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[1][0][k]);
                    // At the last ring position the next vertex wraps to position 0 so that the
                    // fan closes. With circle 4 the triangles use positions 0-1, 1-2, 2-3 and 3-0.
                    if (k == i_halfspherebowl_circle_count - 1)
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][0][k + 1]);
                    }
                    // Each fan cell holds one triangle, while each band cell holds two.
                    halfspherebowl_polygons_xyz[i][0][k] = new float[1][][];

                    halfspherebowl_polygons_xyz[i][0][k][0] = new float[3][];

                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][k][0][0], pt_center1);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][k][0][1], pt_ineck4);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][k][0][2], pt_center2);
                    halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                }


                //second step
                i = 1;
                // Holds updown - 1 bands, each spanning rows j and j + 1 of peaks[1]. An updown of
                // 1 leaves the step empty, and 0 makes the size negative, which throws
                // OverflowException.
                halfspherebowl_polygons_xyz[i] = new float[i_halfspherebowl_updown_count - 1][][][][];
                for (j = 0; j < i_halfspherebowl_updown_count - 1; j++)
                {
                    halfspherebowl_polygons_xyz[i][j] = new float[i_halfspherebowl_circle_count][][][];

                    for (k = 0; k < i_halfspherebowl_circle_count; k++)
                    {
                        // At the last position both k + 1 neighbours wrap to position 0, in row j
                        // and in row j + 1, closing the band.
                        if (k == i_halfspherebowl_circle_count - 1)
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[1][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[1][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[1][j][0]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][j + 1][0]);
                        }
                        else
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[1][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[1][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[1][j][k + 1]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][j + 1][k + 1]);
                        }
                        // The quad with corners (j,k), (j,k+1), (j+1,k+1) and (j+1,k) is split
                        // along the diagonal from (j,k) to (j+1,k+1), an edge both triangles
                        // share.
                        halfspherebowl_polygons_xyz[i][j][k] = new float[2][][];

                        halfspherebowl_polygons_xyz[i][j][k][0] = new float[3][];

                        // Order (j,k), (j+1,k), (j+1,k+1).
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][0], pt_ineck1);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][1], pt_ineck4);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][2], pt_center2);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28

                        halfspherebowl_polygons_xyz[i][j][k][1] = new float[3][];

                        // Order (j+1,k+1), (j,k+1), (j,k). Traced in the (row, position) plane,
                        // this turns the same way as the first triangle, so both halves of the
                        // quad share one winding.
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][0], pt_center2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][1], pt_ineck2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][2], pt_ineck1);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                    }
                }

                //third step
                i = 2;
                // Step 2 repeats the step 0 fan with the second and third vertices swapped: each
                // triangle is (pole, next, current) instead of (pole, current, next), which
                // reverses its winding.
                halfspherebowl_polygons_xyz[i] = new float[1][][][][];
                halfspherebowl_polygons_xyz[i][0] = new float[i_halfspherebowl_circle_count][][][];

                bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center1, halfspherebowl_peaks_xyz[0][0][0]);

                for (l = 0; l < i_halfspherebowl_circle_count; l++)
                {
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[1][0][l]);
                    if (l == i_halfspherebowl_circle_count - 1)
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][0][l + 1]);
                    }
                    halfspherebowl_polygons_xyz[i][0][l] = new float[1][][];

                    halfspherebowl_polygons_xyz[i][0][l][0] = new float[3][];

                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][l][0][0], pt_center1);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][l][0][1], pt_center2);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][l][0][2], pt_ineck4);
                    halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                }



                //fourth step
                i = 3;
                // Step 3 repeats the step 1 bands with each triangle reversed: (j+1,k+1), (j+1,k),
                // (j,k) and then (j,k), (j,k+1), (j+1,k+1).
                halfspherebowl_polygons_xyz[i] = new float[i_halfspherebowl_updown_count - 1][][][][];
                for (j = 0; j < i_halfspherebowl_updown_count - 1; j++)
                {
                    halfspherebowl_polygons_xyz[i][j] = new float[i_halfspherebowl_circle_count][][][];
                    for (k = 0; k < i_halfspherebowl_circle_count; k++)
                    {
                        if (k == i_halfspherebowl_circle_count - 1)
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[1][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[1][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[1][j][0]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][j + 1][0]);
                        }
                        else
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[1][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[1][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[1][j][k + 1]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[1][j + 1][k + 1]);
                        }
                        halfspherebowl_polygons_xyz[i][j][k] = new float[2][][];

                        halfspherebowl_polygons_xyz[i][j][k][0] = new float[3][];

                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][0], pt_center2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][1], pt_ineck4);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][2], pt_ineck1);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28

                        halfspherebowl_polygons_xyz[i][j][k][1] = new float[3][];

                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][0], pt_ineck1);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][1], pt_ineck2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][2], pt_center2);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                    }
                }
            }
            else
            {
                //Bottom side
                //Height of 4 parts exception
                //first step
                halfspherebowl_polygons_xyz = new float[4][][][][][];

                // The lower side orders its steps differently: step 0 holds the bands of peaks[0]
                // in the step-1 winding, step 1 a fan to the pole peaks[1][0][0], step 2 the bands
                // reversed and step 3 the fan reversed. The meaning of each step index therefore
                // depends on upper_bool.
                i = 0;
                halfspherebowl_polygons_xyz[i] = new float[i_halfspherebowl_updown_count - 1][][][][];
                // The bands read rows j and j + 1 for j up to updown - 2, so peaks[0] must hold
                // updown rows of circle points each.
                for (j = 0; j < i_halfspherebowl_updown_count - 1; j++)
                {
                    halfspherebowl_polygons_xyz[i][j] = new float[i_halfspherebowl_circle_count][][][];
                    for (k = 0; k < i_halfspherebowl_circle_count; k++)
                    {
                        if (k == i_halfspherebowl_circle_count - 1)
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[0][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[0][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[0][j][0]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][j + 1][0]);
                        }
                        else
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[0][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[0][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[0][j][k + 1]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][j + 1][k + 1]);
                        }

                        halfspherebowl_polygons_xyz[i][j][k] = new float[2][][];

                        halfspherebowl_polygons_xyz[i][j][k][0] = new float[3][];

                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][0], pt_ineck1);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][1], pt_ineck4);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][2], pt_center2);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28

                        halfspherebowl_polygons_xyz[i][j][k][1] = new float[3][];

                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][0], pt_center2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][1], pt_ineck2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][2], pt_ineck1);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                    }
                }

                //second step
                i = 1;
                halfspherebowl_polygons_xyz[i] = new float[1][][][][];
                halfspherebowl_polygons_xyz[i][0] = new float[i_halfspherebowl_circle_count][][][];

                // On this side the pole is the first point of part 1, and the fan runs around the
                // last row of peaks[0], index updown - 1.
                pt_center1 = halfspherebowl_peaks_xyz[1][0][0];

                // Each triangle is (pole, next, current), with the last position wrapping to
                // position 0. With circle 4 the next positions are 1, 2, 3 and 0.
                for (k = 0; k < i_halfspherebowl_circle_count; k++)
                {
                    pt_ineck4 = halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown_count - 1][k];
                    if (k == i_halfspherebowl_circle_count - 1)
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown_count - 1][0]);
                    }
                    else
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown_count - 1][k + 1]);
                    }
                    halfspherebowl_polygons_xyz[i][0][k] = new float[1][][];

                    halfspherebowl_polygons_xyz[i][0][k][0] = new float[3][];

                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][k][0][0], pt_center1);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][k][0][1], pt_center2);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][k][0][2], pt_ineck4);
                    halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                }


                //third step
                i = 2;
                // Same bands as step 0, with each triangle's vertices reversed exactly as in the
                // upper step 3.
                halfspherebowl_polygons_xyz[i] = new float[i_halfspherebowl_updown_count - 1][][][][];
                for (j = 0; j < i_halfspherebowl_updown_count - 1; j++)
                {
                    halfspherebowl_polygons_xyz[i][j] = new float[i_halfspherebowl_circle_count][][][];
                    for (k = 0; k < i_halfspherebowl_circle_count; k++)
                    {
                        if (k == i_halfspherebowl_circle_count - 1)
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[0][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[0][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[0][j][0]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][j + 1][0]);
                        }
                        else
                        {
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck1, halfspherebowl_peaks_xyz[0][j][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[0][j + 1][k]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck2, halfspherebowl_peaks_xyz[0][j][k + 1]);
                            bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][j + 1][k + 1]);
                        }
                        halfspherebowl_polygons_xyz[i][j][k] = new float[2][][];

                        halfspherebowl_polygons_xyz[i][j][k][0] = new float[3][];

                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][0], pt_center2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][1], pt_ineck4);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][0][2], pt_ineck1);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28

                        halfspherebowl_polygons_xyz[i][j][k][1] = new float[3][];

                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][0], pt_ineck1);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][1], pt_ineck2);
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][j][k][1][2], pt_center2);
                        halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                    }
                }

                //fourth step
                i = 3;
                // Repeats the step 1 fan in the other winding, each triangle being (pole, current,
                // next).
                halfspherebowl_polygons_xyz[i] = new float[1][][][][];
                halfspherebowl_polygons_xyz[i][0] = new float[i_halfspherebowl_circle_count][][][];

                bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center1, halfspherebowl_peaks_xyz[1][0][0]);

                for (l = 0; l < i_halfspherebowl_circle_count; l++)
                {
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_ineck4, halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown_count - 1][l]);
                    if (l == i_halfspherebowl_circle_count - 1)
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown_count - 1][0]);
                    }
                    else
                    {
                        bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref pt_center2, halfspherebowl_peaks_xyz[0][i_halfspherebowl_updown_count - 1][l + 1]);
                    }
                    halfspherebowl_polygons_xyz[i][0][l] = new float[1][][];

                    halfspherebowl_polygons_xyz[i][0][l][0] = new float[3][];

                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][l][0][0], pt_center1);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][l][0][1], pt_ineck4);
                    bool__ = FigureUtilCommon.ArrayNewCopyFloat3(ref halfspherebowl_polygons_xyz[i][0][l][0][2], pt_center2);
                    halfspherebowl_polygons_xyz_count += 3 * 3; //add 2000.11.28
                }
            }//1999.5.5ADD END


            // Every path that does not throw ends here, with all four steps filled and the count
            // complete.
            return (true);
        }
    }
}
