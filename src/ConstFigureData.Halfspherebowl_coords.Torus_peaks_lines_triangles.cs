/*
 * Builds two kinds of figure data as nested jagged float arrays, each with a running count of the
 * floats written: flat xy coordinates for a half-sphere bowl, and vertex, line and triangle arrays
 * for a torus. The bowl method lays triangular caps and quad strips over a grid whose x is i/n (or
 * 0.5 - i/n in the mirrored parts) and y is row/m, and its radius cancels out of the numbers. The
 * torus methods form a pipeline. torus_peaks_xyz_generate fills one ring of tube points per rotate
 * step through ConstFigureCommon. torus_lines_xyz_generate and torus_triangles_xyz_generate then
 * read that result by [rotate][tube] index, so it must be built first with the same two counts.
 * Each count output is reset at the start and grows by 2 or 3 floats per stored point.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// Fills halfspherebowl_coord_xy as [type][row][cell][triangle][vertex][x,y] with four type
        /// slots: two caps and two quad meshes, plain and x-mirrored. The result and upper_bool are
        /// marshalled as one-byte booleans. Every path that completes returns true. Both counts and
        /// the radius must be nonzero for the coordinates to be finite.
        /// i_halfspherebowl_updown_count must be at least 1, because the mesh slots are sized count
        /// - 1 and a negative array length throws.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool halfspherebowl_coord_xy_generate(
                [MarshalAs(UnmanagedType.U1)]bool upper_bool,
                float                         r_halfspherebowl_rotate,
                int                           i_halfspherebowl_circle_count, 
                int                           i_halfspherebowl_updown_count,
                ref float[][][][][][]         halfspherebowl_coord_xy,
                ref int                       halfspherebowl_coord_xy_count)
        {
            // Reset first so the count reflects only the triangles built by this call, not a value
            // the caller passed in.
            halfspherebowl_coord_xy_count = 0;

            // @brief mesh:xw_side_count   yh_side_count
            //   mesh   5 x 5 polygon
            // |______|___________________________
            // |      |      |      |      |      |
            // |______|______|______|______|______|
            // |      |      |      |      |      |
            // |______|______|______|______|______|
            // |      |      |      |      |      |
            // |______|______|______|______|______|
            // |      |      |      |      |      |
            // |______|______|______|______|______|
            // |      |      |      |      |      |
            // |______|______|______|______|______|
            //

            bool           result;
            // mesh_point_start and mesh_point_end hold the base edge of one cap triangle. tri_a to
            // tri_d hold either the three cap vertices or the four corners of one quad cell.
            float[]        mesh_point_start = null;
            float[]        mesh_point_end   = null;
            float[]        tri_a            = null;
            float[]        tri_b            = null;
            float[]        tri_c            = null;
            float[]        tri_d            = null;
            // The gaps are chord lengths and the rates turn them back into grid fractions. These
            // four values are computed once and shared by every section below.
            float          x_point_gap      = 0;
            float          y_point_gap      = 0;
            float          x_point_rate     = 0;
            float          y_point_rate     = 0;
            float          circle_angle     = 0;
            float          updown_angle     = 0;

            // type_index selects one of the four top-level slots, updown_index selects a mesh row
            // and circle_index selects a cell across x.
            int            type_index;
            int            circle_index;
            int            updown_index;

            // A full turn is split into circle steps and a quarter turn into updown steps. For
            // example, 4 circle steps give pi/2 each and 3 updown steps give pi/6 each.
            circle_angle = (float)(2 * Math.PI) / i_halfspherebowl_circle_count;
            updown_angle = (float)(Math.PI / 2) / i_halfspherebowl_updown_count;

            // Must to be calculate the point gap.
            x_point_gap = (float)(2.0 * r_halfspherebowl_rotate * (float)Math.Sin(circle_angle / 2.0));
            // Chord length is 2 * r * sin(angle / 2). For example, r = 1 and angle pi/2 give about
            // 1.414 for x_point_gap.
            y_point_gap = (float)(2.0 * r_halfspherebowl_rotate * (float)Math.Sin(updown_angle / 2.0));

            // The rate is 1 / (gap * n), so gap * i * rate reduces to i / n and the radius
            // cancels. With n = 4, x steps through 0, 0.25, 0.5, 0.75 and 1. A zero radius makes
            // the gap 0 and the rate infinite, and 0 * infinity gives NaN coordinates.
            x_point_rate = (float)(1.0 / ((double)x_point_gap * i_halfspherebowl_circle_count));
            // In the same way, gap * k * y_point_rate reduces to k / m. With m = 3 the rows sit at
            // 1/3, 2/3 and 1.
            y_point_rate = (float)(1.0 / ((double)y_point_gap * i_halfspherebowl_updown_count));

            // upper_bool picks the row layout. When true, the caps span y 0 to 1/m and the meshes
            // span 1/m to 1. When false, the meshes span 0 to (m-1)/m and the caps span (m-1)/m to
            // 1. Each layout keeps its own slot order.
            if (upper_bool == true)
            {
                // Slots in this branch: 0 plain cap, 1 plain mesh, 2 mirrored cap, 3 mirrored
                // mesh.
                halfspherebowl_coord_xy = new float[4][][][][][];

                /***********************************
                   Upper tri 
                   circle_count = 1
                 ***********************************/
                type_index = 0;
                // A cap has a single row, with one cell per circle step.
                halfspherebowl_coord_xy[type_index] = new float[1][][][][];
                halfspherebowl_coord_xy[type_index][0] = new float[i_halfspherebowl_circle_count][][][];

                for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                {
                    // The base edge lies at y = 1/m, from x = i/n to (i+1)/n. With n = 4, m = 3
                    // and i = 1, it runs from (0.25, 1/3) to (0.5, 1/3).
                    mesh_point_start = new float[2] { x_point_gap * circle_index       * x_point_rate,
                                                      y_point_gap * y_point_rate };
                    mesh_point_end   = new float[2] { x_point_gap * (circle_index + 1) * x_point_rate,
                                                      y_point_gap * y_point_rate };
                    // The apex sits above the middle of the base edge at y = 0. For the example
                    // above it is (0.375, 0).
                    tri_a = new float[2] { (mesh_point_start[0] + mesh_point_end[0]) / 2,
                                           0.0f };
                    tri_b = mesh_point_start;
                    tri_c = mesh_point_end;
                    // Each cap cell holds exactly one triangle of three xy points.
                    halfspherebowl_coord_xy[type_index][0][circle_index] = new float[1][][];
                    halfspherebowl_coord_xy[type_index][0][circle_index][0] = new float[3][];

                    // Vertex order is apex, start, end. The mirrored caps reorder their vertices
                    // so that they keep this same turning direction in the xy plane.
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][0],
                                                                 tri_a);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][1],
                                                                 tri_b);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][2],
                                                                 tri_c);

                    // Adds 6 floats, 3 vertices of 2 coordinates each, for every cap triangle.
                    halfspherebowl_coord_xy_count += 6;
                }
                
                /***********************************
                  Upper mesh 
                  circle_count = i_halfspherebowl_circle_count
                  updown  = i_halfspherebowl_updown_count  - 1  = j
                  ∑(circle_count * updown * TRI(2) * XY(6))
                ***********************************/
                type_index = 1;
                // There are m - 1 mesh rows, because the cap already covers the first band. m = 1
                // leaves this slot empty.
                halfspherebowl_coord_xy[type_index] = new float[i_halfspherebowl_updown_count - 1][][][][];

                // For circle
                for (updown_index = 0; updown_index < (i_halfspherebowl_updown_count - 1); updown_index++)
                {
                    // Each mesh row gets one cell per circle step.
                    halfspherebowl_coord_xy[type_index][updown_index] = new float[i_halfspherebowl_circle_count][][][];

                    for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                    {
                        // Corners a and c lie on row y = (u+1)/m, and b and d lie on y = (u+2)/m.
                        // a and b sit at x = i/n, c and d at x = (i+1)/n. With n = 4, m = 3 and u
                        // = i = 0: a = (0, 1/3), b = (0, 2/3), c = (0.25, 1/3), d = (0.25, 2/3).
                        tri_a = new float[2] { x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };
                        tri_b = new float[2] { x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * (updown_index + 2) * y_point_rate };
                        tri_c = new float[2] { x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };
                        tri_d = new float[2] { x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * (updown_index + 2) * y_point_rate };

                        // Two triangles split each quad cell along the a-d diagonal.
                        halfspherebowl_coord_xy[type_index][updown_index][circle_index] = new float[2][][];
                        
                        // For triangle mesh
                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][0] = new float[3][];
                        // The first triangle is a, b, d.
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][0],
                                                                     tri_a);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][1],
                                                                     tri_b);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][2],
                                                                     tri_d);
                        halfspherebowl_coord_xy_count += 6;

                        // The second triangle is d, c, a. It crosses the shared a-d diagonal in
                        // the opposite direction, so both halves turn the same way in the xy
                        // plane.
                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][1] = new float[3][];
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][0],
                                                                     tri_d);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][1],
                                                                     tri_c);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][2],
                                                                     tri_a);

                        // Each cell adds 12 floats: 2 triangles of 3 vertices with 2 coordinates
                        // each.
                        halfspherebowl_coord_xy_count += 6;
                    }
                }                

                /***********************************
                       Down tri
                       circle_count = 1
                ***********************************/
                type_index = 2;
                // Mirrored cap: same layout as slot 0, but x is measured as 0.5 - i/n.
                halfspherebowl_coord_xy[type_index] = new float[1][][][][];
                halfspherebowl_coord_xy[type_index][0] = new float[i_halfspherebowl_circle_count][][][];
                for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                {
                    // x now falls as i rises. With n = 4 and i = 0, the base runs from x 0.5 to
                    // 0.25 at y 1/m, and the apex is at (0.375, 0).
                    mesh_point_start = new float[2] { 0.5f - x_point_gap * circle_index       * x_point_rate,
                                                      y_point_gap * y_point_rate };
                    mesh_point_end   = new float[2] { 0.5f - x_point_gap * (circle_index + 1) * x_point_rate,
                                                      y_point_gap * y_point_rate };
                    tri_a = new float[2] { (mesh_point_start[0] + mesh_point_end[0]) / 2,
                                           0.0f };
                    tri_b = mesh_point_start;
                    tri_c = mesh_point_end;
                    halfspherebowl_coord_xy[type_index][0][circle_index] = new float[1][][];
                    halfspherebowl_coord_xy[type_index][0][circle_index][0] = new float[3][];

                    // Order apex, end, start. Swapping b and c offsets the falling x, so these
                    // triangles turn the same way as slot 0.
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][0],
                                                                 tri_a);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][1],
                                                                 tri_c);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][2],
                                                                 tri_b);

                    halfspherebowl_coord_xy_count += 6;
                }
                /***********************************
                  Down mesh 
                  circle_count = i_halfspherebowl_circle_count
                  updown  = i_halfspherebowl_updown_count  - 1  = j
                  ∑(circle_count * updown * TRI(2) * XY(6))

                ***********************************/
                type_index = 3;
                // Mirrored mesh: m - 1 rows over the same y bands as slot 1.
                halfspherebowl_coord_xy[type_index] = new float[i_halfspherebowl_updown_count - 1][][][][];

                // For circle
                for (updown_index = 0; updown_index < (i_halfspherebowl_updown_count - 1); updown_index++)
                {
                    halfspherebowl_coord_xy[type_index][updown_index] = new float[i_halfspherebowl_circle_count][][][];

                    for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                    {
                        // The corner roles match the plain mesh, with every x replaced by 0.5 - x.
                        tri_a = new float[2] { 0.5f - x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };
                        tri_b = new float[2] { 0.5f - x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * (updown_index + 2) * y_point_rate };
                        tri_c = new float[2] { 0.5f - x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };
                        tri_d = new float[2] { 0.5f - x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * (updown_index + 2) * y_point_rate };

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index] = new float[2][][];

                        // For triangle mesh                        
                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][0] = new float[3][];
                        // The orders d, b, a and a, c, d reverse the plain mesh orders. This
                        // cancels the x mirror and keeps one turning direction across all slots.
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][0],
                                                                     tri_d);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][1],
                                                                     tri_b);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][2],
                                                                     tri_a);
                        halfspherebowl_coord_xy_count += 6;

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][1] = new float[3][];
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][0],
                                                                     tri_a);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][1],
                                                                     tri_c);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][2],
                                                                     tri_d);

                        halfspherebowl_coord_xy_count += 6;
                    }//x_index for
                }//y_index for                
            }
            else
            {
                // Slots in this branch: 0 plain mesh, 1 plain cap, 2 mirrored mesh, 3 mirrored
                // cap. The meshes start at the bottom of the grid.
                halfspherebowl_coord_xy = new float[4][][][][][];

                /***********************************
                  Down mesh 
                  circle_count = i_halfspherebowl_circle_count
                  updown  = i_halfspherebowl_updown_count  - 1 
                  ∑(circle_count * updown * TRI(2) * XY(6))
                  ***********************************/
                type_index = 0;
                // Again there are m - 1 mesh rows. Here the cap takes the last band instead of the
                // first.
                halfspherebowl_coord_xy[type_index] = new float[i_halfspherebowl_updown_count - 1][][][][];

                for (updown_index = 0; updown_index < (i_halfspherebowl_updown_count - 1); updown_index++)                
                {
                    halfspherebowl_coord_xy[type_index][updown_index] = new float[i_halfspherebowl_circle_count][][][];

                    for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                    {
                        // The rows span y = u/m to (u+1)/m, covering 0 to (m-1)/m. With m = 3 and
                        // u = 1, the cell runs from y 1/3 to 2/3.
                        tri_a = new float[2] { x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * updown_index       * y_point_rate };
                        tri_b = new float[2] { x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };
                        tri_c = new float[2] { x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * updown_index       * y_point_rate };
                        tri_d = new float[2] { x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index] = new float[2][][];

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][0] = new float[3][];
                        // Uses the same a, b, d and d, c, a orders as the plain mesh in the other
                        // branch.
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][0],
                                                                     tri_a);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][1],
                                                                     tri_b);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][2],
                                                                     tri_d);
                        halfspherebowl_coord_xy_count += 6;

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][1] = new float[3][];
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][0],
                                                                     tri_d);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][1],
                                                                     tri_c);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][2],
                                                                     tri_a);

                        halfspherebowl_coord_xy_count += 6;
                    }//x_index for
                }

                /***********************************
                   Down tri
                   circle_count = 1
                   ***********************************/
                type_index = 1;
                // This cap closes the top band, pointing toward y = 1.
                halfspherebowl_coord_xy[type_index] = new float[1][][][][];
                halfspherebowl_coord_xy[type_index][0] = new float[i_halfspherebowl_circle_count][][][];
                for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                {
                    // The base edge lies at y = 1 - 1/m. With m = 3 that is 2/3, and the apex
                    // below is set to y = 1.0.
                    mesh_point_start = new float[2] { x_point_gap * circle_index       * x_point_rate,
                                                      1.0f - y_point_gap * y_point_rate };
                    mesh_point_end   = new float[2] { x_point_gap * (circle_index + 1) * x_point_rate,
                                                      1.0f - y_point_gap * y_point_rate };
                    tri_a = new float[2] { (mesh_point_start[0] + mesh_point_end[0]) / 2,
                                           1.0f };
                    tri_b = mesh_point_start;
                    tri_c = mesh_point_end;
                    halfspherebowl_coord_xy[type_index][0][circle_index] = new float[1][][];
                    halfspherebowl_coord_xy[type_index][0][circle_index][0] = new float[3][];
                    // Order apex, end, start. With the apex now on the far side of the base,
                    // putting c before b keeps the common turning direction.
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][0],
                                                                 tri_a);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][1],
                                                                 tri_c);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][2],
                                                                 tri_b);

                    halfspherebowl_coord_xy_count += 6;
                }


                /***********************************
                   Upper mesh 
                   circle_count = i_halfspherebowl_circle_count
                   updown  = i_halfspherebowl_updown_count  - 1  = j
                   ∑(circle_count * updown * TRI(2) * XY(6))

                   ***********************************/
                type_index = 2;
                // Mirrored mesh rows over the same y bands as slot 0, with x measured as 0.5 -
                // i/n.
                halfspherebowl_coord_xy[type_index] = new float[i_halfspherebowl_updown_count - 1][][][][];

                // For circle
                for (updown_index = 0; updown_index < (i_halfspherebowl_updown_count - 1); updown_index++)
                {
                    halfspherebowl_coord_xy[type_index][updown_index] = new float[i_halfspherebowl_circle_count][][][];

                    for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                    {
                        // Corner layout matches slot 0, with each x replaced by 0.5 - x.
                        tri_a = new float[2] { 0.5f - x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * updown_index       * y_point_rate };
                        tri_b = new float[2] { 0.5f - x_point_gap * circle_index       * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };
                        tri_c = new float[2] { 0.5f - x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * updown_index       * y_point_rate };
                        tri_d = new float[2] { 0.5f - x_point_gap * (circle_index + 1) * x_point_rate,
                                               y_point_gap * (updown_index + 1) * y_point_rate };

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index] = new float[2][][];

                        // For triangle mesh                        
                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][0] = new float[3][];
                        // The orders d, b, a and a, c, d offset the mirrored x, as in the other
                        // branch.
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][0],
                                                                     tri_d);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][1],
                                                                     tri_b);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][0][2],
                                                                     tri_a);
                        halfspherebowl_coord_xy_count += 6;

                        halfspherebowl_coord_xy[type_index][updown_index][circle_index][1] = new float[3][];
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][0],
                                                                     tri_a);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][1],
                                                                     tri_c);
                        result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][updown_index][circle_index][1][2],
                                                                     tri_d);

                        halfspherebowl_coord_xy_count += 6;
                    }//x_index for
                }//y_index for
                
                /***********************************
                   Upper tri 
                   circle_count = 1
                ***********************************/
                type_index = 3;
                // Mirrored top cap: base at y = 1 - 1/m, apex at y = 1, with x measured as 0.5 -
                // i/n.
                halfspherebowl_coord_xy[type_index] = new float[1][][][][];
                halfspherebowl_coord_xy[type_index][0] = new float[i_halfspherebowl_circle_count][][][];

                for (circle_index = 0; circle_index < i_halfspherebowl_circle_count; circle_index++)
                {
                    // With n = 4, m = 3 and i = 0, the base runs from (0.5, 2/3) to (0.25, 2/3).
                    mesh_point_start = new float[2] { 0.5f - x_point_gap * circle_index       * x_point_rate,
                                                      1.0f - y_point_gap * y_point_rate };
                    mesh_point_end   = new float[2] { 0.5f - x_point_gap * (circle_index + 1) * x_point_rate,
                                                      1.0f - y_point_gap * y_point_rate };
                    tri_a = new float[2] { (mesh_point_start[0] + mesh_point_end[0]) / 2,
                                           1.0f };
                    tri_b = mesh_point_start;
                    tri_c = mesh_point_end;
                    halfspherebowl_coord_xy[type_index][0][circle_index] = new float[1][][];
                    halfspherebowl_coord_xy[type_index][0][circle_index][0] = new float[3][];

                    // Order apex, start, end. Here the x mirror and the apex-above-base flip
                    // cancel each other, so the plain order keeps the common turning direction.
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][0],
                                                                 tri_a);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][1],
                                                                 tri_b);
                    result = FigureUtilCommon.ArrayNewCopyFloat2(ref halfspherebowl_coord_xy[type_index][0][circle_index][0][2],
                                                                 tri_c);

                    halfspherebowl_coord_xy_count += 6;
                }

            }            

            // Either branch totals 12n + 24n(m - 1) floats. For n = 4 and m = 3: 48 for the two
            // caps plus 192 for the two meshes, giving 240.
            return true;
        }

        /// <summary>
        /// Builds torus_peaks_xyz as one row of tube points per rotate step. It returns false
        /// without touching torus_peaks_xyz when an input is out of range or the ring data has the
        /// wrong size. Otherwise it returns true, with torus_peaks_xyz_count holding the sum of
        /// counts reported for each row.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool torus_peaks_xyz_generate(
            float              r_rotate,
            float              r_tube,
            int                i_rotate_count,
            int                i_tube_count,
            ref float[][][]    torus_peaks_xyz,
            ref int            torus_peaks_xyz_count)
        {
            // Reset before validation, so every false return also reports 0.
            torus_peaks_xyz_count = 0;
            // Both radii must be positive and both counts at least 4. Anything else fails
            // immediately.
            if (r_rotate <= 0)
                return false;
            else if (r_tube <= 0)
                return false;
            else if (i_rotate_count <= 3)
                return false;
            else if (i_tube_count <= 3)
                return false;
            else
            {
                torus_peaks_xyz_count = 0;
                // peak_info and peaks_count are filled by the ring call below and drive the
                // per-row tube calls.
                int peaks_count = 0;
                float[][] peak_info = null;
                // ConstFigureCommon supplies one row of values per rotate step in peak_info.
                // Success is judged from peaks_count below.
                bool result = ConstFigureCommon.get_peaks_starting_point_flat_circle_watch_rotation(
                                                                            r_rotate,
                                                                            i_rotate_count,
                                                                            ref peak_info,
                                                                            ref peaks_count);
                // Expects three floats per rotate step, for example 24 for 8 steps. Any other
                // count returns false before torus_peaks_xyz is replaced.
                if (peaks_count != i_rotate_count * 3)
                    return false;

                // One row per rotate step, each filled in place through the ref argument below.
                torus_peaks_xyz = new float[i_rotate_count][][];
                for (int rotate_index = 0; rotate_index < i_rotate_count; rotate_index++)
                {
                    int tube_count = 0;
                    // Passes the first three entries of this step's peak_info row, together with
                    // the tube radius and count. The helper fills torus_peaks_xyz[rotate_index]
                    // and reports how much it wrote in tube_count.
                    result = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(
                                                                peak_info[rotate_index][0],
                                                                peak_info[rotate_index][1],
                                                                peak_info[rotate_index][2],
                                                                r_tube,
                                                                i_tube_count,
                                                                ref torus_peaks_xyz[rotate_index],
                                                                ref tube_count);
                    // The total is the sum of the per-row counts, so it depends only on what the
                    // helper reports.
                    torus_peaks_xyz_count += tube_count;
                }

                return true;
            }
        }

        /// <summary>
        /// Builds line segments from a torus_peaks_xyz grid with at least i_rotate_count rows of at
        /// least i_tube_count three-float points. Output rows 0 to rotate-1 hold the closed loop
        /// around each ring. Rows rotate to 2*rotate-1 hold segments joining the same tube index on
        /// neighbouring rings. Each segment is [2 endpoints][xyz].
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool torus_lines_xyz_generate(
            float[][][] torus_peaks_xyz,
            int i_rotate_count,
            int i_tube_count,
            ref float[][][][] torus_line_xyz,
            ref int torus_line_xyz_count)
        {
            // Reset so the count covers only the segments added here.
            torus_line_xyz_count = 0;
            bool result;
            // Sized for the ring loops first. It grows further down for the cross segments.
            torus_line_xyz = new float[i_rotate_count][][][];

            for (int rotate_index = 0; rotate_index < i_rotate_count; rotate_index++)
            {
                torus_line_xyz[rotate_index] = new float[i_tube_count][][];

                // Segment t joins point t to point t+1 on the same ring. The last point is handled
                // after this loop.
                for (int tube_index = 0; tube_index < (i_tube_count - 1); tube_index++)
                {
                    torus_line_xyz[rotate_index][tube_index] = new float[2][];
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[rotate_index][tube_index][0],
                                                                       torus_peaks_xyz[rotate_index][tube_index]);
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[rotate_index][tube_index][1],
                                                                       torus_peaks_xyz[rotate_index][tube_index + 1]);
                    // Adds 6 floats per segment: 2 endpoints of 3 coordinates.
                    torus_line_xyz_count += 6;
                }
                // The closing segment joins the last point back to point 0, so each ring gives
                // i_tube_count segments. i_tube_count must be at least 1, or this index is -1.
                int inner_index = i_tube_count - 1;
                torus_line_xyz[rotate_index][inner_index] = new float[2][];
                result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[rotate_index][inner_index][0],
                                                                   torus_peaks_xyz[rotate_index][inner_index]); 
                result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[rotate_index][inner_index][1],
                                                                   torus_peaks_xyz[rotate_index][0]);

                torus_line_xyz_count += 6;
            }

            // Middle of inside line drwing
            int middle_rotate_count = torus_line_xyz.Length;
            // Array.Resize keeps the existing ring rows and appends i_rotate_count empty rows.
            // middle_rotate_count equals i_rotate_count at this point.
            Array.Resize(ref torus_line_xyz, middle_rotate_count + i_rotate_count);
            // Each appended row holds one cross segment per tube index.
            for (int middle_index = 0; middle_index < i_rotate_count; middle_index++)
            {
                torus_line_xyz[middle_rotate_count + middle_index] = new float[i_tube_count][][];
            }
            // The loops run tube-first, but every slot is addressed explicitly, so the fill order
            // does not change the result.
            for (int inside_index = 0; inside_index < i_tube_count; inside_index++)
            {

                for (int rotate_index =0; rotate_index < i_rotate_count; rotate_index++)
                {
                    // The last ring wraps to ring 0 to close the loop across rings.
                    if(rotate_index == i_rotate_count -1)
                    {
                        torus_line_xyz[middle_rotate_count + rotate_index][inside_index] = new float[2][];
                        result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[middle_rotate_count + rotate_index][inside_index][0],
                                                                          torus_peaks_xyz[rotate_index][inside_index]);
                        result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[middle_rotate_count + rotate_index][inside_index][1],
                                                                          torus_peaks_xyz[0][inside_index]);
                        torus_line_xyz_count += 6;

                    }
                    else
                    {
                        // Segment from ring r to ring r + 1 at the same tube index.
                        torus_line_xyz[middle_rotate_count + rotate_index][inside_index] = new float[2][];
                        result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[middle_rotate_count + rotate_index][inside_index][0],
                                                                          torus_peaks_xyz[rotate_index][inside_index]);
                        result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_line_xyz[middle_rotate_count + rotate_index][inside_index][1],
                                                                          torus_peaks_xyz[rotate_index + 1][inside_index]);
                        torus_line_xyz_count += 6;
                    }
                }
            }
            // The total is 12 * rotate * tube floats, ring loops plus cross segments. For 4 rings
            // of 4 points that is 16 + 16 segments, giving 192.
            return true;
        }

        /// <summary>
        /// Builds two triangles for every quad between rings r and r+1 and tube points t and t+1,
        /// wrapping both indices back to 0. The output is [rotate][tube][2 triangles][3
        /// vertices][xyz]. It reads torus_peaks_xyz by index, so that array must hold at least
        /// i_rotate_count rows of i_tube_count points. The wrap cases are written out as separate
        /// blocks rather than computed with a modulus.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool               torus_triangles_xyz_generate(
            float[][][]                  torus_peaks_xyz,
            int                          i_rotate_count,
            int                          i_tube_count,
            ref float [][][][][]         torus_polygons_xyz,
            ref int                      torus_polygons_xyz_count)
        {
            // Reset so the count covers only triangles built here.
            torus_polygons_xyz_count = 0;
            torus_polygons_xyz = new float[i_rotate_count][][][][];
            // Covers rings 0 to rotate-2, whose next ring exists without wrapping. The last ring
            // is handled after this loop.
            for (int rotate_index = 0; rotate_index < (i_rotate_count - 1); rotate_index++)
            {
                torus_polygons_xyz[rotate_index] = new float[i_tube_count][][][];

                // Covers tube points 0 to tube-2. The cell that wraps tube t+1 back to 0 follows
                // this loop.
                for (int tube_index = 0; tube_index < (i_tube_count - 1); tube_index++)
                {
                    torus_polygons_xyz[rotate_index][tube_index] = new float[2][][];
                    torus_polygons_xyz[rotate_index][tube_index][0] = new float[3][];
                    // The first triangle is P[r][t], P[r+1][t], P[r+1][t+1].
                    bool result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][tube_index][0][0],
                                                                        torus_peaks_xyz[rotate_index][tube_index]);
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][tube_index][0][1],
                                                                        torus_peaks_xyz[rotate_index + 1][tube_index]);
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][tube_index][0][2], 
                                                                        torus_peaks_xyz[rotate_index + 1][tube_index + 1]);
                    // Adds 9 floats per triangle: 3 vertices of 3 coordinates.
                    torus_polygons_xyz_count += 9;

                    torus_polygons_xyz[rotate_index][tube_index][1] = new float[3][];
                    // The second triangle is P[r+1][t+1], P[r][t+1], P[r][t]. It runs the shared
                    // diagonal in reverse, so both halves of the quad keep one winding.
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][tube_index][1][0],
                                                                        torus_peaks_xyz[rotate_index + 1][tube_index + 1]);
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][tube_index][1][1], 
                                                                        torus_peaks_xyz[rotate_index][tube_index + 1]);
                    result = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][tube_index][1][2], 
                                                                        torus_peaks_xyz[rotate_index][tube_index]);
                    torus_polygons_xyz_count += 9;
                }

                // Last tube cell of this ring: t+1 becomes point 0, closing the tube.
                int end_tube = i_tube_count - 1;
                torus_polygons_xyz[rotate_index][end_tube] = new float[2][][];
                torus_polygons_xyz[rotate_index][end_tube][0] = new float[3][];

                bool result2 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][end_tube][0][0],
                                                                    torus_peaks_xyz[rotate_index][end_tube]);
                // Here P[r+1][end] and P[r+1][0] stand in for P[r+1][t] and P[r+1][t+1] in the
                // usual pattern.
                result2 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][end_tube][0][1],
                                                               torus_peaks_xyz[rotate_index + 1][end_tube]);
                result2 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][end_tube][0][2],
                                                               torus_peaks_xyz[rotate_index + 1][0]);
                torus_polygons_xyz_count += 9;

                torus_polygons_xyz[rotate_index][end_tube][1] = new float[3][];
                // Same second-triangle pattern, with point 0 standing in for t+1.
                result2 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][end_tube][1][0],
                                                              torus_peaks_xyz[rotate_index + 1][0]);
                result2 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][end_tube][1][1],
                                                              torus_peaks_xyz[rotate_index][0]);
                result2 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_index][end_tube][1][2],
                                                              torus_peaks_xyz[rotate_index][end_tube]);
                torus_polygons_xyz_count += 9;
            }
            // The last ring pairs with ring 0 to close the torus around its main circle.
            int rotate_end_point = i_rotate_count - 1;
            torus_polygons_xyz[rotate_end_point] = new float[i_tube_count][][][];

            // Same two-triangle pattern for the last ring, with ring 0 in place of r+1.
            for (int tube_end_index = 0; tube_end_index < (i_tube_count - 1); tube_end_index++)
            {
                torus_polygons_xyz[rotate_end_point][tube_end_index] = new float[2][][];
                torus_polygons_xyz[rotate_end_point][tube_end_index][0] = new float[3][];
                // The first triangle is P[last][t], P[0][t], P[0][t+1].
                bool result3 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][tube_end_index][0][0],
                                                                    torus_peaks_xyz[rotate_end_point][tube_end_index]);
                result3 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][tube_end_index][0][1],
                                                              torus_peaks_xyz[0][tube_end_index]);
                result3 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][tube_end_index][0][2],
                                                              torus_peaks_xyz[0][tube_end_index + 1]);
                torus_polygons_xyz_count += 9;

                torus_polygons_xyz[rotate_end_point][tube_end_index][1] = new float[3][];
                // The second triangle is P[0][t+1], P[last][t+1], P[last][t].
                bool result4 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][tube_end_index][1][0],
                                                                    torus_peaks_xyz[0][tube_end_index + 1]);
                result4 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][tube_end_index][1][1],
                                                               torus_peaks_xyz[rotate_end_point][tube_end_index + 1] );
  
                result4 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][tube_end_index][1][2],
                                                               torus_peaks_xyz[rotate_end_point][tube_end_index]);
                torus_polygons_xyz_count += 9;
            }

            // The corner cell wraps both indices: ring last with ring 0, and tube end with point
            // 0.
            int rotate_tube_end_tube = i_tube_count - 1;
            torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube] = new float[2][][];
            torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][0] = new float[3][];
            // The first triangle is P[last][end], P[0][end], P[0][0].
            bool result5 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][0][0], 
                                                                torus_peaks_xyz[rotate_end_point][rotate_tube_end_tube]);
            result5 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][0][1], 
                                                            torus_peaks_xyz[0][rotate_tube_end_tube] );
            result5 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][0][2],
                                                            torus_peaks_xyz[0][0]);
            torus_polygons_xyz_count += 9;

            torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][1] = new float[3][];
            // The second triangle is P[0][0], P[last][0], P[last][end], which closes the last gap
            // in the surface.
            bool result6 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][1][0],
                                                                torus_peaks_xyz[0][0]);
            result6 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][1][1],
                                                            torus_peaks_xyz[rotate_end_point][0]);
            result6 = FigureUtilCommon.ArrayNewCopyFloat3(ref torus_polygons_xyz[rotate_end_point][rotate_tube_end_tube][1][2],
                                                            torus_peaks_xyz[rotate_end_point][rotate_tube_end_tube]);
            torus_polygons_xyz_count += 9;

            // The total is 18 * rotate * tube floats. For 4 rings of 4 points that is 16 cells of
            // 2 triangles, giving 288.
            return true;
        }
     }
}
