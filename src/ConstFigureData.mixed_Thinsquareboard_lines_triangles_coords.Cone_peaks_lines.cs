/*
 * Builds nested jagged float arrays of geometry for two kinds of figure: thin square boards, each
 * given as four corner points, and a cone whose vertices come from ConstFigureCommon helpers. For
 * the boards, the corner array feeds three independent generators: outline edges, two groups of
 * two triangles with opposite vertex order, and 2D unit-square coordinates laid out slot for slot
 * like those triangles. For the cone, cone_peaks_xyz_generate fills a four-slot peak array that
 * cone_lines_xyz_generate then reads by fixed slot numbers, so both calls need the same upper flag
 * and the same circle, up-down and en counts. Each generator first resets its count argument to
 * zero; the board and line generators then add the number of floats they write, while the cone
 * peak count is handed on to the helpers.
 */
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {        
        /// <summary>
        /// Turns each board's four corners into a closed outline of four edges, 0→1, 1→2, 2→3 and
        /// 3→0, stored as [board][edge][endpoint]. Every board in the input must hold at least four
        /// points of three floats each, or the indexing throws. An empty input gives an empty outer
        /// array and a count of 0. The U1 attribute marshals the bool return as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool mixed_thinsquareboard_lines_xyz_generate(
        float[][][] mixed_thinsquareboard_peaks_xyz,
        ref float[][][][] mixed_thinsquareboard_lines_xyz,
        ref int mixed_thinsquareboard_lines_xyz_count)
        {
            // The caller's value is overwritten, not added to, so the count reflects only this
            // call's output.
            mixed_thinsquareboard_lines_xyz_count = 0;

            int num_board, k;
            bool dres;

            num_board = mixed_thinsquareboard_peaks_xyz.Length;
            mixed_thinsquareboard_lines_xyz = new float[num_board][][][];

            for (k=0;k<num_board;k++)
            {
                // Each edge is a float[2][] pair of endpoint arrays, and consecutive edges share a
                // corner index: edge 0 ends at corner 1, where edge 1 starts.
                mixed_thinsquareboard_lines_xyz[k] = new float[4][][];
                mixed_thinsquareboard_lines_xyz[k][0] = new float[2][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][0][0], mixed_thinsquareboard_peaks_xyz[k][0]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][0][1], mixed_thinsquareboard_peaks_xyz[k][1]);
                mixed_thinsquareboard_lines_xyz[k][1] = new float[2][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][1][0], mixed_thinsquareboard_peaks_xyz[k][1]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][1][1], mixed_thinsquareboard_peaks_xyz[k][2]);
                mixed_thinsquareboard_lines_xyz[k][2] = new float[2][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][2][0], mixed_thinsquareboard_peaks_xyz[k][2]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][2][1], mixed_thinsquareboard_peaks_xyz[k][3]);
                // Closing edge from corner 3 back to corner 0; without it the outline would be an
                // open path of three segments.
                mixed_thinsquareboard_lines_xyz[k][3] = new float[2][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][3][0], mixed_thinsquareboard_peaks_xyz[k][3]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_lines_xyz[k][3][1], mixed_thinsquareboard_peaks_xyz[k][0]);

                // 2 endpoints × 4 edges × 3 floats = 24 floats per board, so three boards give a
                // count of 72.
                mixed_thinsquareboard_lines_xyz_count = mixed_thinsquareboard_lines_xyz_count + 2 * 4 * 3;
            }
            
            return true;
        }

        /// <summary>
        /// Splits each board quad into two triangles along the diagonal between corners 0 and 2 and
        /// stores them twice, as [group][board][triangle][vertex]. Group 0 uses corners (2,3,0) and
        /// (0,1,2). Group 1 holds the same two triangles with each vertex order reversed, (0,3,2)
        /// and (2,1,0), so the two groups have opposite winding. Each board must supply at least
        /// four corner points.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool mixed_thinsquareboard_triangles_xyz_generate(
        float[][][] mixed_thinsquareboard_peaks_xyz,
        ref float[][][][][] mixed_thinsquareboard_polygons_xyz,
        ref int mixed_thinsquareboard_polygons_xyz_count)
        {
            mixed_thinsquareboard_polygons_xyz_count = 0;

            int num_board, k, ids;
            bool dres;

            num_board = mixed_thinsquareboard_peaks_xyz.Length;
            // Exactly two groups are allocated whatever the board count; with no boards both
            // groups are empty arrays and the count stays 0.
            mixed_thinsquareboard_polygons_xyz = new float[2][][][][];

            ids = 0;
            mixed_thinsquareboard_polygons_xyz[ids] = new float[num_board][][][];

            for(k = 0; k < num_board; k++)
            {
                // Two triangles per board in this group, each a float[3][] of corner points.
                mixed_thinsquareboard_polygons_xyz[ids][k] = new float[2][][];
                mixed_thinsquareboard_polygons_xyz[ids][k][0] = new float[3][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][0][0], mixed_thinsquareboard_peaks_xyz[k][2]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][0][1], mixed_thinsquareboard_peaks_xyz[k][3]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][0][2], mixed_thinsquareboard_peaks_xyz[k][0]);

                mixed_thinsquareboard_polygons_xyz[ids][k][1] = new float[3][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][1][0], mixed_thinsquareboard_peaks_xyz[k][0]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][1][1], mixed_thinsquareboard_peaks_xyz[k][1]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][1][2], mixed_thinsquareboard_peaks_xyz[k][2]);

                // 2 triangles × 3 vertices × 3 floats = 18 floats per board for this group.
                mixed_thinsquareboard_polygons_xyz_count = mixed_thinsquareboard_polygons_xyz_count + 3 * 3 * 2;

            }

            // Second group, reversed order triangle by triangle; after both loops the count is 36
            // floats per board, so two boards give 72.
            ids = 1;
            mixed_thinsquareboard_polygons_xyz[ids] = new float[num_board][][][];

            for (k = 0; k < num_board; k++)
            {
                mixed_thinsquareboard_polygons_xyz[ids][k] = new float[2][][];
                mixed_thinsquareboard_polygons_xyz[ids][k][0] = new float[3][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][0][0], mixed_thinsquareboard_peaks_xyz[k][0]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][0][1], mixed_thinsquareboard_peaks_xyz[k][3]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][0][2], mixed_thinsquareboard_peaks_xyz[k][2]);

                mixed_thinsquareboard_polygons_xyz[ids][k][1] = new float[3][];
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][1][0], mixed_thinsquareboard_peaks_xyz[k][2]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][1][1], mixed_thinsquareboard_peaks_xyz[k][1]);
                dres = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thinsquareboard_polygons_xyz[ids][k][1][2], mixed_thinsquareboard_peaks_xyz[k][0]);


                mixed_thinsquareboard_polygons_xyz_count = mixed_thinsquareboard_polygons_xyz_count + 3 * 3 * 2;

            }

            return true;
        }


        /// <summary>
        /// Builds 2D coordinates in the unit square with the same shape as the triangle output,
        /// [group][board][triangle][vertex], two floats per vertex. The input peaks are used only
        /// for their count, and every board gets the same values. Read vertex by vertex against
        /// mixed_thinsquareboard_triangles_xyz_generate, both groups map corner 0 to (1,1), corner
        /// 1 to (1,0), corner 2 to (0,0) and corner 3 to (0,1). A change to the corner order of
        /// either generator therefore needs the same change in the other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool mixed_thinsquareboard_coord_xy_generate(
          float[][][] mixed_thinsquareboard_peaks_xyz,
          ref float[][][][][] mixed_thinsquareboard_coord_xy,
          ref int mixed_thinsquareboard_coord_xy_count)
        {
            int num_board, k, ids;
            float[] vect_x00, vect_x01, vect_x11, vect_x10;
            float[] vect_x20, vect_x21;
            float[] vect_x30, vect_x31;

            mixed_thinsquareboard_coord_xy_count = 0;

            num_board = mixed_thinsquareboard_peaks_xyz.Length;
            // Two groups, in step with the two winding groups of the triangle generator.
            mixed_thinsquareboard_coord_xy = new float[2][][][][];

           
            ids = 0;
            mixed_thinsquareboard_coord_xy[ids] = new float[num_board][][][];
            for (k = 0; k < num_board; k++)
            {       
                 // Group 0, triangle 0 pairs with corners (2,3,0): (0,0), (0,1), (1,1).
                 mixed_thinsquareboard_coord_xy[ids][k] = new float[2][][];
                 mixed_thinsquareboard_coord_xy[ids][k][0] = new float[3][];
                 vect_x00 = new float[2];
                 vect_x00[0] = 0.0f;
                 vect_x00[1] = 0.0f;
                 mixed_thinsquareboard_coord_xy[ids][k][0][0] = vect_x00;
                 vect_x01 = new float[2];
                 vect_x01[0] = 0.0f;
                 vect_x01[1] = 1.0f;
                 mixed_thinsquareboard_coord_xy[ids][k][0][1] = vect_x01;
                 vect_x11 = new float[2];
                 vect_x11[0] = 1.0f;
                 vect_x11[1] = 1.0f;
                 mixed_thinsquareboard_coord_xy[ids][k][0][2] = vect_x11;

                 // Triangle 1 pairs with corners (0,1,2): (1,1), (1,0), (0,0).
                 mixed_thinsquareboard_coord_xy[ids][k][1] = new float[3][];
	             // A fresh float[2] is allocated for each vertex instead of reusing the one built
	             // above, so no two vertex slots share an array and editing one coordinate later
	             // leaves the others unchanged.
	             vect_x11 = new float[2];
                 vect_x11[0] = 1.0f;
                 vect_x11[1] = 1.0f;
                 mixed_thinsquareboard_coord_xy[ids][k][1][0] = vect_x11;
                 vect_x10 = new float[2];
                 vect_x10[0] = 1.0f;
                 vect_x10[1] = 0.0f;
                 mixed_thinsquareboard_coord_xy[ids][k][1][1] = vect_x10;
                 vect_x00 = new float[2];
                 vect_x00[0] = 0.0f;
                 vect_x00[1] = 0.0f;
                 mixed_thinsquareboard_coord_xy[ids][k][1][2] = vect_x00;

                 // 2 floats × 3 vertices × 2 triangles = 12 per board per group, 24 per board over
                 // both groups.
                 mixed_thinsquareboard_coord_xy_count = mixed_thinsquareboard_coord_xy_count + 3 * 2 * 2;
             }
            
            ids = 1;
            mixed_thinsquareboard_coord_xy[ids] = new float[num_board][][][];
            for (k = 0; k < num_board; k++)
            {
             
                // Group 1, triangle 0 pairs with corners (0,3,2): (1,1), (0,1), (0,0).
                mixed_thinsquareboard_coord_xy[ids][k] = new float[2][][];
                mixed_thinsquareboard_coord_xy[ids][k][0] = new float[3][];
                vect_x11 = new float[2];
                vect_x11[0] = 1.0f;
                vect_x11[1] = 1.0f;
                mixed_thinsquareboard_coord_xy[ids][k][0][0] = vect_x11;
                vect_x21 = new float[2];
                vect_x21[0] = 0.0f;
                vect_x21[1] = 1.0f;
                mixed_thinsquareboard_coord_xy[ids][k][0][1] = vect_x21;
                vect_x20 = new float[2];
                vect_x20[0] = 0.0f;
                vect_x20[1] = 0.0f;
                mixed_thinsquareboard_coord_xy[ids][k][0][2] = vect_x20;

                // Triangle 1 pairs with corners (2,1,0): (0,0), (1,0), (1,1).
                mixed_thinsquareboard_coord_xy[ids][k][1] = new float[3][];
                vect_x20 = new float[2];
                vect_x20[0] = 0.0f;
                vect_x20[1] = 0.0f;
                mixed_thinsquareboard_coord_xy[ids][k][1][0] = vect_x20;
                vect_x30 = new float[2];
                vect_x30[0] = 1.0f;
                vect_x30[1] = 0.0f;
                mixed_thinsquareboard_coord_xy[ids][k][1][1] = vect_x30;
                vect_x31 = new float[2];
                vect_x31[0] = 1.0f;
                vect_x31[1] = 1.0f;
                mixed_thinsquareboard_coord_xy[ids][k][1][2] = vect_x31;

                mixed_thinsquareboard_coord_xy_count = mixed_thinsquareboard_coord_xy_count + 3 * 2 * 2;
            }
            
            return true;
        }

        /// <summary>
        /// Fills a four-slot peak array for a cone joined to a flat circle, with the helper order
        /// chosen by upper. The layout is fixed by what cone_lines_xyz_generate reads. With upper
        /// true it reads the apex at [0][0][0], i_cone_updown rings in slot 1, i_cone_en rings in
        /// slot 2 and a single point at [3][0][0]. With upper false, slot 1 is read as i_cone_en
        /// rings and slot 2 as i_cone_updown rings. Each helper call is given a starting slot
        /// index, ids, of 0 or 2.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cone_peaks_xyz_generate(
         [MarshalAs(UnmanagedType.U1)]bool upper,

         float r_cone_rotate,
         float cone_height,
         int i_cone_circle_count,
         int i_cone_updown_count,
         int i_cone_en,
                 
         ref float[][][][] cone_peaks_xyz,
         ref int cone_peaks_xyz_count)
        {
            bool dres;
            int ids;

            // Reset once; the same ref variable is then passed to both helper calls in whichever
            // branch runs.
            cone_peaks_xyz_count = 0;

            if (upper == true)
            {
                ids = 0;
                // The array is allocated with four slots before either helper runs, and each
                // helper receives it by ref together with its slot index.
                cone_peaks_xyz = new float[4][][][];               
               
                dres = ConstFigureCommon.get_peaks_cone_upper_narrow_unti_watch_rotate(r_cone_rotate, cone_height, 0, 
                                                                                         i_cone_circle_count, i_cone_updown_count, ids,                                                                                        
                                                                                        ref cone_peaks_xyz, ref cone_peaks_xyz_count);

               // The second helper is handed slot index 2, after the first helper's 0.
               ids = 2;               
               dres = ConstFigureCommon.get_flat_circle_peaks_outside_to_center(r_cone_rotate, 0, i_cone_circle_count, i_cone_en, ids,                                                                                 
                                                                                        ref cone_peaks_xyz, ref cone_peaks_xyz_count);

            }
            else
            {
                // Same four-slot array, but here the flat-circle helper runs first at ids 0 and
                // the lower cone helper second at ids 2, the reverse of the upper branch.
                cone_peaks_xyz = new float[4][][][];
              
                ids = 0;
                dres = ConstFigureCommon.get_peaks_flat_circle_center_to_outside(r_cone_rotate, cone_height, i_cone_circle_count, i_cone_en, ids,                                                                                 
                                                                                        ref cone_peaks_xyz, ref cone_peaks_xyz_count);


                ids = 2;               
                dres = ConstFigureCommon.get_peaks_cone_lower_narrow_unti_watch_rotate(r_cone_rotate, cone_height, 0, 
                                                                                         i_cone_circle_count, i_cone_updown_count, ids,                                                                                        
                                                                                        ref cone_peaks_xyz, ref cone_peaks_xyz_count);                
               

            }

            // Returns true once both calls have run; the values stored in dres do not affect it.
            return true;
        }


        /// <summary>
        /// Builds the cone's wireframe from the peak array as [group][row][k][endpoint], six groups
        /// in both branches. It needs i_cone_circle points in every ring and counts equal to those
        /// given to cone_peaks_xyz_generate. i_cone_updown and i_cone_en must be at least 1, since
        /// 0 gives a row count of -1 and the allocation throws an OverflowException. Both branches
        /// make 2·(i_cone_updown + i_cone_en) rows of i_cone_circle lines, so the count ends at
        /// 12·i_cone_circle·(i_cone_updown + i_cone_en); circle 8, updown 3, en 2 gives 80 lines
        /// and 480.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cone_lines_xyz_generate(
         [MarshalAs(UnmanagedType.U1)]bool upper,
                  
         float[][][][] cone_peaks_xyz,
         int i_cone_circle,
         int i_cone_updown,
         int i_cone_en,

         ref float[][][][][] cone_lines_xyz,
         ref int cone_lines_xyz_count)
        {            
            int ids, k, j;         
            bool dres;
            
            // Overwritten rather than accumulated, as in the other generators.
            cone_lines_xyz_count = 0;

            if(upper == true)
            {
                // Group 0: one spoke per k from the apex at [0][0][0] to point k of slot 1's first
                // ring.
                ids = 0;
                cone_lines_xyz = new float[6][][][][];
                cone_lines_xyz[ids] = new float[1][][][];
                cone_lines_xyz[ids][0] = new float[i_cone_circle][][];
                for (k = 0; k < i_cone_circle; k++)
                {
                    cone_lines_xyz[ids][0][k] = new float[2][];
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][0], cone_peaks_xyz[0][0][0]);
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][1], cone_peaks_xyz[1][0][k]);
                    
                    // Each line is 2 endpoints × 3 floats = 6.
                    cone_lines_xyz_count = cone_lines_xyz_count + 6;
                }
                // Group 1 joins ring j to ring j+1 at the same k across slot 1's i_cone_updown
                // rings. That gives i_cone_updown - 1 rows, so with a single ring this group is
                // empty.
                ids = 1;
                cone_lines_xyz[ids] = new float[i_cone_updown - 1][][][];
                for (j = 0; j <= i_cone_updown - 2; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        cone_lines_xyz[ids][j][k] = new float[2][];
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[1][j][k]);
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[1][j + 1][k]);
                        
                        cone_lines_xyz_count = cone_lines_xyz_count + 6;
                    }
                }
                // Group 2 runs around each of slot 1's i_cone_updown rings with i_cone_circle
                // chords.
                ids = 2;
                cone_lines_xyz[ids] = new float[i_cone_updown][][][];
                for (j = 0; j < i_cone_updown; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        // With 4 points per ring the chords are 0-1, 1-2, 2-3 and 3-0; only the
                        // last k needs index 0, since k + 1 would run past the ring.
                        if (k == i_cone_circle - 1)  //close the ring
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[1][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[1][j][0]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }
                        else
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[1][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[1][j][k + 1]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }

                    }
                }
                // Group 3 makes the same row-to-row joins, now across slot 2's i_cone_en rows,
                // giving i_cone_en - 1 rows of lines.
                ids = 3;
                cone_lines_xyz[ids] = new float[i_cone_en - 1][][][];
                for (j = 0; j <= i_cone_en - 2; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        cone_lines_xyz[ids][j][k] = new float[2][];
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[2][j][k]);
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[2][j + 1][k]);
                        
                        cone_lines_xyz_count = cone_lines_xyz_count + 6;
                    }
                    
                }
                // Group 4 runs from each point of slot 2's last row, index i_cone_en - 1, to the
                // single point at [3][0][0].
                ids = 4;
                cone_lines_xyz[ids] = new float[1][][][];
                cone_lines_xyz[ids][0] = new float[i_cone_circle][][];
                for (k = 0; k < i_cone_circle; k++)
                {
                    cone_lines_xyz[ids][0][k] = new float[2][];
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][0], cone_peaks_xyz[2][i_cone_en - 1][k]);
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][1], cone_peaks_xyz[3][0][0]);
                    
                    cone_lines_xyz_count = cone_lines_xyz_count + 6;
                }
                // Group 5 builds the rings of slot 2, one per row, with the same wrap at the last
                // k.
                ids = 5;
                cone_lines_xyz[ids] = new float[i_cone_en][][][];
                for (j = 0; j < i_cone_en; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        if (k == i_cone_circle - 1)  //close the ring
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[2][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[2][j][0]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }
                        else
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[2][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[2][j][k + 1]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }
                    }
                }

            }
            else
            {
                // Lower branch: the same six kinds of group in another order, with slot 1 read as
                // i_cone_en rows and slot 2 as i_cone_updown rows. This matches the lower branch
                // of cone_peaks_xyz_generate, which passes i_cone_en to the helper at ids 0 and
                // i_cone_updown to the helper at ids 2. Group 0 is again the spokes from [0][0][0]
                // to slot 1's first ring.
                ids = 0;
                cone_lines_xyz = new float[6][][][][];
                cone_lines_xyz[ids] = new float[1][][][];
                cone_lines_xyz[ids][0] = new float[i_cone_circle][][];
                for (k = 0; k < i_cone_circle; k++)
                {
                    cone_lines_xyz[ids][0][k] = new float[2][];
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][0], cone_peaks_xyz[0][0][0]);
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][1], cone_peaks_xyz[1][0][k]);
                    
                    cone_lines_xyz_count = cone_lines_xyz_count + 6;
                }
                // Group 1: row-to-row joins over slot 1's i_cone_en rows.
                ids = 1;
                cone_lines_xyz[ids] = new float[i_cone_en - 1][][][];
                for (j = 0; j <= i_cone_en - 2; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        cone_lines_xyz[ids][j][k] = new float[2][];
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[1][j][k]);
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[1][j + 1][k]);
                       
                        cone_lines_xyz_count = cone_lines_xyz_count + 6;
                    }
                }
                // Group 2: row-to-row joins over slot 2's i_cone_updown rows.
                ids = 2;
                cone_lines_xyz[ids] = new float[i_cone_updown - 1][][][];
                for (j = 0; j <= i_cone_updown - 2; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        cone_lines_xyz[ids][j][k] = new float[2][];
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[2][j][k]);
                        dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[2][j + 1][k]);
                        
                        cone_lines_xyz_count = cone_lines_xyz_count + 6;
                    }
                }
                // Group 3 runs from slot 2's last row, index i_cone_updown - 1, to [3][0][0]. The
                // index must agree with the row count that group 2 walks.
                ids = 3;
                cone_lines_xyz[ids] = new float[1][][][];
                cone_lines_xyz[ids][0] = new float[i_cone_circle][][];
                for (k = 0; k < i_cone_circle; k++)
                {
                    cone_lines_xyz[ids][0][k] = new float[2][];
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][0], cone_peaks_xyz[2][i_cone_updown-1][k]);
                    dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][0][k][1], cone_peaks_xyz[3][0][0]);
                    
                    cone_lines_xyz_count = cone_lines_xyz_count + 6;
                }
                // Group 4 builds the i_cone_en rings of slot 1, wrapping at k = i_cone_circle - 1.
                ids = 4;
                cone_lines_xyz[ids] = new float[i_cone_en][][][];
                for (j = 0; j < i_cone_en; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                       if (k == i_cone_circle - 1)  //close the ring
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[1][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[1][j][0]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }
                        else
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[1][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[1][j][k + 1]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }
                
                    }
                }
               
                // Group 5 builds the i_cone_updown rings of slot 2, wrapping the same way.
                ids = 5;
               
                cone_lines_xyz[ids] = new float[i_cone_updown][][][];
                for (j = 0; j < i_cone_updown; j++)
                {
                    cone_lines_xyz[ids][j] = new float[i_cone_circle][][];
                    for (k = 0; k < i_cone_circle; k++)
                    {
                        if (k == i_cone_circle - 1)  //close the ring
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[2][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[2][j][0]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }
                        else
                        {
                            cone_lines_xyz[ids][j][k] = new float[2][];
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][0], cone_peaks_xyz[2][j][k]);
                            dres = FigureUtilCommon.ArrayNewCopyFloat3(ref cone_lines_xyz[ids][j][k][1], cone_peaks_xyz[2][j][k + 1]);

                            cone_lines_xyz_count = cone_lines_xyz_count + 6;
                        }                       
                    }
                }
                
            }

            // Returns true on completion. A peak row that is too short or missing surfaces as an
            // IndexOutOfRangeException or NullReferenceException, not as a false return.
            return true;
        }
    }
}
