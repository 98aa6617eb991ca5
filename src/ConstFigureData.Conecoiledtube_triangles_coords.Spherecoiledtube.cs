/*
 * Builds mesh data for coiled-tube figures as nested float arrays: ring points, triangle lists,
 * line segments and 2D texture coordinates, each with a running count of floats.
 * spherecoiledtube_peaks_xyz_generate places ring centres on a spiral over a sphere and has a
 * shared helper fill the points around each centre. The triangle, line and coord methods then walk
 * a grid of all_updown_count ring steps by i_tube points. They read the ring points supplied by
 * the caller, or only the grid sizes, and write two-layer output. For triangles and texture
 * coordinates, layer 1 repeats layer 0 with each triangle's vertex order reversed; for lines,
 * layer 0 holds the lengthwise segments and layer 1 the ring outlines. Every method resets its
 * count, reallocates its output and returns true, and ring arrays must hold all_updown_count + 1
 * rows of at least i_tube points because each quad reaches row j + 1.
 */
using System;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// Splits each grid quad into two triangles. For ring j and point i the corners are v1 =
        /// [j][i], v2 = [j][i+1], v3 = [j+1][i] and v4 = [j+1][i+1], where i+1 wraps to 0 on the
        /// last point so the tube surface closes. Output is [layer][j][i][triangle][slot] holding
        /// float[3]. The count adds 9 floats per triangle, so all_updown_count 4 and tube 8 give 32
        /// quads, 128 triangles over both layers and 1152 floats.
        /// </summary>
        public static bool conecoiledtube_triangles_xyz_generate(
                                 float[][][] conecoiledtube_peaks_xyz,
                                 int i_conecoiledtube_circle,
                                 int i_conecoiledtube_all_updown_count,
                                 int i_conecoiledtube_tube,
                                 ref float[][][][][][] conecoiledtube_polygons_xyz,
                                 ref int conecoiledtube_polygons_xyz_count
                                 )
        {
            conecoiledtube_polygons_xyz_count = 0;

            // Only two layers exist: layer 0 is built from the ring points and layer 1 is derived
            // from layer 0.
            conecoiledtube_polygons_xyz = new float[2][][][][][];

            int i_all = 0;
            conecoiledtube_polygons_xyz[i_all] = new float[i_conecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_conecoiledtube_all_updown_count; j++)
            {
                conecoiledtube_polygons_xyz[i_all][j] = new float[i_conecoiledtube_tube][][][];
                for (int i = 0; i < i_conecoiledtube_tube; i++)
                {
                    float[] v1 = null;
                    // Each corner is passed to ArrayNewCopyFloat3, which fills its local by ref
                    // before the corner is placed into the triangle slots.
                    bool b1 = FigureUtilCommon.ArrayNewCopyFloat3(ref v1, conecoiledtube_peaks_xyz[j][i]);
                    float[] v2 = null;
                    bool b2;
                    // On the last tube point the neighbour is point 0, which closes the ring; with
                    // tube 8, i = 7 pairs point 7 with point 0 instead of reading past the row.
                    if (i == i_conecoiledtube_tube - 1)
                    {
                        b2 = FigureUtilCommon.ArrayNewCopyFloat3(ref v2, conecoiledtube_peaks_xyz[j][0]);
                    }
                    else
                    {
                        b2 = FigureUtilCommon.ArrayNewCopyFloat3(ref v2, conecoiledtube_peaks_xyz[j][i + 1]);
                    }
                    float[] v3 = null;
                    // Reads ring j + 1, so the peaks array needs all_updown_count + 1 rows or this
                    // indexing throws.
                    bool b3 = FigureUtilCommon.ArrayNewCopyFloat3(ref v3, conecoiledtube_peaks_xyz[j + 1][i]);
                    float[] v4 = null;
                    bool b4;
                    if (i == i_conecoiledtube_tube - 1)
                    {
                        b4 = FigureUtilCommon.ArrayNewCopyFloat3(ref v4, conecoiledtube_peaks_xyz[j + 1][0]);
                    }
                    else
                    {
                        b4 = FigureUtilCommon.ArrayNewCopyFloat3(ref v4, conecoiledtube_peaks_xyz[j + 1][i + 1]);
                    }

                    conecoiledtube_polygons_xyz[i_all][j][i] = new float[2][][];

                    conecoiledtube_polygons_xyz[i_all][j][i][0] = new float[3][];

                    // Triangle 0 is stored in reverse slot order: v4 in slot 0, v2 in slot 1, v1
                    // in slot 2. The coord methods fill the matching texture corners in the same
                    // slots.
                    bool b01 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][0][2], v1);
                    bool b02 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][0][1], v2);
                    bool b03 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][0][0], v4);
                    // Counts floats, not triangles: 3 vertices times 3 coordinates.
                    conecoiledtube_polygons_xyz_count += 3 * 3;
                    conecoiledtube_polygons_xyz[i_all][j][i][1] = new float[3][];
                    // Triangle 1 is v1, v3, v4, so the two triangles share the v1 to v4 diagonal
                    // and together cover the quad.
                    bool b11 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][1][0], v1);
                    bool b12 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][1][1], v3);
                    bool b13 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][1][2], v4);
                    conecoiledtube_polygons_xyz_count += 3 * 3;
                }
            }
            // Layer 1 is built only from layer 0, so layer 0 must be complete first. Each of its
            // triangles copies slots 2, 1, 0 into slots 0, 1, 2, which keeps the same points but
            // reverses the winding.
            i_all = 1;
            conecoiledtube_polygons_xyz[i_all] = new float[i_conecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_conecoiledtube_all_updown_count; j++)
            {
                conecoiledtube_polygons_xyz[i_all][j] = new float[i_conecoiledtube_tube][][][];
                for (int i = 0; i < i_conecoiledtube_tube; i++)
                {
                    conecoiledtube_polygons_xyz[i_all][j][i] = new float[2][][];
                    conecoiledtube_polygons_xyz[i_all][j][i][0] = new float[3][];
                    bool b5 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][0][0], conecoiledtube_polygons_xyz[i_all - 1][j][i][0][2]);
                    bool b6 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][0][1], conecoiledtube_polygons_xyz[i_all - 1][j][i][0][1]);
                    bool b7 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][0][2], conecoiledtube_polygons_xyz[i_all - 1][j][i][0][0]);
                    conecoiledtube_polygons_xyz_count += 3 * 3;
                    conecoiledtube_polygons_xyz[i_all][j][i][1] = new float[3][];
                    bool b21 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][1][0], conecoiledtube_polygons_xyz[i_all - 1][j][i][1][2]);
                    bool b22 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][1][1], conecoiledtube_polygons_xyz[i_all - 1][j][i][1][1]);
                    bool b23 = FigureUtilCommon.ArrayNewCopyFloat3(ref conecoiledtube_polygons_xyz[i_all][j][i][1][2], conecoiledtube_polygons_xyz[i_all - 1][j][i][1][0]);
                    conecoiledtube_polygons_xyz_count += 3 * 3;
                }
            }

            return (true);
        }

        /// <summary>
        /// Produces texture coordinates shaped exactly like the triangle output of
        /// conecoiledtube_triangles_xyz_generate, with float[2] leaves. U steps along the ring
        /// sequence as j / all_updown_count and V around the tube as i / tube, so the whole surface
        /// maps onto the unit square. The count adds 6 floats per triangle, 3 points of 2 values
        /// each.
        /// </summary>
        public static bool conecoiledtube_coord_xy_generate(
                                 float[][][] conecoiledtube_peaks_xyz,
                                 float r_conecoiledtube_tube,
                                 int i_conecoiledtube_circle,
                                 int i_conecoiledtube_all_updown_count,
                                 int i_conecoiledtube_tube,
                                 ref float[][][][][][] conecoiledtube_coord_xy,
                                 ref int conecoiledtube_coord_xy_count
                                 )
        {
            // Step sizes; with all_updown_count 4 and tube 8, x_partial is 0.25 and y_partial
            // 0.125. A zero count gives an infinite step, but the loop bounded by that count then
            // runs zero times.
            float y_partial = (float)(1.0 / (float)i_conecoiledtube_tube);
            float x_partial = (float)(1.0 / (float)i_conecoiledtube_all_updown_count);

            conecoiledtube_coord_xy_count = 0;

            conecoiledtube_coord_xy = new float[2][][][][][];

            int i_all = 0;
            conecoiledtube_coord_xy[i_all] = new float[i_conecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_conecoiledtube_all_updown_count; j++)
            {
                conecoiledtube_coord_xy[i_all][j] = new float[i_conecoiledtube_tube][][][];
                for (int i = 0; i < i_conecoiledtube_tube; i++)
                {
                    // p1 matches v1, p3 matches v2 (same ring, next point), p2 matches v3 (next
                    // ring, same point) and p4 matches v4 from the position method.
                    float[] p1 = new float[2];
                    p1[0] = x_partial * (float)(j);
                    p1[1] = y_partial * (float)(i);
                    float[] p2 = new float[2];
                    p2[0] = x_partial * (float)(j + 1);
                    p2[1] = y_partial * (float)(i);
                    float[] p3 = new float[2];
                    p3[0] = x_partial * (float)(j);
                    // Unlike the position method, i + 1 does not wrap here, so the last column
                    // ends at V = 1.0 rather than returning to 0. For example, j = 1 and i = 7
                    // give p1 = (0.25, 0.875) and p4 = (0.5, 1.0).
                    p3[1] = y_partial * (float)(i + 1);
                    float[] p4 = new float[2];
                    p4[0] = x_partial * (float)(j + 1);
                    p4[1] = y_partial * (float)(i + 1);

                    conecoiledtube_coord_xy[i_all][j][i] = new float[2][][];

                    conecoiledtube_coord_xy[i_all][j][i][0] = new float[3][];

                    // Slots 2, 1, 0 hold p1, p3, p4, mirroring v1, v2, v4 of position triangle 0
                    // so each texture corner lines up with its vertex.
                    bool b01 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][0][2], p1);
                    bool b02 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][0][1], p3);
                    bool b03 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][0][0], p4);
                    conecoiledtube_coord_xy_count += 3 * 2;
                    conecoiledtube_coord_xy[i_all][j][i][1] = new float[3][];
                    // Triangle 1 uses p1, p2, p4, matching v1, v3, v4.
                    bool b11 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][1][0], p1);
                    bool b12 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][1][1], p2);
                    bool b13 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][1][2], p4);
                    conecoiledtube_coord_xy_count += 3 * 2;
                }
            }
            // Same slot reversal as the position layer 1, so the texture coordinates follow the
            // reversed triangles vertex for vertex.
            i_all = 1;
            conecoiledtube_coord_xy[i_all] = new float[i_conecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_conecoiledtube_all_updown_count; j++)
            {
                conecoiledtube_coord_xy[i_all][j] = new float[i_conecoiledtube_tube][][][];
                for (int i = 0; i < i_conecoiledtube_tube; i++)
                {
                    conecoiledtube_coord_xy[i_all][j][i] = new float[2][][];
                    conecoiledtube_coord_xy[i_all][j][i][0] = new float[3][];
                    bool b5 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][0][0], conecoiledtube_coord_xy[i_all - 1][j][i][0][2]);
                    bool b6 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][0][1], conecoiledtube_coord_xy[i_all - 1][j][i][0][1]);
                    bool b7 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][0][2], conecoiledtube_coord_xy[i_all - 1][j][i][0][0]);
                    conecoiledtube_coord_xy_count += 3 * 2;
                    conecoiledtube_coord_xy[i_all][j][i][1] = new float[3][];
                    bool b21 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][1][0], conecoiledtube_coord_xy[i_all - 1][j][i][1][2]);
                    bool b22 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][1][1], conecoiledtube_coord_xy[i_all - 1][j][i][1][1]);
                    bool b23 = FigureUtilCommon.ArrayNewCopyFloat2(ref conecoiledtube_coord_xy[i_all][j][i][1][2], conecoiledtube_coord_xy[i_all - 1][j][i][1][0]);
                    conecoiledtube_coord_xy_count += 3 * 2;
                }
            }

            return (true);
        }

        /// <summary>
        /// Places all_updown_count + 1 ring centres on a spiral over a sphere of radius
        /// r_spherecoiledtube_circle, then builds a tube ring around each. Centre j sits at polar
        /// angle j times (π/2)/all_updown_count from the +Y axis and turns by 2π/i_circle about Y
        /// per step, so the path runs from the top pole (0, R, 0) down to the equator.
        /// ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation receives each centre,
        /// the tube radius and the point count, fills that ring's row by ref and reports a count;
        /// the method sums those counts.
        /// </summary>
        public static bool spherecoiledtube_peaks_xyz_generate(
            float r_spherecoiledtube_circle,
            float r_spherecoiledtube_tube,
            int i_spherecoiledtube_circle,
            int i_spherecoiledtube_all_updown_count,
            int i_spherecoiledtube_tube,
            ref float[][][] spherecoiledtube_peaks_xyz,
            ref int spherecoiledtube_peaks_xyz_count
            )
        {
            // Azimuth step per centre; i_circle 4 gives π/2, a quarter turn between neighbouring
            // centres.
            float circle_partial_rad = (float)((2.0 * (float)Math.PI) / (float)i_spherecoiledtube_circle);
            // Polar step chosen so the last centre, j = all_updown_count, lands at exactly π/2.
            float up_down_partial_rad = (float)((float)Math.PI / 2.0 / (float)i_spherecoiledtube_all_updown_count);
            float r_all_updown = r_spherecoiledtube_circle / (float)i_spherecoiledtube_all_updown_count;
            float[][] positions_xyz = new float[i_spherecoiledtube_all_updown_count + 1][];
            float single_rad = 0.0f;
            for (int j = 0; j <= i_spherecoiledtube_all_updown_count; j++)
            {
                // Worked case with R = 2, all_updown_count 2 and i_circle 4: steps are π/4 and
                // π/2. j = 0 gives (0, 2, 0); j = 1 gives x ≈ 1.414, distance ≈ 1.414, azimuth
                // π/2, so about (1.414, 1.414, 0); j = 2 gives about (0, 0, -2).
                float rad_partial_all_updown = up_down_partial_rad * (float)(j);
                // x here is the height, stored as the Y coordinate below.
                float x = (float)(r_spherecoiledtube_circle * Math.Cos(rad_partial_all_updown));
                // Radius of the horizontal circle at that height, equal to R times the sine of the
                // polar angle; it is 0 at the pole.
                float distance_up = (float)(Math.Sqrt(r_spherecoiledtube_circle * r_spherecoiledtube_circle - x * x));
                positions_xyz[j] = new float[3];
                // Sine goes to X and cosine to Z, so azimuth 0 points along +Z.
                positions_xyz[j][0] = (float)(distance_up * Math.Sin(single_rad));
                positions_xyz[j][1] = x;
                positions_xyz[j][2] = (float)(distance_up * Math.Cos(single_rad));
                single_rad += circle_partial_rad;
                // Keeps the azimuth in [0, 2π) when i_circle is at least 1, since one step is at
                // most 2π; sine and cosine would give the same values without the wrap.
                if (single_rad >= 2.0 * (float)Math.PI) { single_rad -= (float)(2.0 * (float)Math.PI); }
            }

            spherecoiledtube_peaks_xyz_count = 0;

            // One row per centre, the all_updown_count + 1 rows that the triangle and line methods
            // index up to.
            spherecoiledtube_peaks_xyz = new float[i_spherecoiledtube_all_updown_count + 1][][];
            for (int j = 0; j <= i_spherecoiledtube_all_updown_count; j++)
            {
                // Reset per ring; the helper sets it by ref, and only its value after the call is
                // added.
                int i_partial_count = 0;
                bool b1 = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(
                           positions_xyz[j][0],
                           positions_xyz[j][1],
                           positions_xyz[j][2],
                           r_spherecoiledtube_tube,
                           i_spherecoiledtube_tube,
                           ref spherecoiledtube_peaks_xyz[j],
                           ref i_partial_count
                          );
                spherecoiledtube_peaks_xyz_count += i_partial_count;
            }

            return (true);
        }

        /// <summary>
        /// Builds wireframe segments over the ring points, each a pair of float[3]. Layer 0,
        /// indexed [point][ring step], joins point i on ring j to point i on ring j + 1, giving
        /// lines along the tube. Layer 1, indexed [ring][point], joins neighbouring points on every
        /// one of the all_updown_count + 1 rings and closes each ring from its last point back to
        /// point 0. The count adds 6 floats per segment, so all_updown_count 4 and tube 8 give 32 +
        /// 40 = 72 segments and 432 floats.
        /// </summary>
        public static bool spherecoiledtube_lines_xyz_generate(
                                 float[][][] spherecoiled_peaks_xyz,
                                 int i_spherecoiled_circle,
                                 int i_spherecoiled_all_updown_count,
                                 int i_spherecoiled_tube,
                                 ref float[][][][][] spherecoiled_lines_xyz,
                                 ref int spherecoiled_lines_xyz_count
                                 )
        {
            spherecoiled_lines_xyz_count = 0;

            spherecoiled_lines_xyz = new float[2][][][][];

            // around the earth
            int i_all = 0;
            // The outer index is the tube point and the inner index the ring step, the reverse of
            // the nesting in the triangle arrays.
            spherecoiled_lines_xyz[i_all] = new float[i_spherecoiled_tube][][][];
            for (int i = 0; i < i_spherecoiled_tube; i++)
            {
                spherecoiled_lines_xyz[i_all][i] = new float[i_spherecoiled_all_updown_count][][];
                for (int j = 0; j < i_spherecoiled_all_updown_count; j++)
                {
                    spherecoiled_lines_xyz[i_all][i][j] = new float[2][];
                    bool i1 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiled_lines_xyz[i_all][i][j][0], spherecoiled_peaks_xyz[j][i]);
                    // Reads ring j + 1, so the last step joins ring all_updown_count - 1 to ring
                    // all_updown_count.
                    bool i2 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiled_lines_xyz[i_all][i][j][1], spherecoiled_peaks_xyz[j + 1][i]);
                    spherecoiled_lines_xyz_count += 3 * 2;
                }
            }
            // on the earth
            i_all = 1;
            // The bound is inclusive so the last ring also gets an outline. In this layer i names
            // the ring and j the point, swapped from layer 0.
            spherecoiled_lines_xyz[i_all] = new float[i_spherecoiled_all_updown_count + 1][][][];
            for (int i = 0; i <= i_spherecoiled_all_updown_count; i++)
            {
                spherecoiled_lines_xyz[i_all][i] = new float[i_spherecoiled_tube][][];
                for (int j = 0; j < i_spherecoiled_tube; j++)
                {
                    spherecoiled_lines_xyz[i_all][i][j] = new float[2][];
                    bool i11 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiled_lines_xyz[i_all][i][j][0], spherecoiled_peaks_xyz[i][j]);
                    // The last segment on each ring runs back to point 0, so with tube 8 a ring
                    // gets 8 segments rather than 7.
                    if (j == i_spherecoiled_tube - 1)
                    {
                        bool i21 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiled_lines_xyz[i_all][i][j][1], spherecoiled_peaks_xyz[i][0]);
                    }
                    else
                    {
                        bool i21 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiled_lines_xyz[i_all][i][j][1], spherecoiled_peaks_xyz[i][j + 1]);
                    }
                    spherecoiled_lines_xyz_count += 3 * 2;
                }
            }

            return (true);
        }

        /// <summary>
        /// Applies the same quad split as conecoiledtube_triangles_xyz_generate to the sphere ring
        /// points, with the same [layer][j][i][triangle][slot] layout, slot order and 9 floats per
        /// triangle. spherecoiledtube_coord_xy_generate relies on that slot order to pair its
        /// texture corners with these vertices.
        /// </summary>
        public static bool spherecoiledtube_triangles_xyz_generate(
                                 float[][][] spherecoiledtube_peaks_xyz,
                                 int i_spherecoiledtube_circle,
                                 int i_spherecoiledtube_all_updown_count,
                                 int i_spherecoiledtube_tube,
                                 ref float[][][][][][] spherecoiledtube_polygons_xyz,
                                 ref int spherecoiledtube_polygons_xyz_count
                                 )
        {
            spherecoiledtube_polygons_xyz_count = 0;

            spherecoiledtube_polygons_xyz = new float[2][][][][][];

            int i_all = 0;
            spherecoiledtube_polygons_xyz[i_all] = new float[i_spherecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_spherecoiledtube_all_updown_count; j++)
            {
                spherecoiledtube_polygons_xyz[i_all][j] = new float[i_spherecoiledtube_tube][][][];
                for (int i = 0; i < i_spherecoiledtube_tube; i++)
                {
                    float[] v1 = null;
                    bool b1 = FigureUtilCommon.ArrayNewCopyFloat3(ref v1, spherecoiledtube_peaks_xyz[j][i]);
                    float[] v2 = null;
                    bool b2;
                    // Wraps the last point to point 0 so the tube closes; the lower ring uses the
                    // same rule.
                    if (i == i_spherecoiledtube_tube - 1)
                    {
                        b2 = FigureUtilCommon.ArrayNewCopyFloat3(ref v2, spherecoiledtube_peaks_xyz[j][0]);
                    }
                    else
                    {
                        b2 = FigureUtilCommon.ArrayNewCopyFloat3(ref v2, spherecoiledtube_peaks_xyz[j][i + 1]);
                    }
                    float[] v3 = null;
                    // Ring j + 1 is read here, so the peaks array must come from
                    // spherecoiledtube_peaks_xyz_generate with the same all_updown_count, or one
                    // giving at least as many rows.
                    bool b3 = FigureUtilCommon.ArrayNewCopyFloat3(ref v3, spherecoiledtube_peaks_xyz[j + 1][i]);
                    float[] v4 = null;
                    bool b4;
                    if (i == i_spherecoiledtube_tube - 1)
                    {
                        b4 = FigureUtilCommon.ArrayNewCopyFloat3(ref v4, spherecoiledtube_peaks_xyz[j + 1][0]);
                    }
                    else
                    {
                        b4 = FigureUtilCommon.ArrayNewCopyFloat3(ref v4, spherecoiledtube_peaks_xyz[j + 1][i + 1]);
                    }

                    spherecoiledtube_polygons_xyz[i_all][j][i] = new float[2][][];

                    spherecoiledtube_polygons_xyz[i_all][j][i][0] = new float[3][];

                    // Triangle 0 slots 0, 1, 2 hold v4, v2, v1; triangle 1 below holds v1, v3, v4.
                    bool b01 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][0][2], v1);
                    bool b02 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][0][1], v2);
                    bool b03 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][0][0], v4);
                    spherecoiledtube_polygons_xyz_count += 3 * 3;
                    spherecoiledtube_polygons_xyz[i_all][j][i][1] = new float[3][];
                    bool b11 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][1][0], v1);
                    bool b12 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][1][1], v3);
                    bool b13 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][1][2], v4);
                    spherecoiledtube_polygons_xyz_count += 3 * 3;
                }
            }
            // Layer 1 mirrors layer 0 slot for slot in reverse (2, 1, 0 into 0, 1, 2), so layer 0
            // must be filled first.
            i_all = 1;
            spherecoiledtube_polygons_xyz[i_all] = new float[i_spherecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_spherecoiledtube_all_updown_count; j++)
            {
                spherecoiledtube_polygons_xyz[i_all][j] = new float[i_spherecoiledtube_tube][][][];
                for (int i = 0; i < i_spherecoiledtube_tube; i++)
                {
                    spherecoiledtube_polygons_xyz[i_all][j][i] = new float[2][][];
                    spherecoiledtube_polygons_xyz[i_all][j][i][0] = new float[3][];
                    bool b5 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][0][0], spherecoiledtube_polygons_xyz[i_all - 1][j][i][0][2]);
                    bool b6 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][0][1], spherecoiledtube_polygons_xyz[i_all - 1][j][i][0][1]);
                    bool b7 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][0][2], spherecoiledtube_polygons_xyz[i_all - 1][j][i][0][0]);
                    spherecoiledtube_polygons_xyz_count += 3 * 3;
                    spherecoiledtube_polygons_xyz[i_all][j][i][1] = new float[3][];
                    bool b21 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][1][0], spherecoiledtube_polygons_xyz[i_all - 1][j][i][1][2]);
                    bool b22 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][1][1], spherecoiledtube_polygons_xyz[i_all - 1][j][i][1][1]);
                    bool b23 = FigureUtilCommon.ArrayNewCopyFloat3(ref spherecoiledtube_polygons_xyz[i_all][j][i][1][2], spherecoiledtube_polygons_xyz[i_all - 1][j][i][1][0]);
                    spherecoiledtube_polygons_xyz_count += 3 * 3;
                }
            }

            return (true);
        }

        /// <summary>
        /// Produces the same texture coordinates as conecoiledtube_coord_xy_generate, shaped like
        /// the output of spherecoiledtube_triangles_xyz_generate. U is j / all_updown_count and V
        /// is i / tube, and the count adds 6 floats per triangle.
        /// </summary>
        public static bool spherecoiledtube_coord_xy_generate(
                                 float[][][] spherecoiledtube_peaks_xyz,
                                 float r_spherecoiledtube_tube,
                                 int i_spherecoiledtube_circle,
                                 int i_spherecoiledtube_all_updown_count,
                                 int i_spherecoiledtube_tube,
                                 ref float[][][][][][] spherecoiledtube_coord_xy,
                                 ref int spherecoiledtube_coord_xy_count
                                 )
        {
            // With all_updown_count 4 and tube 8, the steps are 0.25 along the ring sequence and
            // 0.125 around the tube.
            float y_partial = (float)(1.0 / (float)i_spherecoiledtube_tube);
            float x_partial = (float)(1.0 / (float)i_spherecoiledtube_all_updown_count);

            spherecoiledtube_coord_xy_count = 0;

            spherecoiledtube_coord_xy = new float[2][][][][][];

            int i_all = 0;
            spherecoiledtube_coord_xy[i_all] = new float[i_spherecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_spherecoiledtube_all_updown_count; j++)
            {
                spherecoiledtube_coord_xy[i_all][j] = new float[i_spherecoiledtube_tube][][][];
                for (int i = 0; i < i_spherecoiledtube_tube; i++)
                {
                    float[] p1 = new float[2];
                    p1[0] = x_partial * (float)(j);
                    p1[1] = y_partial * (float)(i);
                    float[] p2 = new float[2];
                    p2[0] = x_partial * (float)(j + 1);
                    p2[1] = y_partial * (float)(i);
                    float[] p3 = new float[2];
                    p3[0] = x_partial * (float)(j);
                    p3[1] = y_partial * (float)(i + 1);
                    float[] p4 = new float[2];
                    p4[0] = x_partial * (float)(j + 1);
                    // No wrap here: the last column uses V = 1.0, so j = 0 and i = 7 give p3 = (0,
                    // 1.0) and p4 = (0.25, 1.0).
                    p4[1] = y_partial * (float)(i + 1);

                    spherecoiledtube_coord_xy[i_all][j][i] = new float[2][][];

                    spherecoiledtube_coord_xy[i_all][j][i][0] = new float[3][];

                    // Filled in slot order 0, 1, 2, but the contents are the same as in the cone
                    // method: p4, p3, p1, matching v4, v2, v1 of position triangle 0.
                    bool b01 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][0][0], p4);
                    bool b02 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][0][1], p3);
                    bool b03 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][0][2], p1);
                    spherecoiledtube_coord_xy_count += 3 * 2;
                    spherecoiledtube_coord_xy[i_all][j][i][1] = new float[3][];
                    // Triangle 1 is p1, p2, p4, matching v1, v3, v4.
                    bool b11 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][1][0], p1);
                    bool b12 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][1][1], p2);
                    bool b13 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][1][2], p4);
                    spherecoiledtube_coord_xy_count += 3 * 2;
                }
            }
            // Reverses each layer 0 triangle in the same way as the position layer 1, so texture
            // corners stay paired with their vertices.
            i_all = 1;
            spherecoiledtube_coord_xy[i_all] = new float[i_spherecoiledtube_all_updown_count][][][][];
            for (int j = 0; j < i_spherecoiledtube_all_updown_count; j++)
            {
                spherecoiledtube_coord_xy[i_all][j] = new float[i_spherecoiledtube_tube][][][];
                for (int i = 0; i < i_spherecoiledtube_tube; i++)
                {
                    spherecoiledtube_coord_xy[i_all][j][i] = new float[2][][];
                    spherecoiledtube_coord_xy[i_all][j][i][0] = new float[3][];
                    bool b5 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][0][0], spherecoiledtube_coord_xy[i_all - 1][j][i][0][2]);
                    bool b6 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][0][1], spherecoiledtube_coord_xy[i_all - 1][j][i][0][1]);
                    bool b7 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][0][2], spherecoiledtube_coord_xy[i_all - 1][j][i][0][0]);
                    spherecoiledtube_coord_xy_count += 3 * 2;
                    spherecoiledtube_coord_xy[i_all][j][i][1] = new float[3][];
                    bool b21 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][1][0], spherecoiledtube_coord_xy[i_all - 1][j][i][1][2]);
                    bool b22 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][1][1], spherecoiledtube_coord_xy[i_all - 1][j][i][1][1]);
                    bool b23 = FigureUtilCommon.ArrayNewCopyFloat2(ref spherecoiledtube_coord_xy[i_all][j][i][1][2], spherecoiledtube_coord_xy[i_all - 1][j][i][1][0]);
                    spherecoiledtube_coord_xy_count += 3 * 2;
                }
            }

            return (true);
        }
    }
}
