/*
 * Builds the geometry arrays for three figures: a pentagonal pillar whose two pentagon rings are
 * joined along the sides, a pentagonal pyramid that can point up or down, and a flat square board.
 * Peak generators produce a float[][] of xyz points. The line and triangle generators then pick
 * points from that array by index, mostly through static pointer tables of this partial class, so
 * the peaks must exist before those calls. Each point is placed with
 * FigureUtilCommon.ArrayNewCopyFloat3 or ArrayNewCopyFloat2 into newly allocated jagged arrays,
 * and each method reports a float total of three per xyz point and two per texture point.
 */
namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        #region work_out_xyz

        /// <summary>
        /// Produces five groups of five line segments, each segment being two xyz points taken from
        /// the peaks array. Group 0 pairs ring points through flat_pentagonpillar_upper_pointer.
        /// Group 1 runs from peak 0 to peaks 1 to 5. Group 2 joins the first entries of the upper
        /// and lower pointer tables. Group 3 pairs points through flat_pentagon_rotate_pointer
        /// shifted by 6. Group 4 runs from peak 6 to peaks 7 to 11, so the peaks array needs at
        /// least twelve entries.
        /// </summary>
        public static bool pentagonpillar_lines_xyz_generate(float[][] pentagonpillar_peaks_xyz,
                                                              ref float[][][][] pentagonpillar_lines_xyz,
                                                              ref int pentagonpillar_lines_xyz_count)
        {
            // The count is reset rather than added to, so it ends at 5 groups × 5 lines × 2 points
            // × 3 floats = 150.
            pentagonpillar_lines_xyz_count = 0;

            // A new outer array replaces whatever the caller passed in; it is indexed by group,
            // then line, then endpoint.
            pentagonpillar_lines_xyz = new float[5][][][];

            #region upper

            int type = 0;
            pentagonpillar_lines_xyz[type] = new float[5][][];
            for (int i = 0;  i < 5;  i++)
            {
                pentagonpillar_lines_xyz[type][i] = new float[2][];
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][0],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_upper_pointer[i][0]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][1],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_upper_pointer[i][1]]);

                // Six floats per segment: two endpoints of x, y and z.
                pentagonpillar_lines_xyz_count += 6;
            }

            #endregion

            #region upper-center_line

            type = 1;
            pentagonpillar_lines_xyz[type] = new float[5][][];
            for (int i = 0;  i < 5;  i++)
            {
                pentagonpillar_lines_xyz[type][i] = new float[2][];
                // Peak 0 is the shared start of all five segments in this group; with i running
                // from 0 to 4, the far ends are peaks 1 to 5.
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][0],
                    pentagonpillar_peaks_xyz[0]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][1],
                    pentagonpillar_peaks_xyz[i + 1]);

                pentagonpillar_lines_xyz_count += 6;
            }

            #endregion

            #region both_sides-line

            type = 2;
            pentagonpillar_lines_xyz[type] = new float[5][][];
            for (int i = 0;  i < 5;  i++)
            {
                pentagonpillar_lines_xyz[type][i] = new float[2][];
                // Only column 0 of each pointer table is read here, so the segment for step i
                // joins the first point of the i-th upper pair to the first point of the i-th
                // lower pair.
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][0],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_upper_pointer[i][0]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][1],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_lower_pointer[i][0]]);

                pentagonpillar_lines_xyz_count += 6;
            }

            #endregion

            #region lower

            type = 3;
            pentagonpillar_lines_xyz[type] = new float[5][][];
            for (int i = 0;  i < 5;  i++)
            {
                pentagonpillar_lines_xyz[type][i] = new float[2][];
                // Adding 6 moves each table entry into the second half of the peaks array: an
                // entry of 1 reads peak 7, and an entry of 5 reads peak 11.
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][0],
                    pentagonpillar_peaks_xyz[flat_pentagon_rotate_pointer[i][0] + 6]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][1],
                    pentagonpillar_peaks_xyz[flat_pentagon_rotate_pointer[i][1] + 6]);

                pentagonpillar_lines_xyz_count += 6;
            }

            #endregion

            #region lower-center_line

            type = 4;
            pentagonpillar_lines_xyz[type] = new float[5][][];
            for (int i = 0;  i < 5;  i++)
            {
                pentagonpillar_lines_xyz[type][i] = new float[2][];
                // This group mirrors group 1 for the second half, running from peak 6 to peaks 7
                // through 11.
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][0],
                    pentagonpillar_peaks_xyz[6]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_lines_xyz[type][i][1],
                    pentagonpillar_peaks_xyz[i + 7]);

                pentagonpillar_lines_xyz_count += 6;
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Produces triangles nested one level deeper than the lines, as
        /// [type][step][triangle][vertex]. Type 0 fans five triangles around peak 0. Type 1 builds
        /// two triangles per side step from flat_pentagonpillar_tate_pointer. Type 2 fans five
        /// triangles around peak 6 using flat_pentagonpillar_rev_lower_pointer. Types 0 and 2 hold
        /// one triangle per step and type 1 holds two, so a reader must check each step's length.
        /// </summary>
        public static bool pentagonpillar_triangles_xyz_generate(float[][] pentagonpillar_peaks_xyz,
                                                                  ref float[][][][][] pentagonpillar_polygons_xyz,
                                                                  ref int pentagonpillar_polygons_xyz_count)
        {
            // The two centers are read once, and the same array reference is handed to
            // ArrayNewCopyFloat3 for each of the five fan triangles.
            float[] upper_center = pentagonpillar_peaks_xyz[0];
            float[] lower_center = pentagonpillar_peaks_xyz[6];
            // Nine floats are added per triangle, so the total becomes 5×9 + 5×2×9 + 5×9 = 180.
            pentagonpillar_polygons_xyz_count = 0;


            pentagonpillar_polygons_xyz = new float[3][][][][];

            #region upper

            int polytype = 0;
            pentagonpillar_polygons_xyz[polytype] = new float[5][][][];
            for (int i = 0; i < 5; i++)
            {
                // A one-element array keeps the same [step][triangle] shape as the side type,
                // which needs two.
                pentagonpillar_polygons_xyz[polytype][i] = new float[1][][];

                pentagonpillar_polygons_xyz[polytype][i][0] = new float[3][];
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][0],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_upper_pointer[i][0]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][1],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_upper_pointer[i][1]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][2],
                    upper_center);

                pentagonpillar_polygons_xyz_count += 9;
            }

            #endregion

            #region pillar-side

            polytype = 1;
            pentagonpillar_polygons_xyz[polytype] = new float[5][][][];
            for (int i = 0; i < 5; i++)
            {
                // Each side step holds two triangles whose vertex indices come from
                // tate_pointer[i][0] and tate_pointer[i][1].
                pentagonpillar_polygons_xyz[polytype][i] = new float[2][][];

                pentagonpillar_polygons_xyz[polytype][i][0] = new float[3][];
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][0],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_tate_pointer[i][0][0]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][1],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_tate_pointer[i][0][1]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][2],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_tate_pointer[i][0][2]]);

                pentagonpillar_polygons_xyz_count += 9;


                pentagonpillar_polygons_xyz[polytype][i][1] = new float[3][];
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][1][0],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_tate_pointer[i][1][0]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][1][1],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_tate_pointer[i][1][1]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][1][2],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_tate_pointer[i][1][2]]);

                pentagonpillar_polygons_xyz_count += 9;
            }

            #endregion

            #region lower

            polytype = 2;
            pentagonpillar_polygons_xyz[polytype] = new float[5][][][];
            for (int i = 0;  i < 5;  i++)
            {
                pentagonpillar_polygons_xyz[polytype][i] = new float[1][][];

                pentagonpillar_polygons_xyz[polytype][i][0] = new float[3][];
                // The lower fan reads its own table, rev_lower_pointer, not lower_pointer, and
                // places the center third as in the upper fan.
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][0],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_rev_lower_pointer[i][0]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][1],
                    pentagonpillar_peaks_xyz[flat_pentagonpillar_rev_lower_pointer[i][1]]);
                FigureUtilCommon.ArrayNewCopyFloat3(
                    ref pentagonpillar_polygons_xyz[polytype][i][0][2],
                    lower_center);

                pentagonpillar_polygons_xyz_count += 9;
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Produces texture coordinates laid out by the same type and step as the triangles, with
        /// every value between 0 and 1; no peaks are needed. Types 0 and 2 give five fan triangles
        /// on a pentagon drawn inside the unit square, and type 1 gives each of the five sides the
        /// whole square as two triangles.
        /// </summary>
        public static bool pentagonpillar_coord_xy_generate(ref float[][][][] pentagonpillar_coord_xy,
                                                              ref int pentagonpillar_coord_xy_count)
        {
            // Two floats per texture point give 5×3×2 + 5×6×2 + 5×3×2 = 120 in total.
            pentagonpillar_coord_xy_count = 0;


            pentagonpillar_coord_xy = new float[3][][][];

            // The five corners lie on a circle of radius 0.5 around the center (0.5, 0.5), with y
            // growing downward from the top corner at 0. For example, the right corner sits 0.5 +
            // 0.4755 ≈ 0.9755 across and 0.5 − 0.1545 ≈ 0.3455 down, and both lower corners share
            // y 0.9045.
            float[] peak_top = new float[2]{ 0.5f, 0.0f };
            float[] peak_right = new float[2]{ 0.97552824f, 0.3454915f };
            float[] peak_lower_right = new float[2]{ 0.7938926f, 0.9045085f };
            float[] peak_lower_left = new float[2]{ 0.20610738f, 0.9045085f };
            float[] peak_left = new float[2]{ 0.02447173f, 0.3454915f };
            float[] center = new float[2]{ 0.5f, 0.5f };

            #region upper

            // Each fan triangle steps from one corner to the next in the order top, left, lower
            // left, lower right, right, and back to top, with the center as the third point, as in
            // the xyz fan triangles.
            int polytype = 0;
            pentagonpillar_coord_xy[polytype] = new float[5][][];
            pentagonpillar_coord_xy[polytype][0] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][0][0],
                peak_top);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][0][1],
                peak_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][0][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][1] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][1][0],
                peak_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][1][1],
                peak_lower_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][1][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][2] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][2][0],
                peak_lower_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][2][1],
                peak_lower_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][2][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][3] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][3][0],
                peak_lower_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][3][1],
                peak_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][3][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][4] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][4][0],
                peak_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][4][1],
                peak_top);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][4][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            #endregion

            #region pillar_side

            polytype = 1;
            pentagonpillar_coord_xy[polytype] = new float[5][][];
            for (int i = 0;  i < 5;  i++)
            {
                // Unlike the triangle array, where each side step nests two triangles of three
                // vertices, each side step here is one flat array of six points. Entries 0 to 2
                // are (0,0), (0,1), (1,1) and entries 3 to 5 are (1,1), (1,0), (0,0), covering the
                // square on both sides of its diagonal. New arrays are made on each pass, so no
                // two steps share a point.
                float[][] coord = new float[1+5][];
                coord[0] = new float[2];
                coord[0][0] = 0.0f; coord[0][1] = 0.0f;
                coord[1] = new float[2];
                coord[1][0] = 0.0f; coord[1][1] = 1.0f;
                coord[1+1] = new float[2];
                coord[1+1][0] = 1.0f; coord[1+1][1] = 1.0f;
                coord[1+2] = new float[2];
                coord[1+2][0] = 1.0f; coord[1+2][1] = 1.0f;
                coord[1+3] = new float[2];
                coord[1+3][0] = 1.0f; coord[1+3][1] = 0.0f;
                coord[1+4] = new float[2];
                coord[1+4][0] = 0.0f; coord[1+4][1] = 0.0f;

                pentagonpillar_coord_xy[polytype][i] = coord;

                // Twelve floats per step: six points of two floats each.
                pentagonpillar_coord_xy_count += 12;

            }
            #endregion

            #region lower

            // The lower cap repeats the upper cap's coordinates and corner order exactly.
            polytype = 2;
            pentagonpillar_coord_xy[polytype] = new float[5][][];
            pentagonpillar_coord_xy[polytype][0] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][0][0],
                peak_top);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][0][1],
                peak_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][0][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][1] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][1][0],
                peak_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][1][1],
                peak_lower_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][1][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][2] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][2][0],
                peak_lower_left);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][2][1],
                peak_lower_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][2][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][3] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][3][0],
                peak_lower_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][3][1],
                peak_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][3][2],
                center);

            pentagonpillar_coord_xy_count += 6;


            pentagonpillar_coord_xy[polytype][4] = new float[3][];
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][4][0],
                peak_right);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][4][1],
                peak_top);
            FigureUtilCommon.ArrayNewCopyFloat2(
                ref pentagonpillar_coord_xy[polytype][4][2],
                center);

            pentagonpillar_coord_xy_count += 6;

            #endregion

            return true;
        }

        /// <summary>
        /// Fills a seven-entry peak array for a pyramid with a pentagonal base and returns both the
        /// outer and inner radius. parm_r is read either as the outer radius (LengthIsGaisetsu
        /// true) or as the value passed on as naisetsu_r_parent. It returns false when parm_r or
        /// height is zero or negative, and then no output is touched.
        /// </summary>
        public static bool pentagonpyramid_peaks_xyz_generate(bool upper,
                                                               bool LengthIsGaisetsu,
                                                               float parm_r,
                                                               float height,
                                                               ref float gaisetsu_r,
                                                               ref float naisetsu_r,
                                                               ref float[][] pentagonpyramid_peaks_xyz,
                                                               ref int pentagonpyramid_peaks_xyz_count)
        {
            if (parm_r <= 0)
                return false;
            if (height <= 0)
                return false;

            // naisetsu_r_parent is the value handed to the pentagon helper. It always equals the
            // outer radius times 1.1755704879760742, because 2 × 0.5877852439880371 gives the same
            // factor up to float rounding. For example, parm_r 1.1755705 with LengthIsGaisetsu
            // false gives gaisetsu_r 1 and naisetsu_r about 0.809, and parm_r 1 with it true gives
            // the same pair.
            float naisetsu_r_parent;
            if (!LengthIsGaisetsu)
            {
                naisetsu_r_parent = parm_r;
                gaisetsu_r = (float)(naisetsu_r_parent / 1.1755704879760742);
                naisetsu_r = (float)(gaisetsu_r * 0.80901700258255);

            }
            else
            {
                gaisetsu_r = parm_r;
                naisetsu_r_parent = (float)(gaisetsu_r * 2 * 0.5877852439880371);
                naisetsu_r = (float)(gaisetsu_r * 0.80901700258255);
            }

            // The count is reset only after validation, so a failing call leaves the caller's
            // count as it was.
            pentagonpyramid_peaks_xyz_count = 0;

            pentagonpyramid_peaks_xyz = new float[7][];
            // In the upward case the helper is called first with 0 and 0, and the apex (0, height,
            // 0) is stored afterwards at index 6. In the downward case the origin is stored at
            // index 0 first, and the helper is then called with height and 1.
            if (upper == true)
            {
                int count = 0;
                ConstFigureCommon.get_peaks_flat_pentagon_with_center(
                    naisetsu_r_parent,
                    0,
                    0,
                    ref pentagonpyramid_peaks_xyz,
                    ref count);

                // The helper reports its own float count, which is added before the three floats
                // of the apex.
                pentagonpyramid_peaks_xyz_count += count;


                float[] center = new float[3];
                center[0] = 0;
                center[1] = height;
                center[2] = 0;
                // 1+5 is index 6, the slot the upward line generator uses as the shared end of its
                // slanted edges.
                pentagonpyramid_peaks_xyz[1+5] = center;

                pentagonpyramid_peaks_xyz_count += 3;
            }
            else  //lower
            {
                float[] center = new float[3];
                center[0] = 0;
                center[1] = 0;
                center[2] = 0;
                // The downward line generator starts its first group of edges at this origin point
                // and reads the ring at indices 2 to 6.
                pentagonpyramid_peaks_xyz[0] = center;

                pentagonpyramid_peaks_xyz_count += 3;


                int count = 0;
                ConstFigureCommon.get_peaks_flat_pentagon_with_center(
                    naisetsu_r_parent,
                    height,
                    1,
                    ref pentagonpyramid_peaks_xyz,
                    ref count);

                pentagonpyramid_peaks_xyz_count += count;
            }

            return true;
        }

        /// <summary>
        /// Produces three groups of five edges, reading the peak layout made by
        /// pentagonpyramid_peaks_xyz_generate, so the upper flag must match the one given there.
        /// Upward: ring edges from flat_pentagonpyramid_bottom_pointer, then peak 0 to peaks 1 to
        /// 5, then the apex at peak 6 to peaks 1 to 5. Downward: peak 0 to peaks 2 to 6, then ring
        /// edges from flat_pentagonpyramid_upper_pointer, then peak 1 to peaks 2 to 6. The count
        /// ends at 15×6 = 90 either way.
        /// </summary>
        public static bool pentagonpyramid_lines_xyz_generate(bool upper,
                                                               float[][] pentagonpyramid_peaks_xyz,
                                                               ref float[][][][] pentagonpyramid_lines_xyz,
                                                               ref int pentagonpyramid_lines_xyz_count)
        {
            pentagonpyramid_lines_xyz_count = 0;


            pentagonpyramid_lines_xyz = new float[3][][][];
            if (upper == true)
            {
                int type;
                #region bottom_line

                type = 0;
                pentagonpyramid_lines_xyz[type] = new float[5][][];
                for (int i = 0;  i < 5;  i++)
                {
                    pentagonpyramid_lines_xyz[type][i] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][0],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_bottom_pointer[i][0]]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][1],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_bottom_pointer[i][1]]);

                    pentagonpyramid_lines_xyz_count += 6;
                }

                #endregion

                #region upper-center_line

                type = 1;
                pentagonpyramid_lines_xyz[type] = new float[5][][];
                for (int i = 0;  i < 5;  i++)
                {
                    pentagonpyramid_lines_xyz[type][i] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][0],
                        pentagonpyramid_peaks_xyz[0]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][1],
                        pentagonpyramid_peaks_xyz[i + 1]);

                    pentagonpyramid_lines_xyz_count += 6;
                }

                #endregion

                #region both_sides-line

                type = 2;
                pentagonpyramid_lines_xyz[type] = new float[5][][];
                for (int i = 0;  i < 5;  i++)
                {
                    pentagonpyramid_lines_xyz[type][i] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][0],
                        pentagonpyramid_peaks_xyz[6]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][1],
                        pentagonpyramid_peaks_xyz[1 + i]);

                    pentagonpyramid_lines_xyz_count += 6;
                }

                #endregion
            }
            else  //lower
            {
                int type;

                #region both_sides-line

                type = 0;
                pentagonpyramid_lines_xyz[type] = new float[5][][];
                for (int i = 0;  i < 5;  i++)
                {
                    pentagonpyramid_lines_xyz[type][i] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][0],
                        pentagonpyramid_peaks_xyz[0]);
                    // i + 2 skips peaks 0 and 1, so the far ends are peaks 2 to 6.
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][1],
                        pentagonpyramid_peaks_xyz[i + 2]);

                    pentagonpyramid_lines_xyz_count += 6;
                }

                #endregion

                #region uuper

                type = 1;
                pentagonpyramid_lines_xyz[type] = new float[5][][];
                for (int i = 0;  i < 5;  i++)
                {
                    pentagonpyramid_lines_xyz[type][i] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][0],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_upper_pointer[i][0]]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][1],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_upper_pointer[i][1]]);

                    pentagonpyramid_lines_xyz_count += 6;
                }

                #endregion

                #region both_sides-line

                type = 2;
                pentagonpyramid_lines_xyz[type] = new float[5][][];
                for (int i = 0;  i < 5;  i++)
                {
                    pentagonpyramid_lines_xyz[type][i] = new float[2][];
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][0],
                        pentagonpyramid_peaks_xyz[1]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_lines_xyz[type][i][1],
                        pentagonpyramid_peaks_xyz[i + 2]);

                    pentagonpyramid_lines_xyz_count += 6;
                }

                #endregion
            }

            return true;
        }

        /// <summary>
        /// Produces ten triangles in a flat [triangle][vertex] array, without the type level the
        /// pillar uses. The vertex indices come from flat_pentagonpyramid_triangles_boushi_pointer
        /// for the upward layout or flat_pentagonpyramid_triangles_tsubo_pointer for the downward
        /// one, so the flag must match the peak generator's. The count ends at 10×9 = 90.
        /// </summary>
        public static bool pentagonpyramid_triangles_xyz_generate(bool upper,
                                                                   float[][] pentagonpyramid_peaks_xyz,
                                                                   ref float[][][] pentagonpyramid_polygons_xyz,
                                                                   ref int pentagonpyramid_polygons_xyz_count)
        {
            pentagonpyramid_polygons_xyz_count = 0;

            pentagonpyramid_polygons_xyz = new float[10][][];
            if (upper == true)
            {
                for (int i = 0; i < 10; i++)
                {
                    pentagonpyramid_polygons_xyz[i] = new float[3][];

                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_polygons_xyz[i][0],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_triangles_boushi_pointer[i][0]]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_polygons_xyz[i][1],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_triangles_boushi_pointer[i][1]]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_polygons_xyz[i][2],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_triangles_boushi_pointer[i][2]]);

                    pentagonpyramid_polygons_xyz_count += 9;
                }
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    pentagonpyramid_polygons_xyz[i] = new float[3][];

                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_polygons_xyz[i][0],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_triangles_tsubo_pointer[i][0]]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_polygons_xyz[i][1],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_triangles_tsubo_pointer[i][1]]);
                    FigureUtilCommon.ArrayNewCopyFloat3(
                        ref pentagonpyramid_polygons_xyz[i][2],
                        pentagonpyramid_peaks_xyz[flat_pentagonpyramid_triangles_tsubo_pointer[i][2]]);

                    pentagonpyramid_polygons_xyz_count += 9;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills ten triangles of texture coordinates from coord_boushi_val or coord_tsubo_val,
        /// chosen by the same upper flag as the triangle generator, so index i holds the
        /// coordinates for triangle i. Both tables need at least ten rows of three points. The
        /// count ends at 10×3×2 = 60.
        /// </summary>
        public static bool pentagonpyramid_coord_xy_generate(bool upper,
                                                              ref float[][][] pentagonpyramid_coord_xy,
                                                              ref int pentagonpyramid_coord_xy_count)
        {
            pentagonpyramid_coord_xy_count = 0;

            pentagonpyramid_coord_xy = new float[10][][];
            if (upper == true)
            {
                for (int i = 0;  i < 10;  i++)
                {
                    pentagonpyramid_coord_xy[i] = new float[3][];
                    for (int j = 0;  j < 3;  j++)
                        FigureUtilCommon.ArrayNewCopyFloat2(ref pentagonpyramid_coord_xy[i][j], coord_boushi_val[i][j]);

                    pentagonpyramid_coord_xy_count += 6;
                }
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    pentagonpyramid_coord_xy[i] = new float[3][];
                    for (int j = 0; j < 3; j++)
                        FigureUtilCommon.ArrayNewCopyFloat2(ref pentagonpyramid_coord_xy[i][j], coord_tsubo_val[i][j]);

                    pentagonpyramid_coord_xy_count += 6;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes the outer and inner radius of a square and fills a four-entry corner array
        /// through ConstFigureCommon.get_peaks_flat_square. Without LengthIsGaisetsu, parm_r is the
        /// side: a value of 2 gives an outer radius of 2 / 1.41421 ≈ 1.414 and an inner radius of
        /// 1. With it, parm_r is the outer radius: a value of 1 gives an inner radius of ≈ 0.707,
        /// so the side passed on is ≈ 1.414. It returns false on zero or negative parm_r before any
        /// output is touched, and true otherwise.
        /// </summary>
        public static bool thinsquareboard_peaks_xyz_generate(bool LengthIsGaisetsu,
                                                               float parm_r,
                                                               ref float gaisetsu_r,
                                                               ref float naisetsu_r,
                                                               ref float[][] thinsquareboard_peaks_xyz,
                                                               ref int thinsquareboard_peaks_xyz_count)
        {

            if (parm_r <= 0)
                return false;

            thinsquareboard_peaks_xyz_count = 0;
            if (!LengthIsGaisetsu)
            {
                gaisetsu_r = (float)(parm_r / 1.4142135381698608);
                naisetsu_r = (float)(parm_r / 2);
            }
            else
            {
                gaisetsu_r = parm_r;
                naisetsu_r = (float)(1.4142135381698608 * parm_r / 2);
            }

            // The array is allocated here with four slots before the helper receives it by
            // reference.
            thinsquareboard_peaks_xyz = new float[4][];

            // The helper receives the side, twice the inner radius, and writes the count itself,
            // replacing the zero set above.
            bool ret = ConstFigureCommon.get_peaks_flat_square(
                naisetsu_r * 2,
                0,
                0,
                ref thinsquareboard_peaks_xyz,
                ref thinsquareboard_peaks_xyz_count);


            return true;
        }

        #endregion
    }
}
