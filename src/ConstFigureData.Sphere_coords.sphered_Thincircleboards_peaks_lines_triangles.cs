/*
 * Builds jagged arrays of vertex coordinates for a sphere-shaped figure, grouped by kind: index 0
 * is the top cap, 1 the side band and 2 the bottom cap. sphere_coord_xy_generate lays out
 * normalized 2D coordinates for the sphere's triangles on a unit square. The other three methods
 * form a pipeline over small discs centered on points from
 * ConstFigureCommon.get_peaks_sphere_at_starting_point.
 * sphered_thincircleboards_peaks_xyz_generate produces each disc's rim and center points, and its
 * output is the input that the lines method turns into spoke and rim segments and the triangles
 * method turns into front and back fan triangles. Each method also reports a float count through a
 * ref parameter, so the same ido, keido and circle counts must be passed to all three steps.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        #region 半球体の頂点座標のみの生成

        /// <summary>
        /// 半球体の頂点座標のみの生成
        /// </summary>
        /// <param name="r_leng">半球体の半径</param>
        /// <param name="ido_mawari_count">緯度円周の分割数</param>
        /// <param name="keido_mawari_count">経度円周の分割数</param>
        /// <param name="sphere_coord_xy">頂点座標リスト</param>
        /// <param name="sphere_coord_xy_count">頂点座標リストの要素数</param>
        /// <returns>True:成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphere_coord_xy_generate(float r_leng, Int32 ido_mawari_count, Int32 keido_mawari_count, ref float[][][][][][] sphere_coord_xy, ref Int32 sphere_coord_xy_count)
        {
            //############################ sphere_coord_xy, sphere_coord_xy_count ############################################

            float[] peak_coord_xy;

            // Output layout is [kind][row][column][triangle][vertex] = {x, y}. Caps have one row
            // with one triangle per column, and side rows have two triangles per column. No
            // argument is validated here: an ido_mawari_count below 2 makes the side array size
            // negative, and the allocation below throws.
            float[] peak_coord_xy_ueno;

            float[] peak_coord_xy_next;

            // Longitude step angle: one full turn split into keido_mawari_count columns, e.g. 8
            // columns give π/4 per column.
            Double keido_rad_part = 2 * System.Math.PI / keido_mawari_count;

            // Latitude step angle: half a turn from pole to pole split into ido_mawari_count rows,
            // e.g. 4 rows give π/4 per row.
            Double ido_1_rad_part = System.Math.PI / ido_mawari_count;

            //底面円の半径
            float circle_r = Convert.ToSingle(2 * r_leng * System.Math.Sin(ido_1_rad_part / 2));

            //底面円の長さ
            float circle_len = Convert.ToSingle(circle_r * ido_mawari_count);

            //長さ比率
            float circle_len_ratio = Convert.ToSingle(1 / circle_len);

            //１つ斜め円の底面の長さ
            float keido_i_part_hypot = Convert.ToSingle(2 * r_leng * System.Math.Sin(keido_rad_part / 2));

            //全体の斜め円の底面の長さ
            float keido_part_hypot = Convert.ToSingle(keido_i_part_hypot * keido_mawari_count);

            //長さ比率
            float keido_part_hypot_ratio = Convert.ToSingle(1 / keido_part_hypot);

            // The chord lengths computed above cancel out. x =
            // keido_i_part_hypot*j/(keido_i_part_hypot*keido_mawari_count) = j/keido_mawari_count,
            // and row boundary k gives y = k/ido_mawari_count. Every coordinate therefore lies in
            // [0,1], and r_leng does not change the result. With keido 8 and ido 4, x steps by
            // 0.125 and y by 0.25. The count restarts at 0 and grows as triangles are added.
            sphere_coord_xy_count = 0;
            // Three kinds: top cap, side band, bottom cap.
            sphere_coord_xy = new float[3][][][][][];

            ///上蓋の頂点作成
            int kind_index = 0;
            sphere_coord_xy[kind_index] = new float[1][][][][];
            // Top cap: a single row holding one fan triangle per longitude column.
            sphere_coord_xy[kind_index][0] = new float[keido_mawari_count][][][];

            for (int j = 0; j < keido_mawari_count; j ++)
            {
                // The base lies on the first latitude boundary, y = 1/ido_mawari_count. The left
                // corner is at column j and the right corner at column j+1; for the last column,
                // j+1 gives x = 1.
                peak_coord_xy = new float[]{ Convert.ToSingle(keido_i_part_hypot * j * keido_part_hypot_ratio), Convert.ToSingle(circle_r * circle_len_ratio) };
                peak_coord_xy_next = new float[]{ Convert.ToSingle(keido_i_part_hypot * (j + 1) * keido_part_hypot_ratio), Convert.ToSingle(circle_r * circle_len_ratio) };
                // The apex sits at y 0, midway in x between the two base corners. For j 0 with
                // keido 8 and ido 4, the triangle is (0.0625, 0), (0, 0.25), (0.125, 0.25).
                peak_coord_xy_ueno = new float[]{ Convert.ToSingle((peak_coord_xy[0] + peak_coord_xy_next[0]) / 2), Convert.ToSingle(0) };

                sphere_coord_xy[kind_index][0][j] = new float[1][][];
                sphere_coord_xy[kind_index][0][j][0] =  new float[3][];
                // Vertex order is apex, left base, right base.
                FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][0][j][0][0], peak_coord_xy_ueno);
                FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][0][j][0][1], peak_coord_xy);
                FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][0][j][0][2], peak_coord_xy_next);

                // Each 2D triangle adds 3 points × 2 floats = 6 to the count.
                sphere_coord_xy_count +=  6;
            }
            //###############################################################

            ///側面の頂点作成
            kind_index += 1;
            // The side band spans boundaries 1 to ido-1, which gives ido_mawari_count-2 bands; the
            // caps take the first and last band. With ido 2 the array is empty and the loop below
            // does not run.
            sphere_coord_xy[kind_index] = new float[ido_mawari_count - 2][][][][];

            float[] peak_coord_xy_shitahen;

            float[] peak_coord_xy_ueno_next;

            // The loop bound ido_mawari_count-3 is the last valid index of the array allocated
            // above.
            for (var i = 0; i <= ido_mawari_count - 3; i ++)
            {
                sphere_coord_xy[kind_index][i] = new float[keido_mawari_count][][][];

                for (var j = 0; j < keido_mawari_count; j ++)
                {
                    // The four cell corners lie on row boundaries i+1 (smaller y) and i+2 (larger
                    // y) and on columns j and j+1. For i 0, j 0 with ido 4 and keido 8, they are
                    // (0,0.25), (0,0.5), (0.125,0.25) and (0.125,0.5).
                    peak_coord_xy = new float[]{Convert.ToSingle(keido_i_part_hypot * j * keido_part_hypot_ratio) , Convert.ToSingle( circle_r *  (i + 1) * circle_len_ratio )};
                    peak_coord_xy_ueno = new float[]{Convert.ToSingle(keido_i_part_hypot * j * keido_part_hypot_ratio) , Convert.ToSingle(circle_r *  (i + 2) * circle_len_ratio )};
                    peak_coord_xy_shitahen = new float[]{ Convert.ToSingle(keido_i_part_hypot * (j + 1) * keido_part_hypot_ratio), Convert.ToSingle(circle_r *  (i + 1) * circle_len_ratio) };
                    peak_coord_xy_ueno_next = new float[]{ Convert.ToSingle(keido_i_part_hypot * (j + 1) * keido_part_hypot_ratio), Convert.ToSingle(circle_r *  (i + 2) * circle_len_ratio) };

                    // Two triangles split each cell along the diagonal from (x_j, y_i+1) to
                    // (x_j+1, y_i+2).
                    sphere_coord_xy[kind_index][i][j] = new float[2][][];
                    sphere_coord_xy[kind_index][i][j][0] =  new float[3][];

                    // First triangle: (x_j, y_i+1), (x_j, y_i+2), (x_j+1, y_i+2).
                    FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][i][j][0][0] , peak_coord_xy);
                    FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][i][j][0][1] , peak_coord_xy_ueno);
                    FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][i][j][0][2] , peak_coord_xy_ueno_next);
                    // Each triangle of the cell adds 6 floats, so a cell adds 12.
                    sphere_coord_xy_count +=  6 ;

                    sphere_coord_xy[kind_index][i][j][1] = new float[3][];
                    // The second triangle is (x_j+1, y_i+2), (x_j+1, y_i+1), (x_j, y_i+1). It
                    // starts at the first triangle's last corner and ends at its first corner,
                    // covering the other half of the cell.
                    FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][i][j][1][0] , peak_coord_xy_ueno_next);
                    FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][i][j][1][1] , peak_coord_xy_shitahen);
                    FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][i][j][1][2] , peak_coord_xy);
                    sphere_coord_xy_count +=  6;
                }
            }
            //###############################################################

            ///下蓋の頂点作成
            kind_index += 1;
            // Bottom cap: a single row with one fan triangle per column, mirroring the top cap.
            sphere_coord_xy[kind_index] = new float[1][][][][];

            sphere_coord_xy[kind_index][0] = new float[keido_mawari_count][][][];

            for (var j = 0; j < keido_mawari_count; j ++)
            {
                // The base lies on the last side boundary, y =
                // (ido_mawari_count-1)/ido_mawari_count, e.g. 0.75 for ido 4.
                peak_coord_xy = new float[]{Convert.ToSingle(keido_i_part_hypot * j * keido_part_hypot_ratio) , Convert.ToSingle(circle_r *  (ido_mawari_count - 1) * circle_len_ratio)};
                peak_coord_xy_ueno = new float[]{Convert.ToSingle(keido_i_part_hypot * (j + 1) * keido_part_hypot_ratio) , Convert.ToSingle(circle_r *  (ido_mawari_count - 1) * circle_len_ratio)};
                // The apex sits at y 1, midway in x between the two base corners.
                peak_coord_xy_shitahen = new float[]{Convert.ToSingle((peak_coord_xy[0] + peak_coord_xy_ueno[0]) / 2) , Convert.ToSingle(1)};

                sphere_coord_xy[kind_index][0][j] = new float[1][][];
                sphere_coord_xy[kind_index][0][j][0] =  new float[3][];

                // Order is apex, right base, left base, which is reversed compared with the top
                // cap's apex, left, right.
                FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][0][j][0][0] , peak_coord_xy_shitahen);
                FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][0][j][0][1] , peak_coord_xy_ueno);
                FigureUtilCommon.ArrayNewCopyFloat2( ref sphere_coord_xy[kind_index][0][j][0][2] , peak_coord_xy);
                sphere_coord_xy_count +=  6 ;
            }

            // Total for ido 4 and keido 8: 48 (top) + 192 (side) + 48 (bottom) = 288 floats.
            return true;
        }

        #endregion

        #region 半球dthincircleboards頂点座標リスト生成

        /// <summary>
        /// 半球dthincircleboards頂点座標リスト生成
        /// </summary>
        /// <param name="r">半球体の半径</param>
        /// <param name="circle_r">半球体の円板の半径</param>
        /// <param name="ido_mawari_count">子球体の緯度円周の分割数</param>
        /// <param name="keido_mawari_count">子球体の経度円周の分割数</param>
        /// <param name="circle_count">円板の円周の分割数</param>
        /// <param name="sphered_thincircleboards_peaks_xyz">半球dthincircleboards頂点座標リスト</param>
        /// <param name="sphered_thincircleboards_peaks_xyz_count">半球dthincircleboards頂点座標リストのタイプ別の要素数</param>
        /// <returns>True:成功,False:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_thincircleboards_peaks_xyz_generate(   float r,
                                                                        float circle_r,
                                                                        Int32 ido_mawari_count,
                                                                        Int32 keido_mawari_count,
                                                                        Int32 circle_count,
                                                                        ref float[][][][][][] sphered_thincircleboards_peaks_xyz,
                                                                        ref Int32 sphered_thincircleboards_peaks_xyz_count )
        {
            #region パラメータCheck

            // Every check returns false before any output is assigned, so both ref arguments keep
            // the caller's values on rejection. The smallest accepted values are ido and keido of
            // 3 and circle_count of 4, and both radii must be strictly above 0.
            if (r <= 0)
            {
                return  false;
            }
            if (circle_r <= 0)
            {
                return  false;
            }
            if (ido_mawari_count <= 2)
            {
                return  false;
            }
            if (keido_mawari_count <= 2)
            {
                return  false;
            }
            if (circle_count <= 3 )
            {
                return  false;
            }

            #endregion

            //############################ 頂点座標のみlist作成 ############################################
            int kind_index;
            int ido_index;
            int keido_index;

            // Passed as 0 to the sphere helper.
            int arrayAreaindex;
            int sphere_peaks_count = 0;

            sphered_thincircleboards_peaks_xyz_count = 0;
            // The helper fills this by ref with center points per kind. The code below reads kinds
            // 0 and 2 at [0][0], and kind 1 at [ido_index][keido_index]. The helper must therefore
            // supply at least ido_mawari_count-1 side rows of keido_mawari_count points each.
            float[][][][] sphere_coord_xy = new float[3][][][];
            arrayAreaindex = 0;
            // flg is reassigned by each helper call below, but the method's return value does not
            // depend on it.
            bool  flg = ConstFigureCommon.get_peaks_sphere_at_starting_point(
                            r,
                            ido_mawari_count,
                            keido_mawari_count,
                            arrayAreaindex,
                            ref sphere_coord_xy,
                            ref sphere_peaks_count
                    );
            // Output layout is [kind][row][column][group][point] = {x, y, z}. The lines and
            // triangles methods read cap groups as [0] = rim points and [1][0] = center, and side
            // groups as [0][0] = center and [1] = rim points.
            sphered_thincircleboards_peaks_xyz = new float[3][][][][][];
            float[] center_sphere;

            //上蓋の円作成
            kind_index = 0;
            sphered_thincircleboards_peaks_xyz[kind_index] = new float[1][][][][];
            sphered_thincircleboards_peaks_xyz[kind_index][0] = new float[1][][][];

            // The top disc is centered on the single top-cap point.
            center_sphere = sphere_coord_xy[kind_index][0][0];

            int getCount = 0;
            // The helper writes the disc's point groups into slot [0][0][0] by ref and reports how
            // many floats it produced.
            flg = ConstFigureCommon.get_peaks_random_point_flat_circle_unti_watch_rotation_with_center(
                        center_sphere[0],
                        center_sphere[1],
                        center_sphere[2],
                        circle_r,
                        circle_count,
                        ref sphered_thincircleboards_peaks_xyz[kind_index][0][0],
                        ref getCount
            );
            // The total is the sum of the counts the helpers report, not a value computed here.
            sphered_thincircleboards_peaks_xyz_count +=  getCount;

            //側面の円作成
            kind_index = 1;
            // Allocates ido_mawari_count-1 side rows, one more than the ido-2 bands of
            // sphere_coord_xy_generate. With ido 3 and keido 4, this gives 2 × 4 = 8 side discs.
            sphered_thincircleboards_peaks_xyz[kind_index] = new float[ido_mawari_count - 1][][][][];
            float[] center_coordinate_xyz;
            for (ido_index = 0; ido_index <= ido_mawari_count - 2; ido_index ++)
            {
                sphered_thincircleboards_peaks_xyz[kind_index][ido_index] = new float[keido_mawari_count][][][];

                for (keido_index = 0; keido_index <= keido_mawari_count - 1; keido_index ++)
                {
                    // Each side disc is centered on the sphere point at the same row and column.
                    center_coordinate_xyz = sphere_coord_xy[kind_index][ido_index][keido_index];

                    getCount = 0;
                    // The same center array is passed both as the starting point and as the
                    // center.
                    flg = ConstFigureCommon.get_peaks_circle_from_starting_point_random_rotation_with_center(
                                center_coordinate_xyz,
                                center_coordinate_xyz,
                                circle_r,
                                circle_count,
                                ref sphered_thincircleboards_peaks_xyz[kind_index][ido_index][keido_index],
                                ref getCount
                    );
                    // Adds this side disc's reported count to the running total.
                    sphered_thincircleboards_peaks_xyz_count +=  getCount;
                }
            }

            //下蓋の円作成
            kind_index = 2;
            sphered_thincircleboards_peaks_xyz[kind_index] = new float[1][][][][];
            sphered_thincircleboards_peaks_xyz[kind_index][0] = new float[1][][][];
            // Unlike the top cap, this slot gets a one-entry array before it is passed by ref.
            sphered_thincircleboards_peaks_xyz[kind_index][0][0] = new float[1][][];

            float[] center_shita_sphere;

            // The bottom disc is centered on the single bottom-cap point.
            center_shita_sphere = sphere_coord_xy[kind_index][0][0];

            getCount = 0;
            // Same pattern as the top disc, but through the helper whose name differs only in the
            // rotation part.
            flg = ConstFigureCommon.get_peaks_random_point_flat_circle_watch_rotation_with_center(
                        center_shita_sphere[0],
                        center_shita_sphere[1],
                        center_shita_sphere[2],
                        circle_r,
                        circle_count,
                        ref sphered_thincircleboards_peaks_xyz[kind_index][0][0],
                        ref getCount
            );
            sphered_thincircleboards_peaks_xyz_count +=  getCount;

            // Returns true whenever the parameter checks pass.
            return true;
        }
        #endregion

        #region 半球dthincircleboards辺座標リスト生成

        /// <summary>
        /// 半球dthincircleboards辺座標リスト生成
        /// </summary>
        /// <param name="sphered_thincircleboards_peaks_xyz">半球dthincircleboards頂点座標リスト</param>
        /// <param name="ido_count">子球体の緯度円周の分割数</param>
        /// <param name="keido_count">子球体の経度円周の分割数</param>
        /// <param name="circle_count">1回転する分割数</param>
        /// <param name="sphered_thincircleboards_lines_xyz">半球dthincircleboards辺座標リスト</param>
        /// <param name="sphered_thincircleboards_lines_xyz_count">半球dthincircleboards辺座標リストのタイプ別の要素数</param>
        /// <returns>True:成功,False:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool  sphered_thincircleboards_lines_xyz_generate(    float[][][][][][] sphered_thincircleboards_peaks_xyz,
                                                                            Int32 ido_count,
                                                                            Int32 keido_count,
                                                                            Int32 circle_count,
                                                                            ref float[][][][][][][] sphered_thincircleboards_lines_xyz,
                                                                            ref Int32 sphered_thincircleboards_lines_xyz_count )
        {
            // No argument is validated. Array sizes come from ido_count, keido_count and
            // circle_count, which must match those used to build the peaks array, or indexing runs
            // past its bounds. Output layout is [kind][row][column][group][segment][end] = {x, y,
            // z}: group 0 holds spokes from the disc center to each rim point, and group 1 holds
            // the rim edges.
            sphered_thincircleboards_lines_xyz = new float[3][][][][][][];


            // The count restarts at 0 and grows by 6 per segment.
            sphered_thincircleboards_lines_xyz_count = 0;
            // Two line groups per disc: spokes and rim edges.
            int mawari_kind_count = 2;
            int kind_index;
            int ido_index;
            int keido_index;
            int circle_index;

            //上蓋
            kind_index = 0;
            sphered_thincircleboards_lines_xyz[kind_index] = new float[1][][][][][];
            sphered_thincircleboards_lines_xyz[kind_index][0] = new float[1][][][][];
            sphered_thincircleboards_lines_xyz[kind_index][0][0] = new float[mawari_kind_count][][][];

            // Top cap spokes: one per rim point.
            sphered_thincircleboards_lines_xyz[kind_index][0][0][0] = new float[circle_count][][];
            for (circle_index = 0; circle_index <= circle_count - 1 ;  circle_index ++)
            {
                sphered_thincircleboards_lines_xyz[kind_index][0][0][0][circle_index] = new float[2][];

                // Each spoke starts at the cap center, peaks[0][0][0][1][0], and ends at rim point
                // circle_index.
                FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][0][circle_index][0] , sphered_thincircleboards_peaks_xyz[0][0][0][1][0]);
                FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][0][circle_index][1] , sphered_thincircleboards_peaks_xyz[0][0][0][0][circle_index]);
                // Each 3D segment adds 2 points × 3 floats = 6.
                sphered_thincircleboards_lines_xyz_count +=  6;
            }

            // Top cap rim edges: one per rim point.
            sphered_thincircleboards_lines_xyz[kind_index][0][0][1] = new float[circle_count][][];
            for (circle_index = 0; circle_index <=  circle_count - 1 ;  circle_index ++)
            {
                sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index] = new float[2][];

                FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index][0] , sphered_thincircleboards_peaks_xyz[0][0][0][0][circle_index]);
                // The last rim point joins back to point 0 to close the loop. With circle_count 4,
                // the edges are 0-1, 1-2, 2-3 and 3-0.
                if ( circle_index == circle_count - 1)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index][1] , sphered_thincircleboards_peaks_xyz[0][0][0][0][0]);
                }
                else
                {
                    FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index][1] , sphered_thincircleboards_peaks_xyz[0][0][0][0][circle_index + 1]);
                }
                sphered_thincircleboards_lines_xyz_count +=  6;
            }

            #region 側面

            kind_index = 1 ;
            // Side discs read the center from group [0][0] and the rim from group [1], the
            // opposite group order to the caps. Rows run from 0 to ido_count-2, matching the peaks
            // method.
            sphered_thincircleboards_lines_xyz[kind_index] = new float[ido_count - 1][][][][][];

            //側面
            for ( ido_index = 0 ;  ido_index <= ido_count - 2 ;  ido_index += 1)
            {
                sphered_thincircleboards_lines_xyz[kind_index][ido_index] = new float[keido_count][][][][];

                for (  keido_index = 0 ;  keido_index <= keido_count - 1 ;  keido_index += 1 )
                {
                    // Each side disc has two groups: spokes and rim edges.
                    sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index] = new float[2][][][];
                    sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][0] = new float[circle_count ][][];

                    for (  circle_index = 0;  circle_index <= circle_count - 1 ;  circle_index += 1 )
                    {
                        sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][0][circle_index] =  new float[2][];
                        // The spoke starts at the side disc's center, peaks[1][row][column][0][0].
                        FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][0][circle_index][0] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][0][0]);
                        FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][0][circle_index][1] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][circle_index]);
                        sphered_thincircleboards_lines_xyz_count +=  6;
                    }

                    sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][1] = new float[circle_count][][];

                    for ( circle_index= 0 ;  circle_index <= circle_count - 1 ; circle_index += 1  )
                    {
                        sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][1][circle_index] = new float[2][];

                        // The rim edge starts at the side disc's rim point circle_index.
                        FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][1][circle_index][0] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][circle_index]);

                        // Wraps the last rim edge back to rim point 0, as for the caps.
                        if ( circle_index == circle_count - 1)
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][1][circle_index][1] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][0]);

                        }
                        else
                        {
                            FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][ido_index][keido_index][1][circle_index][1] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][circle_index + 1]);
                        }
                        sphered_thincircleboards_lines_xyz_count +=  6;
                    }
                }

            }

            #endregion

            //下蓋
            kind_index = 2;
            // Bottom cap: same spoke and rim pattern as the top cap, reading peaks kind 2.
            sphered_thincircleboards_lines_xyz[kind_index] = new float[1][][][][][];
            sphered_thincircleboards_lines_xyz[kind_index][0] = new float[1][][][][];
            sphered_thincircleboards_lines_xyz[kind_index][0][0] = new float[mawari_kind_count][][][];

            sphered_thincircleboards_lines_xyz[kind_index][0][0][0] = new float[circle_count][][];
            for ( circle_index = 0 ;  circle_index <= circle_count - 1 ; circle_index += 1  )
            {
                sphered_thincircleboards_lines_xyz[kind_index][0][0][0][circle_index] = new float[2][];

                // The spoke starts at the bottom cap center, peaks[2][0][0][1][0].
                FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][0][circle_index][0] , sphered_thincircleboards_peaks_xyz[2][0][0][1][0]);
                FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][0][circle_index][1] , sphered_thincircleboards_peaks_xyz[2][0][0][0][circle_index]);
                sphered_thincircleboards_lines_xyz_count +=  6;
            }

            sphered_thincircleboards_lines_xyz[kind_index][0][0][1] = new float[circle_count][][];
            for (  circle_index = 0 ;  circle_index <= circle_count - 1 ;  circle_index += 1 )
            {
                sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index] = new float[2][];

                FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index][0] , sphered_thincircleboards_peaks_xyz[2][0][0][0][circle_index]);

                // Wraps the last rim edge back to rim point 0.
                if ( circle_index == circle_count - 1)
                {
                    FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index][1] , sphered_thincircleboards_peaks_xyz[2][0][0][0][0]);
                }
                else
                {
                    FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_lines_xyz[kind_index][0][0][1][circle_index][1] , sphered_thincircleboards_peaks_xyz[2][0][0][0][circle_index + 1]);
                }
                sphered_thincircleboards_lines_xyz_count +=  6;
            }
            // Each disc contributes circle_count spokes plus circle_count edges, so
            // 12·circle_count floats. For circle_count 4, ido 3 and keido 4, that is 10 discs × 48
            // = 480.
            return true;
        }
        #endregion

        #region 半球dthincircleboards三角形座標リスト生成

        /// <summary>
        /// 半球dthincircleboards三角形座標リスト生成
        /// </summary>
        /// <param name="sphered_thincircleboards_peaks_xyz">半球dthincircleboards頂点座標リスト</param>
        /// <param name="ido_mawari_count">子球体の緯度円周の分割数</param>
        /// <param name="keido_mawari_count">子球体の経度円周の分割数</param>
        /// <param name="circle_count">1回転する分割数</param>
        /// <param name="sphered_thincircleboards_polygons_xyz">半球dthincircleboards三角形座標リスト</param>
        /// <param name="sphered_thincircleboards_polygons_xyz_count">半球dthincircleboards三角形座標リストのタイプ別の要素数</param>
        /// <returns>True:成功,False:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sphered_thincircleboards_triangles_xyz_generate(   float[][][][][][] sphered_thincircleboards_peaks_xyz,
                                                                        Int32 ido_mawari_count,
                                                                        Int32 keido_mawari_count,
                                                                        Int32 circle_count,
                                                                        ref float[][][][][][] sphered_thincircleboards_polygons_xyz,
                                                                        ref Int32 sphered_thincircleboards_polygons_xyz_count )
        {
            //############################ 頂点座標のみlist作成 ############################################
            int kind_index;
            // No argument is validated, so the counts must match the peaks array. The output has
            // six kinds: 0-2 are front fans for the top cap, side discs and bottom cap, and 3-5
            // are the same triangles with reversed vertex order. Layout is
            // [kind][row][column][triangle][vertex] = {x, y, z}.
            int ido_index;
            int keido_index;
            int circle_index;

            // flg collects each copy helper's result, but the return value does not depend on it.
            bool  flg;

            #region 表面の三角形作成
                sphered_thincircleboards_polygons_xyz_count = 0;
                // Six kinds: three front and three back.
                sphered_thincircleboards_polygons_xyz = new float[6][][][][][];

                ///上蓋の頂点1,2,3作成
                kind_index = 0;
                sphered_thincircleboards_polygons_xyz[kind_index] = new float[1][][][][];
                sphered_thincircleboards_polygons_xyz[kind_index][0] = new float[1][][][];
                // One fan triangle per rim segment of the top disc.
                sphered_thincircleboards_polygons_xyz[kind_index][0][0] = new float[circle_count][][];

                for (circle_index = 0; circle_index < circle_count; circle_index ++)
                {
                    sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index] = new float[3][];
                    // Cap fan order is center, rim point circle_index, then the next rim point.
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][0] , sphered_thincircleboards_peaks_xyz[0][0][0][1][0]);

                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][1] , sphered_thincircleboards_peaks_xyz[0][0][0][0][circle_index]);
                    // The last triangle closes the fan with rim point 0.
                    if(circle_index == circle_count - 1)
                    {
                        flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][2] , sphered_thincircleboards_peaks_xyz[0][0][0][0][0]);
                    }
                    else
                    {
                        flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][2] , sphered_thincircleboards_peaks_xyz[0][0][0][0][circle_index + 1]);
                    }
                    // Each 3D triangle adds 3 points × 3 floats = 9.
                    sphered_thincircleboards_polygons_xyz_count +=  9;

                }

                //側面の三角形作成
                kind_index = 1 ;
                // Side rows run from 0 to ido_mawari_count-2, matching the peaks method.
                sphered_thincircleboards_polygons_xyz[kind_index] = new float[ido_mawari_count - 1][][][][];
                for ( ido_index = 0 ;  ido_index <= ido_mawari_count - 2; ido_index += 1  )
                {
                    sphered_thincircleboards_polygons_xyz[kind_index][ido_index]= new float[keido_mawari_count][][][];

                    for (  keido_index = 0 ;  keido_index <= keido_mawari_count - 1 ;  keido_index += 1 )
                    {
                        // One fan triangle per rim segment of each side disc.
                        sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index] = new float[circle_count][][];

                        for ( circle_index = 0 ;  circle_index <= circle_count - 1 ; circle_index += 1  )
                        {
                            sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index] = new float[3][];

                            // Vertex 0 is the side disc center. Vertex 2 is then set by assigning
                            // the peaks rim array itself rather than through ArrayNewCopyFloat3.
                            // That slot is therefore the same float[] object as the peaks entry,
                            // and a change to either shows in both.
                            flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][0] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][0][0]);

                            ///下段先
                            sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][2] = sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][circle_index];

                            // Vertex 1 is the next rim point, wrapping to 0. Side fans therefore
                            // run center, next, current, the opposite of the caps' center,
                            // current, next.
                            if ( circle_index == circle_count - 1 )
                            {
                                flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][1] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][0]);
                            }
                            else
                            {
                                flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][1] , sphered_thincircleboards_peaks_xyz[1][ido_index][keido_index][1][circle_index + 1]);
                            }

                            // Adds 9 floats per side triangle.
                            sphered_thincircleboards_polygons_xyz_count +=  9;
                        }
                    }
                }

                //下蓋の円作成
                kind_index = 2 ;

                ///下蓋の頂点3,2,1作成
                sphered_thincircleboards_polygons_xyz[kind_index] = new float[1][][][][];
                // The bottom front fan uses the same center, current, next order as the top cap,
                // but reads peaks kind 2.
                sphered_thincircleboards_polygons_xyz[kind_index][0] = new float[1][][][];
                sphered_thincircleboards_polygons_xyz[kind_index][0][0] = new float[circle_count][][];

                for (circle_index = 0; circle_index < circle_count; circle_index ++)
                {
                    sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index] = new float[3][];
                    // The fan center is the bottom cap center, peaks[2][0][0][1][0].
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][0] , sphered_thincircleboards_peaks_xyz[2][0][0][1][0]);

                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][1] , sphered_thincircleboards_peaks_xyz[2][0][0][0][circle_index]);
                    // The last triangle closes the fan with rim point 0.
                    if(circle_index == circle_count - 1)
                    {
                        flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][2] , sphered_thincircleboards_peaks_xyz[2][0][0][0][0]);
                    }
                    else
                    {
                        flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][2] , sphered_thincircleboards_peaks_xyz[2][0][0][0][circle_index + 1]);
                    }

                    // Adds 9 floats per bottom triangle.
                    sphered_thincircleboards_polygons_xyz_count +=  9;
                }

                #endregion

                #region 裏面の三角形作成（頂点順を逆にする）

                ///上蓋の裏面
                kind_index = 3;
                // The back faces read kinds 0-2 through kind_index-3, so they must be built after
                // those kinds are filled.
                sphered_thincircleboards_polygons_xyz[kind_index] = new float[1][][][][];
                sphered_thincircleboards_polygons_xyz[kind_index][0] = new float[1][][][];
                sphered_thincircleboards_polygons_xyz[kind_index][0][0] = new float[circle_count][][];

                for (circle_index = 0; circle_index < circle_count; circle_index ++)
                {
                    sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index] = new float[3][];
                    // Swapping vertices 0 and 2 while keeping vertex 1 reverses the winding: (c,
                    // a, b) becomes (b, a, c).
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][0] , sphered_thincircleboards_polygons_xyz[kind_index - 3][0][0][circle_index][2]);
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][1] , sphered_thincircleboards_polygons_xyz[kind_index - 3][0][0][circle_index][1]);
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][2] , sphered_thincircleboards_polygons_xyz[kind_index - 3][0][0][circle_index][0]);

                    // Back faces add the same 9 floats per triangle as front faces.
                    sphered_thincircleboards_polygons_xyz_count +=  9;
                }

                //側面の裏面
                kind_index = 4 ;
                // Mirrors the side row and column sizes of kind 1 exactly, so the kind_index-3
                // lookups stay in range.
                sphered_thincircleboards_polygons_xyz[kind_index] = new float[ido_mawari_count - 1][][][][];
                for ( ido_index = 0 ;  ido_index <= ido_mawari_count - 2; ido_index += 1  )
                {
                    sphered_thincircleboards_polygons_xyz[kind_index][ido_index]= new float[keido_mawari_count][][][];

                    for (  keido_index = 0 ;  keido_index <= keido_mawari_count - 1 ;  keido_index += 1 )
                    {
                        sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index] = new float[circle_count][][];
                        for ( circle_index = 0 ;  circle_index <= circle_count - 1 ; circle_index += 1  )
                        {
                            sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index] = new float[3][];

                            // Same reversal as the top back face, applied to each side triangle.
                            flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][0] , sphered_thincircleboards_polygons_xyz[kind_index - 3][ido_index][keido_index][circle_index][2]);
                            flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][1] , sphered_thincircleboards_polygons_xyz[kind_index - 3][ido_index][keido_index][circle_index][1]);
                            flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][ido_index][keido_index][circle_index][2] , sphered_thincircleboards_polygons_xyz[kind_index - 3][ido_index][keido_index][circle_index][0]);

                            sphered_thincircleboards_polygons_xyz_count +=  9;
                        }
                    }
                }

                ///下蓋の裏面
                kind_index = 5 ;
                // The bottom back face reverses kind 2.
                sphered_thincircleboards_polygons_xyz[kind_index] = new float[1][][][][];
                sphered_thincircleboards_polygons_xyz[kind_index][0] = new float[1][][][];
                sphered_thincircleboards_polygons_xyz[kind_index][0][0] = new float[circle_count][][];

                for (circle_index = 0; circle_index < circle_count; circle_index ++)
                {
                    sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index] = new float[3][];
                    // Vertex 2 of the front triangle becomes vertex 0 here, and vice versa.
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][0] , sphered_thincircleboards_polygons_xyz[kind_index - 3][0][0][circle_index][2]);
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][1] , sphered_thincircleboards_polygons_xyz[kind_index - 3][0][0][circle_index][1]);
                    flg = FigureUtilCommon.ArrayNewCopyFloat3( ref sphered_thincircleboards_polygons_xyz[kind_index][0][0][circle_index][2] , sphered_thincircleboards_polygons_xyz[kind_index - 3][0][0][circle_index][0]);

                    sphered_thincircleboards_polygons_xyz_count +=  9;
                }

                #endregion
            // Total for circle_count 4, ido 3 and keido 4: 10 discs × 4 triangles × 9 floats = 360
            // per face, or 720 with back faces.
            return true;
        }
        #endregion
    }
}
