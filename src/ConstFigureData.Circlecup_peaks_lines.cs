/*
 * Builds a figure from a flat disc and a cylindrical wall, then turns its point grids into
 * two-point line segments for drawing. circlecup_peaks_xyz_generate fills a three-slot jagged
 * array through ConstFigureCommon helpers. With upper set, the disc sits at the top and the wall
 * runs down from it; otherwise the wall comes first and the disc closes the bottom.
 * circlecup_lines_xyz_generate then reads those slots by fixed index and copies endpoint pairs
 * into five figure groups. Both calls need the same upper flag and the same circle, tate and en
 * counts, or the reads fall outside the grids.
 */
namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
        // パラメータから、カップとふちの輪郭の点列の情報を生成する。
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool circlecup_peaks_xyz_generate(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool upper,
            float r_rotate, float tate_height,
            int i_circlecup_circle_count, int i_circlecup_tate_count, int i_en,
            ref float[][][][] circlecup_peaks_xyz,
            ref int circlecup_peaks_xyz_count)
        {
            // Holds each helper's result, but every branch sets it to true before returning, so
            // the method reports success whatever the helpers return.
            bool ret0;
            if (upper == true)
            {
                // A fresh three-slot array is made and the running count is reset, so the helpers
                // fill the slots from zero and any earlier result is dropped.
                circlecup_peaks_xyz = new float[3][][][];
                circlecup_peaks_xyz_count = 0;
                // The disc is placed at half the height, so tate_height 4 puts it at 2. Slot 0 is
                // the target, and its centre point is later read at [0][0][0].
                ret0 = //i_circlecup_circle_count　個
                ConstFigureCommon.get_peaks_flat_circle_center_to_outside(
                    r_rotate, (float)(tate_height / 2.0), 
                    i_circlecup_circle_count, i_en, 0, 
                    ref circlecup_peaks_xyz, ref circlecup_peaks_xyz_count);

                // The wall goes into slot 2. The count passed by ref is the running total, so this
                // call adds to what the disc call left.
                int n0 = 2;
                ret0 = //i_circlecup_circle_count * i_circlecup_tate_count　個
                ConstFigureCommon.get_peaks_pillar_up_to_down(
                    r_rotate, 
                    (float)(tate_height / 2.0), 
                    (float)(0.0 - tate_height / 2.0),
                    i_circlecup_circle_count, 
                    i_circlecup_tate_count, n0,
                    ref circlecup_peaks_xyz, 
                    ref circlecup_peaks_xyz_count);

                // Overrides both helper results, so this branch always reports success.
                ret0 = true;
            }
            else
            {
                // The array and count are reset for the lower variant, just as in the upper
                // branch.
                circlecup_peaks_xyz = new float[3][][][];
                circlecup_peaks_xyz_count = 0;
                // The wall goes first into slot 0 and runs from +tate_height/2 down to
                // -tate_height/2. For tate_height 4 that is 2 down to -2.
                int n0 = 0;
                ret0 = //i_circlecup_circle_count *  i_circlecup_tate_count　個
                ConstFigureCommon.get_peaks_pillar_up_to_down(
                    r_rotate, 
                    (float)(tate_height / 2.0), 
                    (float)(0.0 - tate_height / 2.0),
                    i_circlecup_circle_count, 
                    i_circlecup_tate_count, n0, 
                    ref circlecup_peaks_xyz, 
                    ref circlecup_peaks_xyz_count);

                // The disc closes the wall at -tate_height/2 in slot 1, with its rings ordered
                // from the outside inward.
                n0 = 1;
                ret0 = //i_circlecup_circle_count　個
                ConstFigureCommon.get_flat_circle_peaks_outside_to_center(
                    r_rotate, 
                    (float)(0.0 - tate_height / 2.0),
                    i_circlecup_circle_count, i_en, n0,
                    ref circlecup_peaks_xyz, 
                    ref circlecup_peaks_xyz_count);
                // Like the upper branch, the method returns true even if a helper reported
                // failure.
                ret0 = true;
            }
            return (ret0);
        }
        // 求めた輪郭の点列情報から、描画するための線の点列情報(始点の点列と終点の点列の組)を生成する（カップの線できるだけ実線にするため）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool circlecup_lines_xyz_generate(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool upper_bool, 
            float[][][][] circlecup_peaks_xyz, 
            int i_circle_parm,
            int i_tate_parm, int i_en_parm,
            ref float[][][][][] circlecup_lines_xyz, 
            ref int circlecup_lines_xyz_count)
        {
            // Compares the flag against a local set to true, so this branch is the upper layout:
            // disc in slots 0 and 1, wall in slot 2.
            bool upper = true;
            if (upper_bool == upper)
            {
                // Five figure groups, each indexed as [row][segment][endpoint], with each endpoint
                // copied as three floats. The count is never reset here, so it adds to whatever
                // value the caller passes in.
                circlecup_lines_xyz = new float[5][][][][];
                {
                    int fig, index_tate, index_circle;
                    fig = 0;
                    // A single row of spokes runs from the disc centre at [0][0][0] to each point
                    // of the first ring in slot 1, giving i_circle_parm segments.
                    circlecup_lines_xyz[fig] = new float[1][][][];
                    circlecup_lines_xyz[fig][0] = new float[i_circle_parm][][];
                    for (index_circle = 0; index_circle < i_circle_parm; index_circle++)
                    {
                        circlecup_lines_xyz[fig][0][index_circle] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][0][index_circle][0], circlecup_peaks_xyz[0][0][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][0][index_circle][1], circlecup_peaks_xyz[1][0][index_circle]);
                        // Each segment adds 6, for two endpoints of three floats each. With circle
                        // 8, tate 2 and en 3, one call adds 88 segments, which is 528 in total.
                        circlecup_lines_xyz_count += 6;
                    }

                    fig = 1;
                    // Joins ring t to ring t+1 of slot 1 at each angle, so en rings give en-1
                    // rows. i_en_parm must be at least 1, because a negative array size throws.
                    circlecup_lines_xyz[fig] = new float[i_en_parm - 1][][][];
                    for (index_tate = 0; index_tate < i_en_parm - 1; index_tate++)
                    {
                        circlecup_lines_xyz[1][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm; index_circle++)
                        {
                            circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[1][index_tate][index_circle]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[1][index_tate + 1][index_circle]);
                            circlecup_lines_xyz_count += 6;
                        }
                    }

                    fig = 2;
                    // Vertical segments join wall row t to row t+1 in slot 2, so slot 2 must hold
                    // i_tate_parm+1 rows.
                    circlecup_lines_xyz[fig] = new float[i_tate_parm][][][];
                    for (index_tate = 0; index_tate < i_tate_parm; index_tate++)
                    {
                        circlecup_lines_xyz[fig][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm; index_circle++)
                        {
                            circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[2][index_tate][index_circle]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[2][index_tate + 1][index_circle]);
                            circlecup_lines_xyz_count += 6;
                        }
                    }

                    fig = 3;
                    // Each disc ring becomes a closed loop. The inner loop links neighbours
                    // 0..n-2, and the block after it adds the last-to-first segment.
                    circlecup_lines_xyz[fig] = new float[i_en_parm][][][];
                    for (index_tate = 0; index_tate < i_en_parm; index_tate++)
                    {
                        circlecup_lines_xyz[fig][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm - 1; index_circle++)
                        {
                            {
                                circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[1][index_tate][index_circle]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[1][index_tate][index_circle + 1]);
                                circlecup_lines_xyz_count += 6;
                            }
                        }
                        {
                            // Closes the ring by joining point n-1 back to point 0. With
                            // i_circle_parm 1, the segment starts and ends at the same point. With
                            // 0, the index is -1 and throws.
                            circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][0], circlecup_peaks_xyz[1][index_tate][i_circle_parm - 1]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][1], circlecup_peaks_xyz[1][index_tate][0]);
                            circlecup_lines_xyz_count += 6;
                        }
                    }

                    fig = 4;
                    // Loops over all i_tate_parm+1 wall rows, which is one more than the vertical
                    // group uses, because every row, top and bottom included, gets its own closed
                    // ring.
                    circlecup_lines_xyz[fig] = new float[i_tate_parm + 1][][][];
                    for (index_tate = 0; index_tate <= i_tate_parm; index_tate++)
                    {
                        circlecup_lines_xyz[fig][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm - 1; index_circle++)
                        {
                            circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[2][index_tate][index_circle]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[2][index_tate][index_circle + 1]);
                            circlecup_lines_xyz_count += 6;
                        }

                        circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][0], circlecup_peaks_xyz[2][index_tate][i_circle_parm - 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][1], circlecup_peaks_xyz[2][index_tate][0]);
                        circlecup_lines_xyz_count += 6;
                    }
                }
            }
            else
            {
                // Lower layout: wall in slot 0, disc rings in slot 1 ordered from the outside
                // inward, and the centre read from slot 2.
                circlecup_lines_xyz = new float[5][][][][];
                {
                    int fig, index_tate, index_circle;
                    fig = 0;
                    // Vertical wall segments between rows t and t+1 of slot 0, so i_tate_parm+1
                    // rows are needed there.
                    circlecup_lines_xyz[fig] = new float[i_tate_parm][][][];
                    for (index_tate = 0; index_tate < i_tate_parm; index_tate++)
                    {
                        circlecup_lines_xyz[fig][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm; index_circle++)
                        {
                            circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[0][index_tate][index_circle]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[0][index_tate + 1][index_circle]);
                            circlecup_lines_xyz_count += 6;
                        }
                    }

                    fig = 1;
                    // The loop bound of i_en_parm-2 inclusive gives the same en-1 rows of radial
                    // segments as the upper branch.
                    circlecup_lines_xyz[fig] = new float[i_en_parm - 1][][][];
                    for (index_tate = 0; index_tate <= i_en_parm - 2; index_tate++)
                    {
                        circlecup_lines_xyz[1][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm; index_circle++)
                        {
                            circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[1][index_tate][index_circle]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[1][index_tate + 1][index_circle]);
                            circlecup_lines_xyz_count += 6;
                        }
                    }

                    fig = 2;
                    // Spokes here run from the innermost ring in slot 1 (the last, in the
                    // outside-to-center order) to the centre read at circlecup_peaks_xyz[2][0][0].
                    circlecup_lines_xyz[fig] = new float[1][][][];
                    circlecup_lines_xyz[fig][0] = new float[i_circle_parm][][];
                    for (index_circle = 0; index_circle < i_circle_parm; index_circle++)
                    {
                        circlecup_lines_xyz[fig][0][index_circle] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][0][index_circle][0], circlecup_peaks_xyz[1][i_en_parm - 1][index_circle]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][0][index_circle][1], circlecup_peaks_xyz[2][0][0]);
                        circlecup_lines_xyz_count += 6;
                    }

                    fig = 3;
                    // Closed rings for every wall row in slot 0, i_tate_parm+1 of them, each with
                    // i_circle_parm segments.
                    circlecup_lines_xyz[fig] = new float[i_tate_parm + 1][][][];
                    for (index_tate = 0; index_tate <= i_tate_parm; index_tate++)
                    {
                        circlecup_lines_xyz[fig][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm - 1; index_circle++)
                        {
                            {
                                circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[0][index_tate][index_circle]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[0][index_tate][index_circle + 1]);
                                circlecup_lines_xyz_count += 6;
                            }
                        }

                        // Wrap-around segment from the last point of the wall ring back to point
                        // 0.
                        circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][0], circlecup_peaks_xyz[0][index_tate][i_circle_parm - 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][1], circlecup_peaks_xyz[0][index_tate][0]);
                        circlecup_lines_xyz_count += 6;
                    }

                    fig = 4;
                    // Closed rings for each disc ring in slot 1, from the outer ring inward. The
                    // last ring is the one the spokes start from.
                    circlecup_lines_xyz[fig] = new float[i_en_parm][][][];
                    for (index_tate = 0; index_tate < i_en_parm; index_tate++)
                    {
                        circlecup_lines_xyz[fig][index_tate] = new float[i_circle_parm][][];
                        for (index_circle = 0; index_circle < i_circle_parm - 1; index_circle++)
                        {
                            {
                                circlecup_lines_xyz[fig][index_tate][index_circle] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][0], circlecup_peaks_xyz[1][index_tate][index_circle]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][index_circle][1], circlecup_peaks_xyz[1][index_tate][index_circle + 1]);
                                circlecup_lines_xyz_count += 6;
                            }

                        }

                        circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][0], circlecup_peaks_xyz[1][index_tate][i_circle_parm - 1]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref circlecup_lines_xyz[fig][index_tate][i_circle_parm - 1][1], circlecup_peaks_xyz[1][index_tate][0]);
                        circlecup_lines_xyz_count += 6;
                    }
                }
            }
            // This method always returns true, and indexing errors surface as exceptions.
            return (true);
        }
    }
}
