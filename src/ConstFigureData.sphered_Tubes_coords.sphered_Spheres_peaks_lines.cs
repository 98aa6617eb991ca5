/*
 * Builds nested jagged arrays for a figure laid out over a sphere's ido by keido grid, each static
 * method returning its data and a running count through ref parameters.
 * sphered_tubes_coord_xy_generate computes 0..1 coordinate pairs for two triangles per tube cell
 * in six parts, the last three copying the first three with vertex order reversed.
 * sphered_spheres_peaks_xyz_generate gets the big sphere's points from ConstFigureCommon and
 * builds a small sphere's vertices around each point. sphered_spheres_lines_xyz_generate then
 * turns each small sphere's vertices into line data. All three use one layout: one element first,
 * (ido - 1) by keido elements in the middle, one element last.
 */
namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        #region ConstFigure1fData.cs
        /// <summary>
        /// 球状チューブ座標生成
        /// </summary>
        /// <param name="circle_r">円の半径</param>
        /// <param name="tube_height">球状チューブの高さ</param>
        /// <param name="ido_mawari_count">緯度線の数</param>
        /// <param name="keido_mawari_count">経度線の数</param>
        /// <param name="circle_count">円の円周上を分割する数</param>
        /// <param name="tube_height_count">球状チューブの高さ方向の分割数</param>
        /// <param name="sphered_tubes_coord_xy">3次元座標</param>
        /// <param name="sphered_tubes_coord_xy_count">3次元座標の数</param>
        /// <returns>TRUE／FALSE</returns>
        static public bool sphered_tubes_coord_xy_generate(float circle_r,
            float tube_height,
            int ido_mawari_count, int keido_mawari_count,
            int circle_count,
            int tube_height_count,
            ref float[][][][][][][][] sphered_tubes_coord_xy,
            ref int sphered_tubes_coord_xy_count
            )
        {

            int part_no, ido_no, keido_no, height_no, circle_no;
            bool ret;
            float[] coord_1, coord_2, coord_3, coord_4;
            coord_1 = null;
            coord_2 = null;
            coord_3 = null;
            coord_4 = null;
            // Grid steps in the 0..1 range are computed in double and cast to float: circle_count
            // 8 gives 0.125 and tube_height_count 5 gives 0.2. A zero count makes the step
            // infinite, and tube_height_count 0 then throws at the row allocation below because
            // the length becomes -1.
            float step_height = (float)(1d / tube_height_count);
            float step_circle = (float)(1d / circle_count);
            sphered_tubes_coord_xy_count = 0;
            // Index layout is [part][ido][keido][height][circle][triangle][vertex][component].
            // Parts 0 to 2 are computed and parts 3 to 5 are filled from them later, so all six
            // slots are made here.
            sphered_tubes_coord_xy = new float[6][][][][][][][];
            part_no = 0;
            sphered_tubes_coord_xy[part_no] = new float[1][][][][][][];
            sphered_tubes_coord_xy[part_no][0] = new float[1][][][][][];
            // Only tube_height_count - 1 rows are built, height_no 0 to tube_height_count - 2.
            // With tube_height_count 5 the rows span v 1.0-0.8, 0.8-0.6, 0.6-0.4 and 0.4-0.2. A
            // count of 1 gives an empty row array.
            sphered_tubes_coord_xy[part_no][0][0] = new float[tube_height_count - 1][][][][];
            for (height_no = 0; height_no <= tube_height_count - 2; height_no++)
            {
                sphered_tubes_coord_xy[part_no][0][0][height_no] = new float[circle_count][][][];
                for (circle_no = 0; circle_no < circle_count; circle_no++)
                {
                    float[] new_coord_1 = new float[2];
                    // Cell corners: coord_1 is at (circle_no, height_no), coord_2 at circle_no +
                    // 1, coord_3 at height_no + 1, and coord_4 at both. Both components fall from
                    // 1. With circle_count 4 and circle_no 3, coord_1 has u 0.25 and coord_2 has u
                    // 0, so the last column ends exactly at 0.
                    new_coord_1[0] = (float)(1d - (circle_no * (double)step_circle));
                    new_coord_1[1] = (float)(1d - (height_no * (double)step_height));
                    coord_1 = new_coord_1;
                    float[] new_coord_2 = new float[2];
                    new_coord_2[0] = (float)(1d - ((circle_no + 1) * (double)step_circle));
                    new_coord_2[1] = (float)(1d - (height_no * (double)step_height));
                    coord_2 = new_coord_2;
                    float[] new_coord_3 = new float[2];
                    new_coord_3[0] = (float)(1d - (circle_no * (double)step_circle));
                    new_coord_3[1] = (float)(1d - ((height_no + 1) * (double)step_height));
                    coord_3 = new_coord_3;
                    float[] new_coord_4 = new float[2];
                    new_coord_4[0] = (float)(1d - ((circle_no + 1) * (double)step_circle));
                    new_coord_4[1] = (float)(1d - ((height_no + 1) * (double)step_height));
                    coord_4 = new_coord_4;
                    // Each cell holds two triangles that split the quad along the coord_2 to
                    // coord_3 diagonal. Triangle 0 is coord_2, coord_1, coord_3 and triangle 1 is
                    // coord_3, coord_4, coord_2, so both triangles list the shared diagonal's end
                    // points.
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no] = new float[2][][];
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][0], coord_2);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][1], coord_1);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][2], coord_3);
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][0], coord_3);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][1], coord_4);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][2], coord_2);
                    // The count advances by 12 per cell: two triangles times three vertices times
                    // two components. It therefore counts floats, not vertices or triangles.
                    sphered_tubes_coord_xy_count = sphered_tubes_coord_xy_count + 12;
                }
            }
            part_no = 1;
            // Part 1 repeats the part 0 grid for every (ido_no, keido_no) pair, giving
            // (ido_mawari_count - 1) by keido_mawari_count blocks, the same shape as the middle
            // rows of sphered_spheres_peaks_xyz_generate. The values do not depend on ido_no or
            // keido_no, so every block is equal. An ido_mawari_count of 1 gives no blocks, and 0
            // throws at allocation.
            sphered_tubes_coord_xy[part_no] = new float[ido_mawari_count - 1][][][][][][];
            for (ido_no = 0; ido_no <= ido_mawari_count - 2; ido_no++)
            {
                sphered_tubes_coord_xy[part_no][ido_no] = new float[keido_mawari_count][][][][][];
                for (keido_no = 0; keido_no < keido_mawari_count; keido_no++)
                {
                    sphered_tubes_coord_xy[part_no][ido_no][keido_no] = new float[tube_height_count - 1][][][][];
                    for (height_no = 0; height_no <= tube_height_count - 2; height_no++)
                    {
                        sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no] = new float[circle_count][][][];
                        for (circle_no = 0; circle_no < circle_count; circle_no++)
                        {
                            float[] new_coord_1 = new float[2];
                            new_coord_1[0] = (float)(1d - (circle_no * (double)step_circle));
                            new_coord_1[1] = (float)(1d - (height_no * (double)step_height));
                            coord_1 = new_coord_1;
                            float[] new_coord_2 = new float[2];
                            new_coord_2[0] = (float)(1d - ((circle_no + 1) * (double)step_circle));
                            new_coord_2[1] = (float)(1d - (height_no * (double)step_height));
                            coord_2 = new_coord_2;
                            float[] new_coord_3 = new float[2];
                            new_coord_3[0] = (float)(1d - (circle_no * (double)step_circle));
                            new_coord_3[1] = (float)(1d - ((height_no + 1) * (double)step_height));
                            coord_3 = new_coord_3;
                            float[] new_coord_4 = new float[2];
                            new_coord_4[0] = (float)(1d - ((circle_no + 1) * (double)step_circle));
                            new_coord_4[1] = (float)(1d - ((height_no + 1) * (double)step_height));
                            coord_4 = new_coord_4;
                            sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no] = new float[2][][];
                            sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0] = new float[3][];
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0][0], coord_2);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0][1], coord_1);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0][2], coord_3);
                            sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1] = new float[3][];
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1][0], coord_3);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1][1], coord_4);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1][2], coord_2);
                            sphered_tubes_coord_xy_count = sphered_tubes_coord_xy_count + 12;
                        }
                    }
                }
            }
            // Part 2 is a single block like part 0 and holds the same values.
            part_no = 2;
            sphered_tubes_coord_xy[part_no] = new float[1][][][][][][];
            sphered_tubes_coord_xy[part_no][0] = new float[1][][][][][];
            sphered_tubes_coord_xy[part_no][0][0] = new float[tube_height_count - 1][][][][];
            for (height_no = 0; height_no <= tube_height_count - 2; height_no++)
            {
                sphered_tubes_coord_xy[part_no][0][0][height_no] = new float[circle_count][][][];
                for (circle_no = 0; circle_no < circle_count; circle_no++)
                {
                    float[] new_coord_1 = new float[2];
                    new_coord_1[0] = (float)(1d - (circle_no * (double)step_circle));
                    new_coord_1[1] = (float)(1d - (height_no * (double)step_height));
                    coord_1 = new_coord_1;
                    float[] new_coord_2 = new float[2];
                    new_coord_2[0] = (float)(1d - ((circle_no + 1) * (double)step_circle));
                    new_coord_2[1] = (float)(1d - (height_no * (double)step_height));
                    coord_2 = new_coord_2;
                    float[] new_coord_3 = new float[2];
                    new_coord_3[0] = (float)(1d - (circle_no * (double)step_circle));
                    new_coord_3[1] = (float)(1d - ((height_no + 1) * (double)step_height));
                    coord_3 = new_coord_3;
                    float[] new_coord_4 = new float[2];
                    new_coord_4[0] = (float)(1d - ((circle_no + 1) * (double)step_circle));
                    new_coord_4[1] = (float)(1d - ((height_no + 1) * (double)step_height));
                    coord_4 = new_coord_4;
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no] = new float[2][][];
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][0], coord_2);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][1], coord_1);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][2], coord_3);
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][0], coord_3);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][1], coord_4);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][2], coord_2);
                    sphered_tubes_coord_xy_count = sphered_tubes_coord_xy_count + 12;
                }
            }
            // Parts 3 to 5 mirror parts 0 to 2 through part_no - 3. Each triangle's vertices are
            // copied in reverse order, swapping vertex 0 and 2 and keeping vertex 1, which turns
            // the winding the other way. The source parts are read here, so they must already be
            // built.
            part_no = 3;
            sphered_tubes_coord_xy[part_no] = new float[1][][][][][][];
            sphered_tubes_coord_xy[part_no][0] = new float[1][][][][][];
            sphered_tubes_coord_xy[part_no][0][0] = new float[tube_height_count - 1][][][][];
            for (height_no = 0; height_no <= tube_height_count - 2; height_no++)
            {
                sphered_tubes_coord_xy[part_no][0][0][height_no] = new float[circle_count][][][];
                for (circle_no = 0; (circle_no < circle_count); circle_no++)
                {
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no] = new float[2][][];
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][0], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][0][2]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][1], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][0][1]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][2], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][0][0]);
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][0], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][1][2]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][1], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][1][1]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][2], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][1][0]);
                    sphered_tubes_coord_xy_count = sphered_tubes_coord_xy_count + 12;
                }
            }
            // Part 4 takes its block shape from ido_mawari_count and keido_mawari_count again, so
            // it lines up index for index with part 1, which it reads as part_no - 3.
            part_no = 4;
            sphered_tubes_coord_xy[part_no] = new float[ido_mawari_count - 1][][][][][][];
            for (ido_no = 0; ido_no <= ido_mawari_count - 2; ido_no++)
            {
                sphered_tubes_coord_xy[part_no][ido_no] = new float[keido_mawari_count][][][][][];
                for (keido_no = 0; keido_no < keido_mawari_count; keido_no++)
                {
                    sphered_tubes_coord_xy[part_no][ido_no][keido_no] = new float[tube_height_count - 1][][][][];
                    for (height_no = 0; height_no <= tube_height_count - 2; height_no++)
                    {
                        sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no] = new float[circle_count][][][];
                        for (circle_no = 0; (circle_no < circle_count); circle_no++)
                        {
                            sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no] = new float[2][][];
                            sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0] = new float[3][];
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0][0], sphered_tubes_coord_xy[part_no - (3)][ido_no][keido_no][height_no][circle_no][0][2]);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0][1], sphered_tubes_coord_xy[part_no - (3)][ido_no][keido_no][height_no][circle_no][0][1]);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][0][2], sphered_tubes_coord_xy[part_no - (3)][ido_no][keido_no][height_no][circle_no][0][0]);
                            sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1] = new float[3][];
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1][0], sphered_tubes_coord_xy[part_no - (3)][ido_no][keido_no][height_no][circle_no][1][2]);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1][1], sphered_tubes_coord_xy[part_no - (3)][ido_no][keido_no][height_no][circle_no][1][1]);
                            ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][ido_no][keido_no][height_no][circle_no][1][2], sphered_tubes_coord_xy[part_no - (3)][ido_no][keido_no][height_no][circle_no][1][0]);
                            sphered_tubes_coord_xy_count = sphered_tubes_coord_xy_count + 12;
                        }
                    }
                }
            }
            // Worked total for ido 3, keido 4, tube_height 5 and circle 8: each block has 4 by 8 =
            // 32 cells, and each half has 1 + 2 x 4 + 1 = 10 blocks. That makes 640 cells over
            // both halves and a final count of 7680.
            part_no = 5;
            sphered_tubes_coord_xy[part_no] = new float[1][][][][][][];
            sphered_tubes_coord_xy[part_no][0] = new float[1][][][][][];
            sphered_tubes_coord_xy[part_no][0][0] = new float[tube_height_count - 1][][][][];
            for (height_no = 0; height_no <= tube_height_count - 2; height_no++)
            {
                sphered_tubes_coord_xy[part_no][0][0][height_no] = new float[circle_count][][][];
                for (circle_no = 0; (circle_no < circle_count); circle_no++)
                {
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no] = new float[2][][];
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][0], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][0][2]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][1], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][0][1]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][0][2], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][0][0]);
                    sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1] = new float[3][];
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][0], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][1][2]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][1], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][1][1]);
                    ret = FigureUtilCommon.ArrayNewCopyFloat2(ref sphered_tubes_coord_xy[part_no][0][0][height_no][circle_no][1][2], sphered_tubes_coord_xy[part_no - (3)][0][0][height_no][circle_no][1][0]);
                    sphered_tubes_coord_xy_count = sphered_tubes_coord_xy_count + 12;
                }
            }

            // The result is true whenever all six parts have been built. The values returned by
            // the ArrayNewCopyFloat2 calls do not change it.
            ret = true;
            return ret;
        }
        #endregion

        #region ConstFigure2fData.cs
        /// <summary>
        /// 球状球体外郭球座標作成
        /// </summary>
        /// <param name="r">球の半径</param>
        /// <param name="circle_r">円の半径</param>
        /// <param name="ido_mawari_count">緯度線の数</param>
        /// <param name="keido_mawari_count">経度線の数</param>
        /// <param name="circle_ido">円緯度線の数</param>
        /// <param name="circle_keido">円経度線の数</param>
        /// <param name="soto_sphere_peaks_xyz">外郭球円の座標データの配列</param>
        /// <param name="sphered_spheres_peaks_xyz">球状球体座標データの配列</param>
        /// <param name="sphered_spheres_peaks_xyz_count">排他チェック用座標データ数</param>
        /// <returns>TRUE/FALSE</returns>
        static public bool sphered_spheres_peaks_xyz_generate(float r,
            float circle_r,
            int ido_mawari_count, int keido_mawari_count,
            int circle_ido, int circle_keido,
            ref float[][][][] soto_sphere_peaks_xyz,
            ref float[][][][][][] sphered_spheres_peaks_xyz, 
            ref int sphered_spheres_peaks_xyz_count)
        {
            // peaks_count receives each callee's count in turn and is added to the total after
            // every call.
            int peaks_count=0;
            bool result, ret;

            // Inputs are checked in order and the first failure returns false. On that path the
            // ref outputs, including the count, stay as the caller passed them. Every grid count
            // must be at least 3.
            if (r <= 0)
            {
                ret = false;
            }
            else if (circle_r <= 0)
            {
                ret = false;
            }
            else if (ido_mawari_count <= 2)
            {
                ret = false;
            }
            else if (keido_mawari_count <= 2)
            {
                ret = false;
            }
            else if (circle_ido <= 2)
            {
                ret = false;
            }
            else if (circle_keido <= 2)
            {
                ret = false;
            }
            else
            {
                int ido_no, keido_no, outer_count, soto_peaks_count;

                sphered_spheres_peaks_xyz_count = 0;
                //外郭球の座標作成
                outer_count = 0;// 外周座標データは無し
                // The outer array is made with three parts before the call, which takes it by ref.
                // The code below reads part 0 at [0][0], part 1 at [ido_no - 1][keido_no] for
                // ido_no 1 to ido_mawari_count - 1, and part 2 at [0][0], so that call must leave
                // those points filled.
                soto_sphere_peaks_xyz = new float[3][][][];
                soto_peaks_count = 0;
                // The big sphere's points come from ConstFigureCommon using radius r and the ido
                // and keido counts.
                result = ConstFigureCommon.get_peaks_sphere_at_starting_point(r,
                    ido_mawari_count, keido_mawari_count,
                    outer_count, ref soto_sphere_peaks_xyz, ref soto_peaks_count);
                //球面座標生成
                sphered_spheres_peaks_xyz = new float[ido_mawari_count + 1][][][][][];
                // Rows run from 0 to ido_mawari_count. Row 0 and the last row hold one small
                // sphere each, and the rows in between hold keido_mawari_count each. For example,
                // ido 4 and keido 5 give 1 + 3 x 5 + 1 = 17 small spheres.
                sphered_spheres_peaks_xyz[0] = new float[1][][][][];
                // Each small sphere is built around one outer point with radius circle_r and the
                // circle_ido and circle_keido counts. It is written straight into its row slot by
                // ref.
                result = ConstFigureCommon.get_peaks_sphere_from_starting_point_random_rotation(soto_sphere_peaks_xyz[0][0][0], circle_r,
                    circle_ido, circle_keido, ref sphered_spheres_peaks_xyz[0][0], ref peaks_count);
                sphered_spheres_peaks_xyz_count = sphered_spheres_peaks_xyz_count + peaks_count;
                // Middle row ido_no reads outer part 1 at ido_no - 1, shifted by one because row 0
                // is taken by the single first point.
                for (ido_no = 1; ido_no <= ido_mawari_count - 1; ido_no++)
                {
                    sphered_spheres_peaks_xyz[ido_no] = new float[keido_mawari_count][][][][];
                    for (keido_no = 0; keido_no <= keido_mawari_count - 1; keido_no++)
                    {
                        result = ConstFigureCommon.get_peaks_sphere_from_starting_point_random_rotation(soto_sphere_peaks_xyz[1][ido_no - 1][keido_no],
                            circle_r, circle_ido, circle_keido, ref sphered_spheres_peaks_xyz[ido_no][keido_no], ref peaks_count);
                        // The total adds whatever count the callee leaves in peaks_count, so it
                        // sums over every small sphere.
                        sphered_spheres_peaks_xyz_count = sphered_spheres_peaks_xyz_count + peaks_count;
                    }
                }
                sphered_spheres_peaks_xyz[ido_mawari_count] = new float[1][][][][];
                // The last row uses outer part 2's single point, so the peaks array has
                // ido_mawari_count + 1 rows. sphered_spheres_lines_xyz_generate reads row
                // ido_count, which lines up when it is given the same count.
                result = ConstFigureCommon.get_peaks_sphere_from_starting_point_random_rotation(soto_sphere_peaks_xyz[2][0][0],
                    circle_r, circle_ido, circle_keido, ref sphered_spheres_peaks_xyz[ido_mawari_count][0], ref peaks_count);
                sphered_spheres_peaks_xyz_count = sphered_spheres_peaks_xyz_count + peaks_count;

                // Success is reported once every row is built. The ConstFigureCommon results held
                // in result do not change it.
                ret = true;
            }

            return ret;
        }
        #endregion

        #region ConstFigure3fData.cs
        /// <summary>
        /// 球状球体線座標作成
        /// </summary>
        /// <param name="sphered_spheres_peaks_xyz">頂点座標</param>
        /// <param name="ido_count">緯度線座標配列数</param>
        /// <param name="keido_count">経度線座標配列数</param>
        /// <param name="circle_ido">円緯度線数</param>
        /// <param name="circle_keido">円経度線数</param>
        /// <param name="sphered_spheres_lines_xyz">頂点座標間の繋がり（線）の座標</param>
        /// <param name="sphered_spheres_lines_xyz_count">頂点座標間の繋がり（線）の座標数</param>
        /// <returns>TRUE</returns>
        static public bool sphered_spheres_lines_xyz_generate(float[][][][][][] sphered_spheres_peaks_xyz,
            int ido_count, int keido_count, 
            int circle_ido, int circle_keido,
            ref float[][][][][][][][] sphered_spheres_lines_xyz,
            ref int sphered_spheres_lines_xyz_count)
        {
            // The count is reset first, so it holds only this call's total even if a nonzero value
            // is passed in.
            sphered_spheres_lines_xyz_count = 0;

            int part_no, ido_no, keido_no;
            bool result;
            // Line data has three parts that follow the peaks rows. Part 0 is for peaks row 0,
            // part 1 for rows 1 to ido_count - 1, and part 2 for row ido_count. Each slot holds
            // whatever sphere_lines_xyz_generate builds for one small sphere.
            sphered_spheres_lines_xyz = new float[3][][][][][][][];
            part_no = 0;// 外郭球表面
            sphered_spheres_lines_xyz[part_no] = new float[1][][][][][][];
            sphered_spheres_lines_xyz[part_no][0] = new float[1][][][][][];
            int tmp = 0;//数を返す変数
            // One small sphere's vertex block and the circle_ido and circle_keido counts go to
            // sphere_lines_xyz_generate, which writes into the slot by ref and reports its count
            // through tmp.
            result = sphere_lines_xyz_generate(sphered_spheres_peaks_xyz[0][0],
                circle_ido, circle_keido, ref sphered_spheres_lines_xyz[part_no][0][0], ref tmp);
            sphered_spheres_lines_xyz_count = sphered_spheres_lines_xyz_count + tmp;


            part_no = 1;// 内部（最初と最後を除く）
            // Part 1 has ido_count - 1 rows. Passing the ido_mawari_count used for the peaks lines
            // these rows up with its middle rows. A larger value indexes past the peaks array and
            // throws.
            sphered_spheres_lines_xyz[part_no] = new float[ido_count - 1][][][][][][];
            //球線座標生成
            for (ido_no = 0; ido_no <= ido_count - 2; ido_no++)
            {
                sphered_spheres_lines_xyz[part_no][ido_no] = new float[keido_count][][][][][];
                for (keido_no = 0; keido_no <= keido_count - 1; keido_no++)
                {
                    // tmp is reset before each call, so the amount added comes only from that
                    // call.
                    tmp = 0;
                    // Peaks row ido_no + 1 feeds line row ido_no, because peaks row 0 is the
                    // single first sphere already handled as part 0.
                    result = sphere_lines_xyz_generate(sphered_spheres_peaks_xyz[ido_no + 1][keido_no],
                        circle_ido, circle_keido, ref sphered_spheres_lines_xyz[part_no][ido_no][keido_no], ref tmp);
                    sphered_spheres_lines_xyz_count = sphered_spheres_lines_xyz_count + tmp;
                }
            }

            part_no = 2;// 外郭球表面
            sphered_spheres_lines_xyz[part_no] = new float[1][][][][][][];
            sphered_spheres_lines_xyz[part_no][0] = new float[1][][][][][];
            tmp = 0;
            // The last peaks row, index ido_count, holds the single end sphere at [0].
            result = sphere_lines_xyz_generate(sphered_spheres_peaks_xyz[ido_count][0],
                circle_ido, circle_keido, ref sphered_spheres_lines_xyz[part_no][0][0], ref tmp);
            sphered_spheres_lines_xyz_count = sphered_spheres_lines_xyz_count + tmp;
           
            // Success is reported once all three parts are built, whatever
            // sphere_lines_xyz_generate returned.
            result = true;
            return result;
        }
        #endregion
    }
}
