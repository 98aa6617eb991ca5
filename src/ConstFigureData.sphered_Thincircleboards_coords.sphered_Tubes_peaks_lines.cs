/*
 * Builds vertex data for a figure of small discs and short tubes placed on points of a sphere, all
 * held in nested jagged arrays whose first index is a group: 0 for one single item, 1 for a grid
 * of ido−1 rows by keido columns, and 2 for another single item. The texture method computes one
 * fan of circle_count triangles in a 0..1 square and copies it for every disc, then appends copies
 * with the other vertex order as groups 3 to 5. The peaks method takes sphere points from
 * ConstFigureCommon and stacks tube_height_count rings of circle_count points over each one. The
 * lines method reads that peaks array and joins neighbouring ring points into closed loops, so the
 * peaks must be built first with matching counts. The methods are static and share no state, and
 * each returns its data through ref arguments along with a running count of values.
 */
namespace GraphicFigureTest
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class ConstFigureData
    {
        /// <summary>
        /// Produces u,v texture coordinates in the shape [group][ido][keido][segment][0][vertex].
        /// One template disc is computed once and copied for each disc, so every disc gets the same
        /// coordinates and only the vertex order differs between groups. No input is checked.
        /// ido_mawari_count must be at least 1, because groups 1 and 4 allocate ido_mawari_count−1
        /// rows, and a circle_count of 0 gives discs with no segments. The U1 attribute marshals
        /// the bool result as a single byte for interop callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_thincircleboards_coord_xy_generate(float r_leng, int ido_mawari_count, int keido_mawari_count, int circle_count, ref float[][][][][][][] sphered_thincircleboards_coord_xy, ref int sphered_thincircleboards_coord_xy_count)
        {
            int kind_index;
            float[][][] disc_triangles;
            int ido_index;
            int keido_index;
            int circle_index;
            float angle_step;
            float texture_scale;
            float[] next_rim_point;
            float[] rim_point;
            float[] centre;
            // The product r_leng·texture_scale is always 0.5, so the result does not depend on
            // r_leng. A zero r_leng is the exception: the scale becomes infinite and 0·infinity
            // gives NaN coordinates.
            texture_scale = (float) (0.5 / r_leng);
            sphered_thincircleboards_coord_xy_count = 0;
            // The angle step is one full turn divided into circle_count parts, so the rim point at
            // index circle_count lands back on angle 2π, on top of rim point 0, and closes the
            // disc. With circle_count 6 the step is about 1.047 radians.
            angle_step = 6.2831855f / circle_count;
            // disc_triangles is the shared template. It has one entry per segment, and each entry
            // holds three u,v points.
            disc_triangles = new float[circle_count][][];
            circle_index = 0;
            while (circle_index < circle_count)
            {
                disc_triangles[circle_index] = new float[3][];
                // A new centre array is made for each segment, so no two segments hold the same
                // array instance.
                centre = new float[] { 0.5f, 0.5f };
                disc_triangles[circle_index][0] = centre;
                // Each segment is a fan triangle: the disc centre, then the rim point at angle
                // circle_index and the rim point at angle circle_index+1. The rim points come from
                // sine for u and cosine for v. Because texture_scale is 0.5/r_leng, r_leng cancels
                // out, so the rim always has radius 0.5 around (0.5, 0.5) in texture space. For
                // example, with circle_count = 4 the step is π/2, and segment 0 is (0.5,0.5),
                // (0.5,1.0), (1.0,0.5).
                rim_point = new float[] { (float) (0.5 + r_leng * (double) (float) Math.Sin((double) angle_step * circle_index) * texture_scale), (float) (0.5 + r_leng * (double) (float) Math.Cos((double) angle_step * circle_index) * texture_scale) };
                disc_triangles[circle_index][1] = rim_point;
                next_rim_point = new float[] { (float) (0.5 + r_leng * (double) (float) Math.Sin((double) angle_step * (circle_index + 1)) * texture_scale), (float) (0.5 + r_leng * (double) (float) Math.Cos((double) angle_step * (circle_index + 1)) * texture_scale) };
                disc_triangles[circle_index][2] = next_rim_point;
                circle_index++;
            }
            // There are six groups. Groups 0–2 are filled from the template, and groups 3–5 are
            // built from them afterwards.
            sphered_thincircleboards_coord_xy = new float[6][][][][][][];
            kind_index = 0;
            sphered_thincircleboards_coord_xy[kind_index] = new float[1][][][][][];
            // Each single-disc group puts its one disc at [0][0], so readers can index every group
            // to the same depth as the grid group.
            sphered_thincircleboards_coord_xy[kind_index][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0][0] = new float[circle_count][][][];
            circle_index = 0;
            while (circle_index < circle_count)
            {
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index] = new float[1][][];
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0] = new float[3][];
                // Group 0 keeps the template order: centre, rim i, rim i+1.
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][0], disc_triangles[circle_index][0]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][1], disc_triangles[circle_index][1]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][2], disc_triangles[circle_index][2]);
                // The count grows by 6 per triangle, which is three points of two values. For
                // circle_count 4, ido_mawari_count 3 and keido_mawari_count 4, groups 0–2 give 4 +
                // 2·4·4 + 4 = 40 triangles. Groups 3–5 give another 40, so the final count is 480.
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                circle_index++;
            }
            kind_index = 1;
            // Group 1 has ido_mawari_count−1 rows of keido_mawari_count discs. This is the same
            // grid the peaks method builds for its middle tubes.
            sphered_thincircleboards_coord_xy[kind_index] = new float[ido_mawari_count - 1][][][][][];
            ido_index = 0;
            // ido_index runs from 0 to ido_mawari_count−2 inclusive, which covers exactly the rows
            // allocated above.
            while (ido_index <= (ido_mawari_count - 2))
            {
                sphered_thincircleboards_coord_xy[kind_index][ido_index] = new float[keido_mawari_count][][][][];
                keido_index = 0;
                while (keido_index < keido_mawari_count)
                {
                    sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index] = new float[circle_count][][][];
                    circle_index = 0;
                    while (circle_index < circle_count)
                    {
                        sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index] = new float[1][][];
                        sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0] = new float[3][];
                        // Middle discs take the template's rim points in the other order (centre,
                        // rim i+1, rim i), so their winding is opposite to groups 0 and 2.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0][0], disc_triangles[circle_index][0]);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0][1], disc_triangles[circle_index][2]);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0][2], disc_triangles[circle_index][1]);
                        sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                        circle_index++;
                    }
                    keido_index++;
                }
                ido_index++;
            }
            kind_index = 2;
            // Group 2 is again one disc, in the same vertex order as group 0.
            sphered_thincircleboards_coord_xy[kind_index] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0][0] = new float[circle_count][][][];
            circle_index = 0;
            while (circle_index < circle_count)
            {
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index] = new float[1][][];
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0] = new float[3][];
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][0], disc_triangles[circle_index][0]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][1], disc_triangles[circle_index][1]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][2], disc_triangles[circle_index][2]);
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                circle_index++;
            }
            kind_index = 3;
            // Groups 3 to 5 repeat the sizes of groups 0 to 2 exactly. The kind_index−3 reads
            // below depend on this, because every index they read must exist in the source group.
            sphered_thincircleboards_coord_xy[kind_index] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0][0] = new float[circle_count][][][];
            circle_index = 0;
            while (circle_index < circle_count)
            {
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index] = new float[1][][];
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0] = new float[3][];
                // Group 3 is built from group 0 with the first and third vertices swapped, which
                // reverses the triangle winding. Because of this, groups 0–2 must be filled before
                // groups 3–5. Group kind_index−3 is always the matching front group.
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][0], sphered_thincircleboards_coord_xy[kind_index - 3][0][0][circle_index][0][2]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][1], sphered_thincircleboards_coord_xy[kind_index - 3][0][0][circle_index][0][1]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][2], sphered_thincircleboards_coord_xy[kind_index - 3][0][0][circle_index][0][0]);
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                circle_index++;
            }
            kind_index = 4;
            // Group 4 reads group 1 at the same ido, keido and segment index, so these loops must
            // cover the same ranges as group 1's loops.
            sphered_thincircleboards_coord_xy[kind_index] = new float[ido_mawari_count - 1][][][][][];
            ido_index = 0;
            while (ido_index <= (ido_mawari_count - 2))
            {
                sphered_thincircleboards_coord_xy[kind_index][ido_index] = new float[keido_mawari_count][][][][];
                keido_index = 0;
                while (keido_index < keido_mawari_count)
                {
                    sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index] = new float[circle_count][][][];
                    circle_index = 0;
                    while (circle_index < circle_count)
                    {
                        sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index] = new float[1][][];
                        sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0] = new float[3][];
                        // Group 1 holds centre, rim i+1, rim i. Swapping its ends here gives rim
                        // i, rim i+1, centre, which is a rotation of the template order, so group
                        // 4 winds the same way as group 0.
                        FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0][0], sphered_thincircleboards_coord_xy[kind_index - 3][ido_index][keido_index][circle_index][0][2]);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0][1], sphered_thincircleboards_coord_xy[kind_index - 3][ido_index][keido_index][circle_index][0][1]);
                        FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][ido_index][keido_index][circle_index][0][2], sphered_thincircleboards_coord_xy[kind_index - 3][ido_index][keido_index][circle_index][0][0]);
                        sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                        circle_index++;
                    }
                    keido_index++;
                }
                ido_index++;
            }
            kind_index = 5;
            sphered_thincircleboards_coord_xy[kind_index] = new float[1][][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0] = new float[1][][][][];
            sphered_thincircleboards_coord_xy[kind_index][0][0] = new float[circle_count][][][];
            circle_index = 0;
            while (circle_index < circle_count)
            {
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index] = new float[1][][];
                sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0] = new float[3][];
                // Group 5 swaps group 2's ends and becomes rim i+1, rim i, centre, which has the
                // same winding as group 3.
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][0], sphered_thincircleboards_coord_xy[kind_index - 3][0][0][circle_index][0][2]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][1], sphered_thincircleboards_coord_xy[kind_index - 3][0][0][circle_index][0][1]);
                FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_thincircleboards_coord_xy[kind_index][0][0][circle_index][0][2], sphered_thincircleboards_coord_xy[kind_index - 3][0][0][circle_index][0][0]);
                sphered_thincircleboards_coord_xy_count = sphered_thincircleboards_coord_xy_count + 6;
                circle_index++;
            }
            // This is the only return, so the method reports true for any input.
            return true;
        }

        /// <summary>
        /// Turns the ring points made by sphered_tubes_peaks_xyz_generate into line segments.
        /// Segment i joins point i to point i+1, and the last segment joins back to point 0. The
        /// output has the shape [group][ido][keido][height][segment][end], with xyz ends. The loops
        /// index the peaks array directly, so every count passed here must be no larger than the
        /// counts the peaks were built with.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_tubes_lines_xyz_generate(float[][][][][][][] sphered_tubes_peaks_xyz, int ido_count, int keido_count, int circle_count, int height_count, ref float[][][][][][][] sphered_tubes_lines_xyz, ref int sphered_tubes_lines_xyz_count)
        {
            int kind_index;
            int ido_index;
            int keido_index;
            int height_index;
            int circle_index;
            // There are three groups, the same as the peaks array. Unlike the texture data, there
            // are no reversed copies.
            sphered_tubes_lines_xyz = new float[3][][][][][][];
            sphered_tubes_lines_xyz_count = 0;
            kind_index = 0;
            ido_index = 0;
            keido_index = 0;
            sphered_tubes_lines_xyz[kind_index] = new float[1][][][][][];
            sphered_tubes_lines_xyz[kind_index][ido_index] = new float[1][][][][];
            // Group 0 holds one tube of height_count rings, and each ring has circle_count
            // segments.
            sphered_tubes_lines_xyz[kind_index][ido_index][keido_index] = new float[height_count][][][];
            height_index = 0;
            while (height_index < height_count)
            {
                sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index] = new float[circle_count][][];
                circle_index = 0;
                while (circle_index < circle_count)
                {
                    sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index] = new float[2][];
                    // Only entry [0] at each height is read. The peaks array keeps each ring's
                    // points one level below the height index.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][0], sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index]);
                    // The last point wraps to point 0, so with circle_count 4 the segments are
                    // 0–1, 1–2, 2–3 and 3–0. With circle_count 1 the single segment starts and
                    // ends at point 0.
                    if (circle_index != (circle_count - 1))
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][1], sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index + 1]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][1], sphered_tubes_peaks_xyz[0][0][0][height_index][0][0]);
                    }
                    // The count grows by 6 per segment, which is two ends of three values. For
                    // circle_count 4, height_count 3, ido_count 3 and keido_count 4, there are (1
                    // + 2·4 + 1) tubes × 3 rings × 4 segments = 120 segments, so the count is 720.
                    sphered_tubes_lines_xyz_count = sphered_tubes_lines_xyz_count + 6;
                    circle_index++;
                }
                height_index++;
            }
            kind_index = 1;
            // Group 1 allocates ido_count−1 rows of keido_count tubes, so ido_count must be at
            // least 1.
            sphered_tubes_lines_xyz[kind_index] = new float[ido_count - 1][][][][][];
            ido_index = 0;
            while (ido_index <= (ido_count - 2))
            {
                sphered_tubes_lines_xyz[kind_index][ido_index] = new float[keido_count][][][][];
                keido_index = 0;
                while (keido_index < keido_count)
                {
                    sphered_tubes_lines_xyz[kind_index][ido_index][keido_index] = new float[height_count][][][];
                    height_index = 0;
                    while (height_index < height_count)
                    {
                        sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index] = new float[circle_count][][];
                        circle_index = 0;
                        while (circle_index < circle_count)
                        {
                            sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index] = new float[2][];
                            FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][0], sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index]);
                            if (circle_index != (circle_count - 1))
                            {
                                FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][1], sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index + 1]);
                            }
                            else
                            {
                                FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][1], sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][0]);
                            }
                            sphered_tubes_lines_xyz_count = sphered_tubes_lines_xyz_count + 6;
                            circle_index++;
                        }
                        height_index++;
                    }
                    keido_index++;
                }
                ido_index++;
            }
            kind_index = 2;
            ido_index = 0;
            keido_index = 0;
            sphered_tubes_lines_xyz[kind_index] = new float[1][][][][][];
            sphered_tubes_lines_xyz[kind_index][ido_index] = new float[1][][][][];
            sphered_tubes_lines_xyz[kind_index][ido_index][keido_index] = new float[height_count][][][];
            height_index = 0;
            while (height_index < height_count)
            {
                sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index] = new float[circle_count][][];
                circle_index = 0;
                while (circle_index < circle_count)
                {
                    sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index] = new float[2][];
                    // Group 2 reads only the single tube at peaks[2][0][0], in the same way as
                    // group 0.
                    FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][0], sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index]);
                    if (circle_index != (circle_count - 1))
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][1], sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index + 1]);
                    }
                    else
                    {
                        FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_lines_xyz[kind_index][ido_index][keido_index][height_index][circle_index][1], sphered_tubes_peaks_xyz[2][0][0][height_index][0][0]);
                    }
                    sphered_tubes_lines_xyz_count = sphered_tubes_lines_xyz_count + 6;
                    circle_index++;
                }
                height_index++;
            }
            // The method reports true for any input. No count is checked against the peaks array.
            return true;
        }

        /// <summary>
        /// Places stacked rings over the sphere points. Each tube gets tube_height_count rings of
        /// circle_count points with radius circle_r, written into [group][ido][keido][height] by
        /// the ConstFigureCommon ring helpers. The method returns false, and leaves both ref
        /// outputs as the caller passed them, when r or circle_r is not positive, when
        /// ido_mawari_count or keido_mawari_count is 2 or less, or when circle_count is 3 or less.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_tubes_peaks_xyz_generate(float r, float circle_r, float tube_height, int ido_mawari_count, int keido_mawari_count, int circle_count, int tube_height_count, ref float[][][][][][][] sphered_tubes_peaks_xyz, ref int sphered_tubes_peaks_xyz_count)
        {
            int kind_index;
            float[][][][] sphere_points;
            int ido_index;
            int ring_count = 0;
            int height_index;
            int keido_index;
            int sphereCount = 0;
            bool result;
            float height_step;
            float point_x;
            float point_y;
            float point_z;
            // moveX, moveY and moveZ receive the moved point from the helper. They are rewritten
            // before each middle ring is built.
            float moveX = 0f;
            float moveY = 0f;
            float moveZ = 0f;
            float[] ring_centre;
            if (r <= 0f)
            {
                result = false;
            }
            else if (circle_r <= 0f)
            {
                result = false;
            }
            else if (ido_mawari_count <= 2)
            {
                result = false;
            }
            else if (keido_mawari_count <= 2)
            {
                result = false;
            }
            else if (circle_count <= 3)
            {
                result = false;
            }
            else
            {
                sphered_tubes_peaks_xyz_count = 0;
                // The helper fills three groups here. [0][0][0] and [2][0][0] are single points
                // and [1][ido][keido] is the middle grid. Every point is read as x, y, z.
                sphere_points = new float[3][][][];
                ConstFigureCommon.get_peaks_sphere_at_starting_point(r, ido_mawari_count, keido_mawari_count, 0, ref sphere_points, ref sphereCount);
                sphered_tubes_peaks_xyz = new float[3][][][][][][];
                // Ring h sits h·height_step from its sphere point. With tube_height 2 and
                // tube_height_count 4 the step is 0.5, so rings sit at 0, 0.5, 1.0 and 1.5 and the
                // last ring stays one step short of tube_height. tube_height_count is not checked,
                // and at 0 every tube gets no rings.
                height_step = tube_height / tube_height_count;
                kind_index = 0;
                point_x = sphere_points[kind_index][0][0][0];
                point_y = sphere_points[kind_index][0][0][1];
                point_z = sphere_points[kind_index][0][0][2];
                sphered_tubes_peaks_xyz[kind_index] = new float[1][][][][][];
                sphered_tubes_peaks_xyz[kind_index][0] = new float[1][][][][];
                sphered_tubes_peaks_xyz[kind_index][0][0] = new float[tube_height_count][][][];
                height_index = 0;
                while (height_index < tube_height_count)
                {
                    // Group 0 rings rise along +y from the sphere point rather than along the
                    // point's own direction. They are built by the watch_rotation helper.
                    ring_centre = new float[] { point_x, (float) (point_y + (double) height_step * height_index), point_z };
                    ConstFigureCommon.get_peaks_random_point_flat_circle_watch_rotation(ring_centre, circle_r, circle_count, ref sphered_tubes_peaks_xyz[kind_index][0][0][height_index], ref ring_count);
                    // ring_count is written again on every call. The total adds up each ring's
                    // count as it goes, so it must be read right after each call.
                    sphered_tubes_peaks_xyz_count += ring_count;
                    height_index++;
                }
                kind_index = 1;
                // The middle tubes use the same grid as the texture method's group 1:
                // ido_mawari_count−1 rows of keido_mawari_count.
                sphered_tubes_peaks_xyz[kind_index] = new float[ido_mawari_count - 1][][][][][];
                ido_index = 0;
                while (ido_index <= (ido_mawari_count - 2))
                {
                    sphered_tubes_peaks_xyz[kind_index][ido_index] = new float[keido_mawari_count][][][][];
                    keido_index = 0;
                    while (keido_index < keido_mawari_count)
                    {
                        // Each middle tube starts at its own sphere point. The point is read once
                        // and reused for all of the tube's heights.
                        point_x = sphere_points[kind_index][ido_index][keido_index][0];
                        point_y = sphere_points[kind_index][ido_index][keido_index][1];
                        point_z = sphere_points[kind_index][ido_index][keido_index][2];
                        sphered_tubes_peaks_xyz[kind_index][ido_index][keido_index] = new float[tube_height_count][][][];
                        height_index = 0;
                        while (height_index < tube_height_count)
                        {
                            // A middle tube is moved height_step·height_index along its own sphere
                            // point's direction, so it stands out from the surface. The same moved
                            // point is passed as both the centre and the direction of the ring.
                            ConstFigureCommon.get_points_from_starting_point_move_leng(point_x, point_y, point_z, height_step * height_index, ref moveX, ref moveY, ref moveZ);
                            ring_centre = new float[] { moveX, moveY, moveZ };
                            ConstFigureCommon.get_peaks_circle_from_starting_point_random_rotation(ring_centre, ring_centre, circle_r, circle_count, ref sphered_tubes_peaks_xyz[kind_index][ido_index][keido_index][height_index], ref ring_count);
                            sphered_tubes_peaks_xyz_count += ring_count;
                            height_index++;
                        }
                        keido_index++;
                    }
                    ido_index++;
                }
                kind_index = 2;
                sphered_tubes_peaks_xyz[kind_index] = new float[1][][][][][];
                sphered_tubes_peaks_xyz[kind_index][0] = new float[1][][][][];
                point_x = sphere_points[kind_index][0][0][0];
                point_y = sphere_points[kind_index][0][0][1];
                point_z = sphere_points[kind_index][0][0][2];
                sphered_tubes_peaks_xyz[kind_index][0][0] = new float[tube_height_count][][][];
                height_index = 0;
                while (height_index < tube_height_count)
                {
                    // Group 2 rings go down along −y, mirroring group 0, and are built by the
                    // unti_watch_rotation helper instead.
                    ring_centre = new float[] { point_x, (float) (point_y - (double) height_step * height_index), point_z };
                    ConstFigureCommon.get_peaks_random_point_flat_circle_unti_watch_rotation(ring_centre, circle_r, circle_count, ref sphered_tubes_peaks_xyz[kind_index][0][0][height_index], ref ring_count);
                    sphered_tubes_peaks_xyz_count += ring_count;
                    height_index++;
                }
                // Only this path sets the result to true. The total counts the rings of all three
                // groups as they were built.
                result = true;
            }
            return result;
        }
    }
}
