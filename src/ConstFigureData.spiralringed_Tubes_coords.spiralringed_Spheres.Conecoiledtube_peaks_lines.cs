/*
 * Builds jagged arrays of geometry for three figures: unit-square 2D coordinates for a ring of
 * tubes, vertices, segments, triangles and 2D coordinates for spheres placed along a spiral ring,
 * and vertices and segments for a tube coiled down a cone. Every method allocates its result into
 * a ref array, adds up a ref count and returns true. The segment and triangle builders for the
 * spheres, and the segment builder for the cone, read an existing vertex array by fixed index
 * layouts. So the matching peaks method must run first, with the same counts. Points around
 * circles and spheres come from ConstFigureCommon helpers, and per-point arrays are filled through
 * FigureUtilCommon.ArrayNewCopyFloat2/3.
 */
using System;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        // =========================================================================================
        // 渦状輪のデータ 
        // =========================================================================================
        #region 渦状輪のデータ

        public static bool spiralringed_tubes_coord_xy_generate(int i_spiralringed_tubes_ring_rotate, int i_spiralringed_tubes_circle_count, int i_spiralringed_tubes_tate_count, ref float[][][][][][] spiralringed_tubes_coord_xy, ref int spiralringed_tubes_coord_xy_count)
        {
            // The count adds 2 * 6 floats (six 2D points) for every cell in both layers. So it
            // ends at 24 * ring_rotate * circle_count * tate_count; for example, 2, 4 and 2 give
            // 16 cells per layer and 384.
            spiralringed_tubes_coord_xy_count = 0;

            float yoko;
            float tate;

            // yoko and tate are the cell width and height in the unit square; for example,
            // circle_count 4 gives steps of 0.25. With a count of 0 the matching loop never runs,
            // so the infinite step is never used.
            yoko = (float)(1.0 / (float)i_spiralringed_tubes_circle_count);
            tate = (float)(1.0 / (float)i_spiralringed_tubes_tate_count);

            float[] point_a = null;
            float[] point_b = null;
            float[] point_c = null;
            float[] point_d = null;

            int i, m, r;
            int a;
            // The outer dimension has two layers. Layer 0 holds the cells as generated, and layer
            // 1 holds the same cells with each triangle's points in reverse order.
            spiralringed_tubes_coord_xy = new float[2][][][][][];

            a = 0;
            spiralringed_tubes_coord_xy[a] = new float[i_spiralringed_tubes_ring_rotate][][][][];

            // The ring index r never enters the values, so every ring gets an identical grid of
            // coordinates.
            for (r = 0; r < i_spiralringed_tubes_ring_rotate; r++)
            {
                spiralringed_tubes_coord_xy[a][r] = new float[i_spiralringed_tubes_circle_count][][][];

                for (i = 0; i < i_spiralringed_tubes_circle_count; i++)
                {
                    spiralringed_tubes_coord_xy[a][r][i] = new float[i_spiralringed_tubes_tate_count][][];

                    for (m = 0; m < i_spiralringed_tubes_tate_count; m++)
                    {
                        // The four cell corners are a at (i, m), b at (i, m+1), c at (i+1, m) and
                        // d at (i+1, m+1), in steps. For example, with steps 0.25 and 0.5, cell
                        // i=1, m=0 gives a (0.25, 0), b (0.25, 0.5), c (0.5, 0) and d (0.5, 0.5).
                        point_a = new float[2] { (float)(yoko * i), (float)(tate * m) };
                        point_b = new float[2] { (float)(yoko * i), (float)(tate * (m + 1)) };
                        point_c = new float[2] { (float)(yoko * (i + 1)), (float)(tate * m) };
                        point_d = new float[2] { (float)(yoko * (i + 1)), (float)(tate * (m + 1)) };

                        spiralringed_tubes_coord_xy[a][r][i][m] = new float[6][];
                        //
                        bool f_alt;

                        // The cell is split into triangles a-b-d (slots 0 to 2) and d-c-a (slots 3
                        // to 5), which share the diagonal a-d and cover the whole cell.
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][r][i][m][0], point_a);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][r][i][m][1], point_b);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][r][i][m][2], point_d);

                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][r][i][m][3], point_d);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][r][i][m][4], point_c);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][r][i][m][5], point_a);
                        //
                        spiralringed_tubes_coord_xy_count = spiralringed_tubes_coord_xy_count + (2 * 6);
                    }
                }
            }

            int b;
            int d;
            int e;

            // Layer 1 is copied from layer 0, so it must be built after layer 0 and with the same
            // three counts, or the reads below go out of range.
            a = 1;
            spiralringed_tubes_coord_xy[a] = new float[i_spiralringed_tubes_ring_rotate][][][][];

            for (b = 0; b < i_spiralringed_tubes_ring_rotate; b++)
            {
                spiralringed_tubes_coord_xy[a][b] = new float[i_spiralringed_tubes_circle_count][][][];

                for (d = 0; d < i_spiralringed_tubes_circle_count; d++)
                {
                    spiralringed_tubes_coord_xy[a][b][d] = new float[i_spiralringed_tubes_tate_count][][];

                    for (e = 0; e < i_spiralringed_tubes_tate_count; e++)
                    {
                        spiralringed_tubes_coord_xy[a][b][d][e] = new float[6][];
                        //
                        bool f_alt;

                        // Within each triangle, the first and third points of layer 0 are swapped.
                        // The result is d-b-a and a-c-d, the same triangles with the opposite
                        // vertex order.
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][b][d][e][0], spiralringed_tubes_coord_xy[a - 1][b][d][e][2]);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][b][d][e][1], spiralringed_tubes_coord_xy[a - 1][b][d][e][1]);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][b][d][e][2], spiralringed_tubes_coord_xy[a - 1][b][d][e][0]);

                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][b][d][e][3], spiralringed_tubes_coord_xy[a - 1][b][d][e][5]);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][b][d][e][4], spiralringed_tubes_coord_xy[a - 1][b][d][e][4]);
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat2(ref spiralringed_tubes_coord_xy[a][b][d][e][5], spiralringed_tubes_coord_xy[a - 1][b][d][e][3]);
                        //
                        spiralringed_tubes_coord_xy_count = spiralringed_tubes_coord_xy_count + (2 * 6);
                    }
                }
            }

            return true;
        }
        #endregion
        // =========================================================================================
        // 渦状球のデータ 
        // =========================================================================================
        #region 渦状球のデータ

        public static bool spiralringed_spheres_peaks_xyz_generate(float r_spiralringed_spheres_ring_rotate, float r_spiralringed_spheres_spiral, float r_spiralringed_spheres_tube, int i_spiralringed_spheres_ring_rotate, int i_spiralringed_spheres_spiral_count, int i_spiralringed_spheres_ido, int i_spiralringed_spheres_keido, ref float[][][][][] spiralringed_spheres_peaks_xyz, ref int spiralringed_spheres_peaks_xyz_count)
        {
            // The count is the sum of what each sphere call reports in work_count; the ring and
            // spiral steps add nothing to it.
            spiralringed_spheres_peaks_xyz_count = 0;

            int ring_circle = 0;
            int peaks_flat_circle_count = 0;

            float[][] peaks_flat_circle_xr_yi = null;
            float r_flat_circle_a;
            float point_x;
            float point_yz;

            bool f;
            // The helper's result is read below as one entry per ring index, each with at least
            // three values. It must therefore supply at least ring_rotate entries.
            f = ConstFigureCommon.get_peaks_starting_point_flat_circle_watch_rotation(
                                            r_spiralringed_spheres_ring_rotate,
                                            i_spiralringed_spheres_ring_rotate,
                                            ref peaks_flat_circle_xr_yi,
                                            ref peaks_flat_circle_count);

            spiralringed_spheres_peaks_xyz_count = 0;

            int ring_index;
            int puts_xyz;

            float[][][] peaks_from_tube_starting_point;
            float[][] sphere_from_starting_point;

            // These hold, per ring index, the circle of candidate points and the one point picked
            // from it as a sphere centre.
            peaks_from_tube_starting_point = new float[i_spiralringed_spheres_ring_rotate][][];
            sphere_from_starting_point = new float[i_spiralringed_spheres_ring_rotate][];
            float tube_rotation_radians;
            float sphere_ring_rotation_radians;
            float sphere_ido_rotation_radians;
            float sphere_spiral_rotation_radians;
            tube_rotation_radians = (float)(2.0 * (float)Math.PI / (float)i_spiralringed_spheres_spiral_count);
            sphere_ring_rotation_radians = (float)(2.0 * (float)Math.PI / (float)i_spiralringed_spheres_ring_rotate);
            sphere_ido_rotation_radians = (float)(2.0 * (float)Math.PI / (float)i_spiralringed_spheres_ido);
            sphere_spiral_rotation_radians = (float)(2.0 * (float)Math.PI / (float)i_spiralringed_spheres_keido);

            spiralringed_spheres_peaks_xyz = new float[i_spiralringed_spheres_ring_rotate][][][][];
            int work_spheres_rotation_count = 0;

            for (ring_index = 0; ring_index < i_spiralringed_spheres_ring_rotate; ring_index++)
            {
                // Values [0], [1] and [2] of the ring entry are passed on as the position and
                // radius for the circle around that ring point.
                point_x = peaks_flat_circle_xr_yi[ring_index][0];
                point_yz = peaks_flat_circle_xr_yi[ring_index][1];
                r_flat_circle_a = peaks_flat_circle_xr_yi[ring_index][2];

                // This fills peaks_from_tube_starting_point[ring_index] with a circle of
                // spiral_count points of radius r_spiral around the ring point.
                f = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(
                                                point_x,
                                                point_yz,
                                                r_flat_circle_a,
                                                r_spiralringed_spheres_spiral,
                                                i_spiralringed_spheres_spiral_count,
                                                ref peaks_from_tube_starting_point[ring_index],
                                                ref work_spheres_rotation_count);

                sphere_from_starting_point[ring_index] = new float[i_spiralringed_spheres_spiral_count];
                for (puts_xyz = 0; puts_xyz < i_spiralringed_spheres_spiral_count; puts_xyz++)
                {
                    // sphere_from_starting_point[ring_index] ends up referring to point
                    // ring_circle of this ring's circle, so each ring contributes exactly one
                    // sphere centre.
                    sphere_from_starting_point[ring_index] = peaks_from_tube_starting_point[ring_index][ring_circle];
                }
                // ring_circle advances by one per ring and wraps at spiral_count. For example,
                // spiral_count 3 and ring_rotate 5 pick points 0, 1, 2, 0, 1, so the centres step
                // around the circles from ring to ring.
                ring_circle = ring_circle + 1;
                if (ring_circle >= i_spiralringed_spheres_spiral_count)
                {
                    ring_circle = 0;
                }
            }

            // The second pass builds one sphere per centre, with radius r_tube and ido by keido
            // divisions, into spiralringed_spheres_peaks_xyz[ring_index]. Each call overwrites
            // work_count before it is added to the total.
            int work_count = 0;
            for (ring_index = 0; ring_index < i_spiralringed_spheres_ring_rotate; ring_index++)
            {
                f = ConstFigureCommon.get_peaks_sphere_from_starting_point_random_rotation(
                                                sphere_from_starting_point[ring_index],
                                                r_spiralringed_spheres_tube,
                                                i_spiralringed_spheres_ido,
                                                i_spiralringed_spheres_keido,
                                                ref spiralringed_spheres_peaks_xyz[ring_index],
                                                ref work_count);
                spiralringed_spheres_peaks_xyz_count = spiralringed_spheres_peaks_xyz_count + work_count;
            }
            return true;
        }
        #endregion
        #region 渦状球の線
        /// <summary>
        /// The peaks layout expected per ring is [0][0][0] for one pole, [1][row][keido] for the
        /// rows 0 to ido - 2, and [2][0][0] for the other pole. The output [ring][0] holds segments
        /// along each meridian, and [ring][1] holds segments around each row.
        /// </summary>
        public static bool spiralringed_spheres_lines_xyz_generate(float[][][][][] spiralringed_spheres_peaks_xyz, int i_spiralringed_spheres_ring_rotate, int i_spiralringed_spheres_ido, int i_spiralringed_spheres_keido, ref float[][][][][][] spiralringed_spheres_lines_xyz, ref int spiralringed_spheres_lines_xyz_count)
        {
            // Each segment adds 2 * 3 floats. A ring gets keido * ido meridian segments plus keido
            // * (ido - 1) row segments; for example, ido 5 and keido 4 give 20 + 16 = 36 segments,
            // or 216 floats.
            spiralringed_spheres_lines_xyz_count = 0;

            spiralringed_spheres_lines_xyz = new float[i_spiralringed_spheres_ring_rotate][][][][][];


            for (int indexc = 0; indexc < i_spiralringed_spheres_ring_rotate; indexc = indexc + 1)
            {
                spiralringed_spheres_lines_xyz[indexc] = new float[2][][][][];

                int lids;
                int lido;

                lids = 0;
                spiralringed_spheres_lines_xyz[indexc][lids] = new float[i_spiralringed_spheres_keido][][][];

                for (int keido = 0; keido < i_spiralringed_spheres_keido; keido++)
                {
                    // Each meridian gets ido segments: pole, rings 0..ido - 2, pole. For example,
                    // ido 5 gives 5 segments, indexed 0..4.
                    spiralringed_spheres_lines_xyz[indexc][lids][keido] = new float[i_spiralringed_spheres_ido][][];

                    // The ido == 0 test comes first, so with ido of 1 the only segment per
                    // meridian runs from the first pole to row 0, and the second pole is never
                    // reached.
                    for (int ido = 0; ido <= i_spiralringed_spheres_ido - 1; ido++)
                    {
                        spiralringed_spheres_lines_xyz[indexc][lids][keido][ido] = new float[2][];
                        //
                        if (ido == 0)
                        {
                            // The first segment runs from the first pole, shared by every
                            // meridian, to this meridian's point on row 0.
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][0] = spiralringed_spheres_peaks_xyz[indexc][0][0][0][0];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][1] = spiralringed_spheres_peaks_xyz[indexc][0][0][0][1];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][2] = spiralringed_spheres_peaks_xyz[indexc][0][0][0][2];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][0] = spiralringed_spheres_peaks_xyz[indexc][1][0][keido][0];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][1] = spiralringed_spheres_peaks_xyz[indexc][1][0][keido][1];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][2] = spiralringed_spheres_peaks_xyz[indexc][1][0][keido][2];
                            //
                            spiralringed_spheres_lines_xyz_count = spiralringed_spheres_lines_xyz_count + 2 * 3;
                        }
                        else if (ido == i_spiralringed_spheres_ido - 1)
                        {
                            // The last segment runs from row ido - 2, the final row, to the second
                            // pole at peaks [2][0][0].
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido - 1][keido][0];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido - 1][keido][1];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido - 1][keido][2];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][0] = spiralringed_spheres_peaks_xyz[indexc][2][0][0][0];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][1] = spiralringed_spheres_peaks_xyz[indexc][2][0][0][1];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][2] = spiralringed_spheres_peaks_xyz[indexc][2][0][0][2];
                            //
                            spiralringed_spheres_lines_xyz_count = spiralringed_spheres_lines_xyz_count + 2 * 3;
                        }
                        else
                        {
                            // Middle segments join row ido - 1 to row ido at the same keido; for
                            // example, segment 2 joins rows 1 and 2.
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido - 1][keido][0];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido - 1][keido][1];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][0][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido - 1][keido][2];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][0];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][1];
                            spiralringed_spheres_lines_xyz[indexc][lids][keido][ido][1][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][2];
                            //
                            spiralringed_spheres_lines_xyz_count = spiralringed_spheres_lines_xyz_count + 2 * 3;
                        }
                    }
                }

                // Row segments go around each row, one per keido; the poles take no part.
                lido = 1;
                spiralringed_spheres_lines_xyz[indexc][lido] = new float[i_spiralringed_spheres_keido][][][];

                for (int keido = 0; keido < i_spiralringed_spheres_keido; keido++)
                {
                    // The last meridian joins back to keido 0, closing each row; for example, with
                    // keido 4, index 3 connects to index 0.
                    if (keido == i_spiralringed_spheres_keido - 1)
                    {
                        // There are ido - 1 segments per meridian, one for each row from 0 to ido
                        // - 2.
                        spiralringed_spheres_lines_xyz[indexc][lido][keido] = new float[i_spiralringed_spheres_ido - 1][][];

                        for (int ido = 0; ido <= i_spiralringed_spheres_ido - 2; ido++)
                        {
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido] = new float[2][];
                            //
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0] = new float[3];
                            // The start is this meridian's point on row ido, and the end is the
                            // same row at meridian 0.
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][0];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][1];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][2];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido][0][0];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido][0][1];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido][0][2];
                            //
                            spiralringed_spheres_lines_xyz_count = spiralringed_spheres_lines_xyz_count + 1 * 2 * 3;
                        }


                    }
                    else
                    {
                        // Other meridians get the same ido - 1 segments, one per row.
                        spiralringed_spheres_lines_xyz[indexc][lido][keido] = new float[i_spiralringed_spheres_ido - 1][][];

                        for (int ido = 0; ido <= i_spiralringed_spheres_ido - 2; ido++)
                        {
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido] = new float[2][];
                            //
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0] = new float[3];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][0];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][1];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][0][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido][2];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1] = new float[3];
                            // The end point is the neighbouring meridian keido + 1 on the same
                            // row, which exists because the last keido is handled above.
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1][0] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido + 1][0];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1][1] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido + 1][1];
                            spiralringed_spheres_lines_xyz[indexc][lido][keido][ido][1][2] = spiralringed_spheres_peaks_xyz[indexc][1][ido][keido + 1][2];
                            //
                            spiralringed_spheres_lines_xyz_count = spiralringed_spheres_lines_xyz_count + 1 * 2 * 3;
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region 渦状球の多角形
        public static bool spiralringed_spheres_triangles_xyz_generate(float[][][][][] spiralringed_spheres_peaks_xyz, int i_spiralringed_spheres_ring_rotate, int i_spiralringed_spheres_ido, int i_spiralringed_spheres_keido, ref float[][][][][][][] spiralringed_spheres_polygons_xyz, ref int spiralringed_spheres_polygons_xyz_count)
        {
            // The total is the sum of the work_count reported by each per-sphere call.
            spiralringed_spheres_polygons_xyz_count = 0;

            // Only the outer dimension is allocated here; each ring's slot is filled by
            // sphere_triangles_xyz_generate.
            spiralringed_spheres_polygons_xyz = new float[i_spiralringed_spheres_ring_rotate][][][][][][];

            int work_count = 0;
            for (int indexc = 0; indexc < i_spiralringed_spheres_ring_rotate; indexc = indexc + 1)
            {
                // Each sphere's peaks are passed with the same ido and keido, which must match the
                // counts used when the peaks were generated.
                bool f_alt = sphere_triangles_xyz_generate(
                                                spiralringed_spheres_peaks_xyz[indexc],
                                                i_spiralringed_spheres_ido,
                                                i_spiralringed_spheres_keido,
                                                ref spiralringed_spheres_polygons_xyz[indexc],
                                                ref work_count);
                // work_count is shared across iterations and is added right after each call, so
                // each call's own value is what gets summed.
                spiralringed_spheres_polygons_xyz_count = spiralringed_spheres_polygons_xyz_count + work_count;
            }
            return true;
        }
        #endregion
        #region 渦状球の2D座標
        public static bool spiralringed_spheres_coord_xy_generate(float circle_r, int i_spiralringed_spheres_ring_rotate, int i_spiralringed_spheres_ido, int i_spiralringed_spheres_keido, ref float[][][][][][][] spiralringed_spheres_coord_xy, ref int spiralringed_spheres_coord_xy_count)
        {
            // The total is the sum of what sphere_coord_xy_generate reports for each ring.
            spiralringed_spheres_coord_xy_count = 0;

            spiralringed_spheres_coord_xy = new float[i_spiralringed_spheres_ring_rotate][][][][][][];

            int work_count = 0;
            for (int indexc = 0; indexc < i_spiralringed_spheres_ring_rotate; indexc = indexc + 1)
            {
                // Every ring is passed the same circle_r, ido and keido, so the coordinates are
                // built identically per ring from the same inputs.
                bool f_alt = sphere_coord_xy_generate(
                                                circle_r,
                                                i_spiralringed_spheres_ido,
                                                i_spiralringed_spheres_keido,
                                                ref spiralringed_spheres_coord_xy[indexc],
                                                ref work_count);
                // The count is summed per ring in the same way as in the triangle method.
                spiralringed_spheres_coord_xy_count = spiralringed_spheres_coord_xy_count + work_count;
            }
            return true;
        }
        #endregion

        // =========================================================================================
        // 円錐コイル状のデータ 
        // =========================================================================================
        #region 円錐コイル状のデータ
        public static bool conecoiledtube_peaks_xyz_generate(float conecoiledtube_height, float r_conecoiledtube_circle, float r_conecoiledtube_tube, int i_conecoiledtube_circle, int i_conecoiledtube_all_updown_count, int i_conecoiledtube_tube, ref float[][][] conecoiledtube_peaks_xyz, ref int conecoiledtube_peaks_xyz_count)
        {
            int i;
            float[][] peaks_flat_circle_xyz = null;
            float circle_radians;
            float radius_circle;
            float start_rad;
            float start_height;
            float r;
            float line_height_rpx;
            // The centre line has all_updown_count steps. Each step turns by 2π / i_circle, drops
            // by height / all_updown_count and widens by r_circle / all_updown_count.
            circle_radians = (float)(2.0 * (float)Math.PI / (float)i_conecoiledtube_circle);
            line_height_rpx = (float)(conecoiledtube_height / (double)(float)i_conecoiledtube_all_updown_count);
            start_height = conecoiledtube_height;
            // For example, height 2, r_circle 1, all_updown_count 4 and i_circle 4 give steps of
            // π/2, 0.5 and 0.25.
            radius_circle = (float)(r_conecoiledtube_circle / (double)(float)i_conecoiledtube_all_updown_count);
            // There are all_updown_count + 1 centre points, so the coil has all_updown_count spans
            // between them.
            peaks_flat_circle_xyz = new float[i_conecoiledtube_all_updown_count + 1][];
            start_rad = 0.0f;
            for (i = 0; i <= i_conecoiledtube_all_updown_count; i++)
            {
                // The radius grows linearly from 0 at i = 0 to r_circle at the last point. In the
                // example above, i = 1 gives r 0.25 at angle π/2 and height 1.5, so about (0.25,
                // 1.5, 0).
                r = (float)(radius_circle * (double)(float)i);
                peaks_flat_circle_xyz[i] = new float[3];
                // x is r·sin and z is r·cos of the angle, and y is the current height.
                peaks_flat_circle_xyz[i][0] = (float)(r * (double)(float)Math.Sin(start_rad));
                peaks_flat_circle_xyz[i][1] = start_height;
                peaks_flat_circle_xyz[i][2] = (float)(r * (double)(float)Math.Cos(start_rad));
                // The height is lowered after it is stored, so the first point sits at the full
                // height and the last about height / all_updown_count * all_updown_count lower,
                // near 0.
                start_height = (float)(start_height - line_height_rpx);
                start_rad = start_rad + circle_radians;
                // The angle is kept below 2π by subtracting one full turn once it reaches 2π.
                if (start_rad >= (2.0 * (float)Math.PI))
                {
                    start_rad = (float)(start_rad - 2.0 * (float)Math.PI);
                }
            }

            float sphere_tube_radians;
            sphere_tube_radians = (float)(2.0 * (float)Math.PI / (float)i_conecoiledtube_tube);
            conecoiledtube_peaks_xyz_count = 0;
            // Each centre point gets its own circle of tube points, in
            // conecoiledtube_peaks_xyz[i].
            conecoiledtube_peaks_xyz = new float[i_conecoiledtube_all_updown_count + 1][][];

            for (i = 0; i <= i_conecoiledtube_all_updown_count; i++)
            {
                // work_count is reset for each centre and receives that circle's count from the
                // helper.
                int work_count = 0;
                bool f_alt;
                // The centre's x, y and z go in with the tube radius and i_tube divisions, and the
                // circle fills row i.
                f_alt = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(
                                                peaks_flat_circle_xyz[i][0],
                                                peaks_flat_circle_xyz[i][1],
                                                peaks_flat_circle_xyz[i][2],
                                                r_conecoiledtube_tube,
                                                i_conecoiledtube_tube,
                                                ref conecoiledtube_peaks_xyz[i],
                                                ref work_count);
                conecoiledtube_peaks_xyz_count = conecoiledtube_peaks_xyz_count + work_count;
            }
            return true;
        }
        #endregion
        #region 円錐コイル状の線
        public static bool conecoiledtube_lines_xyz_generate(float[][][] conecoiled_peaks_xyz, int i_conecoiled_circle, int i_conecoiled_all_updown_count, int i_conecoiled_tube, ref float[][][][][] conecoiled_lines_xyz, ref int conecoiled_lines_xyz_count)
        {
            // Each segment adds 2 * 3 floats. There are i_tube * all_updown_count spans along the
            // coil plus (all_updown_count + 1) * i_tube ring segments; for example, 3 and 4 give
            // 12 + 15 = 27 segments, or 162 floats.
            conecoiled_lines_xyz_count = 0;

            // Layer 0 holds segments along the coil, and layer 1 holds segments around each tube
            // circle.
            conecoiled_lines_xyz = new float[2][][][][];

            int j;
            int vertex_a;
            int vertex_b;
            int i;
            vertex_a = 0;
            // For each tube position j, there is one segment per span between consecutive centres.
            conecoiled_lines_xyz[vertex_a] = new float[i_conecoiled_tube][][][];

            for (j = 0; j < i_conecoiled_tube; j++)
            {
                conecoiled_lines_xyz[vertex_a][j] = new float[i_conecoiled_all_updown_count][][];

                for (i = 0; i < i_conecoiled_all_updown_count; i++)
                {
                    conecoiled_lines_xyz[vertex_a][j][i] = new float[2][];

                    //
                    bool f_alt;
                    // Segment i joins point j of row i to point j of row i + 1. The peaks array
                    // therefore needs all_updown_count + 1 rows, each with at least i_tube points.
                    f_alt = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiled_lines_xyz[vertex_a][j][i][0], conecoiled_peaks_xyz[i][j]);
                    f_alt = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiled_lines_xyz[vertex_a][j][i][1], conecoiled_peaks_xyz[i + 1][j]);
                    //
                    conecoiled_lines_xyz_count = conecoiled_lines_xyz_count + (1 * 2 * 3);
                }
            }        

            vertex_a = 1;
            // The ring layer has one entry per centre row, 0 to all_updown_count, with i_tube
            // segments around each.
            conecoiled_lines_xyz[vertex_a] = new float[i_conecoiled_all_updown_count + 1][][][];

            for (vertex_b = 0; vertex_b <= i_conecoiled_all_updown_count; vertex_b++)
            {
                conecoiled_lines_xyz[vertex_a][vertex_b] = new float[i_conecoiled_tube][][];

                for (j = 0; j < i_conecoiled_tube; j++)
                {
                    conecoiled_lines_xyz[vertex_a][vertex_b][j] = new float[2][];
                    //
                    bool f_alt;
                    // Each ring segment starts at point j of row vertex_b.
                    f_alt = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiled_lines_xyz[vertex_a][vertex_b][j][0], conecoiled_peaks_xyz[vertex_b][j]);

                    // The last point wraps back to point 0, closing the circle; for example, with
                    // i_tube 3, point 2 connects to point 0.
                    if (j == i_conecoiled_tube - 1)
                    {
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiled_lines_xyz[vertex_a][vertex_b][j][1], conecoiled_peaks_xyz[vertex_b][0]);
                    }
                    else
                    {
                        f_alt = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiled_lines_xyz[vertex_a][vertex_b][j][1], conecoiled_peaks_xyz[vertex_b][j + 1]);
                    }
                    //
                    conecoiled_lines_xyz_count = conecoiled_lines_xyz_count + (1 * 2 * 3);
                }
            }
            // Every path through the method ends here with true.
            return true;
        }
        #endregion
    }
}
