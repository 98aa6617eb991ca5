/*
 * Builds the wireframe line segments of a half-ellipsoid from a grid of vertices that has already
 * been computed, as a data set for ConstFigure. halfellipticalball_lines_xyz_generate reads points
 * from halfellipticalball_peaks_xyz and writes the segments into a new jagged array that it hands
 * back by ref. In that grid, one top-level index holds a single pole point and the other holds the
 * rings of points. The output has three groups: spokes from the pole to the nearest ring, segments
 * joining neighbouring rings at the same longitude index, and segments running around each ring.
 * The upper flag decides which top-level index is the pole and in which order the groups are
 * stored. A running float count is also passed back by ref.
 */
namespace GraphicFigureTest
{
    /// <summary>
    /// ConstFigure用のデータセットを提供します。
    /// (リストは結構見づらく、頂点への配列番号とか直接指定していたりしますけど、本体じゃないので妥協。)
    /// </summary>
    internal sealed partial class ConstFigureData
    {
        /// <summary>
        /// The output shape is lines[section][row][keido][end][coordinate], with two endpoints per
        /// segment. With upper true, section 0 holds spokes from peaks[0][0][0] to ring 0 of
        /// peaks[1], section 1 holds segments between rings ido and ido + 1 of peaks[1], and
        /// section 2 holds each ring closed on itself. With upper false, the rings are in peaks[0]:
        /// section 0 joins them, section 1 holds spokes from the last ring to peaks[1][0][0], and
        /// section 2 closes each ring. The method always returns true, and bad sizes surface as
        /// exceptions.
        /// </summary>
        public static bool halfellipticalball_lines_xyz_generate(bool upper, float a, float b, float[][][][] halfellipticalball_peaks_xyz, int ido_count, int keido_count, ref float[][][][][] halfellipticalball_lines_xyz, ref int halfellipticalball_lines_xyz_count)
        {
            // Reset so that the count covers only this call; each segment adds 6, for two
            // endpoints of three floats. For example, upper true with ido_count = 3 and
            // keido_count = 8 gives 8 spokes, 16 ring-to-ring segments and 24 ring segments, which
            // is 48 segments, so the count ends at 288. Upper false with the same sizes gives the
            // same 48 segments in a different order.
            halfellipticalball_lines_xyz_count = 0;

            // 多面体を構成する頂点への配列番号データセットを作成する
            halfellipticalball_lines_xyz = new float[3][][][][];

            // With upper true, peaks[0][0][0] is the single pole and peaks[1][ido][keido] holds
            // ido_count rings of keido_count points each. With upper false the roles swap: the
            // rings are in peaks[0] and the pole is at peaks[1][0][0]. The peaks array must be at
            // least that large, or indexing throws.
            if (upper == true)
            {
                #region 8段以上の場合の処理
                // a and b are only compared here and never feed a coordinate, so within upper mode
                // all three branches build the same sections from the same peaks.
                if (a == b)
                {
                    #region a=bの場合
                    // Section 0 has a single row: one spoke per longitude index, and every spoke
                    // shares the pole as its first endpoint.
                    int section = 0;
                    halfellipticalball_lines_xyz[section] = new float[1][][][];
                    halfellipticalball_lines_xyz[section][0] = new float[keido_count][][];
                    for (int keido = 0; keido < keido_count; keido++)
                    {
                        // Endpoint 0 is the start and endpoint 1 the end. Both slots are passed by
                        // ref to FigureUtilCommon.ArrayNewCopyFloat3, which fills them from the
                        // peak given as its second argument.
                        halfellipticalball_lines_xyz[section][0][keido] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][0], halfellipticalball_peaks_xyz[0][0][0]);
                        // The spoke ends on ring 0, so ring 0 of peaks[1] must be the ring next to
                        // the pole for the spokes to meet the rest of the mesh.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][1], halfellipticalball_peaks_xyz[1][0][keido]);
                        halfellipticalball_lines_xyz_count += 2 * 3;
                    }

                    section = 1;
                    // Ring-to-ring rows number one fewer than the rings, since ido_count rings
                    // have ido_count - 1 gaps. With ido_count = 1 this row array is empty and no
                    // such segments are made. With ido_count = 0 the length is negative and the
                    // allocation throws.
                    halfellipticalball_lines_xyz[section] = new float[ido_count - 1][][][];
                    // The bound ido_count - 2 keeps ido + 1 within the last ring index, ido_count
                    // - 1. For example, with ido_count = 3, rows 0 and 1 join rings 0-1 and 1-2.
                    for (int ido = 0; ido <= ido_count - 2; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                            // The end point uses the same keido on the next ring, so each segment
                            // runs along one meridian from ring ido to ring ido + 1.
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido + 1][keido]);
                            halfellipticalball_lines_xyz_count += 2 * 3;
                        }
                    }

                    section = 2;
                    // Every ring, the last one included, gets a row of keido_count segments, one
                    // starting at each of its points.
                    halfellipticalball_lines_xyz[section] = new float[ido_count][][][];
                    for (int ido = 0; ido <= ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            // The last point wraps back to point 0 to close the loop. For example,
                            // with keido_count = 4 the segments are 0-1, 1-2, 2-3 and 3-0. With
                            // keido_count = 1 only this branch is taken, and the segment starts
                            // and ends at the same point.
                            if (keido == keido_count - 1)
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido][0]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                            else
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                                // Since the last index is handled above, keido + 1 here is at most
                                // keido_count - 1 and stays inside the ring.
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido][keido + 1]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                    #endregion a=bの場合
                }
                else if (a < b)
                {
                    #region a<bの場合
                    // This is the same spoke layout as the a == b branch: from the pole
                    // peaks[0][0][0] to each point of ring 0 in peaks[1].
                    int section = 0;
                    halfellipticalball_lines_xyz[section] = new float[1][][][];
                    halfellipticalball_lines_xyz[section][0] = new float[keido_count][][];
                    for (int keido = 0; keido < keido_count; keido++)
                    {
                        halfellipticalball_lines_xyz[section][0][keido] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][0], halfellipticalball_peaks_xyz[0][0][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][1], halfellipticalball_peaks_xyz[1][0][keido]);
                        halfellipticalball_lines_xyz_count += 2 * 3;
                    }

                    section = 1;
                    halfellipticalball_lines_xyz[section] = new float[ido_count - 1][][][];
                    for (int ido = 0; ido <= ido_count - 2; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                            // Same meridian pairing as before: ring ido to ring ido + 1 at the
                            // same keido, over rings 0 through ido_count - 1 of peaks[1].
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido + 1][keido]);
                            halfellipticalball_lines_xyz_count += 2 * 3;
                        }
                    }

                    // Ring-closing segments for all ido_count rings, matching the a == b branch
                    // row for row.
                    section = 2;
                    halfellipticalball_lines_xyz[section] = new float[ido_count][][][];
                    for (int ido = 0; ido <= ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            if (keido == keido_count - 1)
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido][0]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                            else
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido][keido + 1]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                    #endregion a<bの場合
                }
                else
                {
                    #region a>bの場合
                    // This a > b branch builds the same three sections in the same order as the
                    // other two upper branches.
                    int section = 0;
                    halfellipticalball_lines_xyz[section] = new float[1][][][];
                    halfellipticalball_lines_xyz[section][0] = new float[keido_count][][];
                    for (int keido = 0; keido < keido_count; keido++)
                    {
                        halfellipticalball_lines_xyz[section][0][keido] = new float[2][];
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][0], halfellipticalball_peaks_xyz[0][0][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][1], halfellipticalball_peaks_xyz[1][0][keido]);
                        halfellipticalball_lines_xyz_count += 2 * 3;
                    }

                    section = 1;
                    halfellipticalball_lines_xyz[section] = new float[ido_count - 1][][][];
                    // ido < ido_count - 1 is the same bound as the ido <= ido_count - 2 used in
                    // the other branches, so the row count still matches the ido_count - 1
                    // allocated just above.
                    for (int ido = 0; ido < ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido + 1][keido]);
                            halfellipticalball_lines_xyz_count += 2 * 3;
                        }
                    }

                    // As in the other upper branches, each ring row has keido_count segments, and
                    // the last one returns to point 0.
                    section = 2;
                    halfellipticalball_lines_xyz[section] = new float[ido_count][][][];
                    for (int ido = 0; ido <= ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            if (keido == keido_count - 1)
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido][0]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                            else
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[1][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[1][ido][keido + 1]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                    #endregion a>bの場合
                }
                #endregion 8段以上の場合の処理
            }
            else
            {
                #region 8段以下の場合の処理
                // Lower mode swaps the order of the first two groups: ring-to-ring segments are
                // section 0 and spokes are section 1. Code that reads the result by section index
                // must know which mode built it.
                if (a == b)
                {
                    #region a=bの場合
                    int section = 0;
                    // This branch makes ido_count - 1 meridian rows. It reads rings 0 through
                    // ido_count - 1.
                    halfellipticalball_lines_xyz[section] = new float[ido_count - 1][][][];
                    for (int ido = 0; ido <= ido_count - 2; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                            // The pairing mirrors upper mode but reads peaks[0]: from ring ido to
                            // ring ido + 1 at the same keido.
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido + 1][keido]);
                            halfellipticalball_lines_xyz_count += 2 * 3;
                        }
                    }

                    // The spokes start from the last ring, ido_count - 1, the one the triangles fan
                    // from, and end at the pole peaks[1][0][0].
                    section = 1;
                    // Like the upper spokes, this is a single row, but here the pole is the second
                    // endpoint rather than the first.
                    halfellipticalball_lines_xyz[section] = new float[1][][][];
                    halfellipticalball_lines_xyz[section][0] = new float[keido_count][][];
                    for (int keido = 0; keido < keido_count; keido++)
                    {
                        halfellipticalball_lines_xyz[section][0][keido] = new float[2][];
                        // Index ido_count - 1 is valid only for ido_count >= 1. With 0, the
                        // section 0 allocation above has already thrown before this point.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][0], halfellipticalball_peaks_xyz[0][ido_count - 1][keido]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][1], halfellipticalball_peaks_xyz[1][0][0]);
                        halfellipticalball_lines_xyz_count += 2 * 3;
                    }

                    // Section 2 closes each ring of peaks[0], using the same wrap rule as upper
                    // mode.
                    section = 2;
                    halfellipticalball_lines_xyz[section] = new float[ido_count][][][];
                    for (int ido = 0; ido <= ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            // For example, with keido_count = 6 the last segment runs from point 5
                            // of the ring back to point 0.
                            if (keido == keido_count - 1)
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido][0]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                            else
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido][keido + 1]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                    #endregion a=bの場合
                }
                else if (b > a)
                {
                    #region b>aの場合
                    // b > a is the same test as a < b. This branch builds the same layout as the
                    // lower a == b branch.
                    int section = 0;
                    halfellipticalball_lines_xyz[section] = new float[ido_count - 1][][][];
                    for (int ido = 0; ido < ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido + 1][keido]);
                            halfellipticalball_lines_xyz_count += 2 * 3;
                        }
                    }

                    // Spokes again form one row of keido_count segments, from the last ring of
                    // peaks[0] to the pole.
                    section = 1;
                    halfellipticalball_lines_xyz[section] = new float[1][][][];
                    halfellipticalball_lines_xyz[section][0] = new float[keido_count][][];
                    for (int keido = 0; keido < keido_count; keido++)
                    {
                        halfellipticalball_lines_xyz[section][0][keido] = new float[2][];
                        // The start is taken from the last ring, and every spoke ends at the same
                        // pole, peaks[1][0][0].
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][0], halfellipticalball_peaks_xyz[0][ido_count - 1][keido]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][1], halfellipticalball_peaks_xyz[1][0][0]);
                        halfellipticalball_lines_xyz_count += 2 * 3;
                    }

                    section = 2;
                    // This branch makes ring rows for rings 0 through ido_count - 1, the last ring
                    // next to the bottom point included.
                    halfellipticalball_lines_xyz[section] = new float[ido_count][][][];
                    for (int ido = 0; ido <= ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            if (keido == keido_count - 1)
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                // The closing segment starts at the ring's final point.
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                                // It ends back at point 0 of the same ring.
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido][0]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                            else
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                                // keido + 1 never reaches keido_count here, because the last index
                                // takes the branch above.
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido][keido + 1]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                    #endregion b>aの場合
                }
                else
                {
                    #region a>bの場合
                    // This lower a > b branch has the same three sections as the other lower
                    // branches.
                    int section = 0;
                    halfellipticalball_lines_xyz[section] = new float[ido_count - 1][][][];
                    for (int ido = 0; ido < ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                            // Section 0 joins ring ido of peaks[0] to ring ido + 1 at the same
                            // keido, for ido from 0 to ido_count - 2.
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                            FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido + 1][keido]);
                            halfellipticalball_lines_xyz_count += 2 * 3;
                        }
                    }

                    // As in the other lower branches, the spoke row comes after the ring-to-ring
                    // rows, so its section index is 1.
                    section = 1;
                    halfellipticalball_lines_xyz[section] = new float[1][][][];
                    halfellipticalball_lines_xyz[section][0] = new float[keido_count][][];
                    for (int keido = 0; keido < keido_count; keido++)
                    {
                        halfellipticalball_lines_xyz[section][0][keido] = new float[2][];
                        // Each spoke starts on the last ring, ido_count - 1, and meets the pole.
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][0], halfellipticalball_peaks_xyz[0][ido_count - 1][keido]);
                        FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][0][keido][1], halfellipticalball_peaks_xyz[1][0][0]);
                        halfellipticalball_lines_xyz_count += 2 * 3;
                    }

                    // Ring rows cover all ido_count rings of peaks[0], the last one included.
                    section = 2;
                    halfellipticalball_lines_xyz[section] = new float[ido_count][][][];
                    for (int ido = 0; ido <= ido_count - 1; ido++)
                    {
                        halfellipticalball_lines_xyz[section][ido] = new float[keido_count][][];
                        for (int keido = 0; keido < keido_count; keido++)
                        {
                            if (keido == keido_count - 1)
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                // The closing segment runs from the final point of ring ido back
                                // to its point 0.
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido][0]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                            else
                            {
                                halfellipticalball_lines_xyz[section][ido][keido] = new float[2][];
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][0], halfellipticalball_peaks_xyz[0][ido][keido]);
                                FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_lines_xyz[section][ido][keido][1], halfellipticalball_peaks_xyz[0][ido][keido + 1]);
                                halfellipticalball_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                    #endregion a>bの場合
                }
                #endregion 8段以下の場合の処理
            }

            // Every path reaches this return, so the result is true even when keido_count is 0 and
            // all rows are empty. The only other exit is a thrown exception from a bad size or
            // index.
            return (true);
        }
    }
}
