/*
 * Builds the triangle mesh for one half of a double cone from points that were already worked out,
 * writing it into a jagged output array and a running float count. The single method picks the
 * upper or lower layout from its flag and then fills four drawing elements. These elements are
 * fans, which join one center point to a ring, and bands of quads between consecutive rings, with
 * each quad split into two triangles. The sign of downside_leng decides which peak groups feed
 * elements 2 and 3, and whether the fan or the band comes first. Every ring is closed by wrapping
 * the last angle index back to 0, and the count grows by 9 for each triangle, which is three
 * vertices of three coordinates.
 */
namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
        #region//復円錐型(手書き)関連
        //手書き：復円錐処理

        /// <summary>
        /// 描画対象図形の、復円錐型(両錐)で表示的要素の３角形を生成し返します。
        /// </summary>
        /// <param name="upper">true=上側を処理,false=下側を処理。</param>
        /// <param name="both_cone_peaks_xyz">復円錐サイドの解析済み頂点データ。</param>
        /// <param name="downside_leng">下側依存値。</param>
        /// <param name="i_both_cone_circle_count">復円錐を構成する円の数、つまり円周の角度分割数。</param>
        /// <param name="i_both_cone_first_count">復円錐の１つ目の側面を構成する輪切りの数。</param>
        /// <param name="i_both_cone_second_count">復円錐の２つ目の側面を構成する輪切りの数。</param>
        /// <param name="both_cone_polygons_xyz">生成値出力の３角形配列。</param>
        /// <param name="both_cone_polygons_xyz_count">生成値出力の値の数。</param>
        /// <returns>true=成功,false=失敗。</returns>
        public static bool both_cone_triangles_xyz_generate(
            bool upper,
            float[][][][] both_cone_peaks_xyz,
            float downside_leng,
            int i_both_cone_circle_count,
            int i_both_cone_first_count,
            int i_both_cone_second_count,
            ref float[][][][][][] both_cone_polygons_xyz,
            ref int both_cone_polygons_xyz_count)
        {
            #region//内部変数宣言
            bool bRes;
            // a names the drawing element (0 to 3) now being filled. i and t index rings within a
            // peak group, and v and it index the angle steps around a ring. Peak points are read
            // as both_cone_peaks_xyz[group][ring][angle].
            int a, i, it, t, v;

            // These scratch points hold the corners of the current triangle or quad, taken from
            // both_cone_peaks_xyz. They are passed by ref to ArrayNewCopyFloat3 and reused from
            // one loop pass to the next. Each layout branch uses its own subset of them.
            float[] ti_cs_1 = null;
            float[] ti_cs_2 = null;
            float[] ti_cs_3 = null;
            float[] ti_ccl_1 = null;
            float[] ti_ccu_1 = null;
            float[] ti_ccu_3 = null;
            float[] ti_ccr_1 = null;
            float[] ti_ccr_2 = null;
            float[] ti_ccr_3 = null;
            float[] ti_cce_1 = null;
            float[] ti_cce_3 = null;
            float[] ti_ccs_1 = null;
            float[] ti_ccs_2 = null;
            float[] ti_ccs_3 = null;
            float[] ti_ccu_2 = null;
            float[] ti_ccdn = null;
            float[] ti_ccdr = null;
            float[] ti_ccde_2 = null;
            float[] ti_cch = null;
            float[] ti_ccdq_1 = null;
            float[] ti_ccdq_2 = null;
            float[] ti_cu_1 = null;
            float[] ti_cu_2 = null;
            float[] ti_cu_3 = null;
            float[] ti_cl_2 = null;
            float[] ti_cl_3 = null;
            float[] ti_rcn_2 = null;
            float[] ti_rcle_2 = null;
            float[] ti_rci = null;
            float[] ti_rco_2 = null;
            float[] ti_rcc_1 = null;
            float[] ti_rcc_2 = null;
            float[] ti_rcj_1 = null;
            float[] ti_rcj_2 = null;
            float[] ti_rcm = null;
            float[] ti_ccp_1 = null;
            float[] ti_ccp_2 = null;
            float[] ti_rcl = null;
            float[] ti_rck_1 = null;
            #endregion

            //初期化
            both_cone_polygons_xyz_count = 0;

            // Both layouts replace both_cone_polygons_xyz with a new four-element array, so
            // nothing from an earlier call survives, and the count has just been reset to zero.
            // The upper layout takes its apex from group 0 and its first band's rings from group
            // 1. The lower layout does the reverse: it takes the band rings from group 0 and a
            // center point from group 1.
            if (upper == true)
            {
                //上部

                //まず構造体のメモリを割り当てし直す
                both_cone_polygons_xyz = new float[4][][][][][];

                ///////////////////////////////////////////////////////////////////
                //作図要素番号０：頂部の円錐
                ///////////////////////////////////////////////////////////////////
                a = 0;
                // Element 0 is a fan made of one row, holding one triangle per angle step. Each
                // triangle joins the apex point to two neighbouring points of ring 0 in group 1.
                // With 8 angle steps this gives 8 triangles and adds 72 to the count.
                both_cone_polygons_xyz[a] = new float[1][][][][];
                both_cone_polygons_xyz[a][0] = new float[i_both_cone_circle_count][][][];    //＜circle_num
                // The apex is fetched once, before the loop, because every triangle of the fan
                // shares it.
                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cs_1, both_cone_peaks_xyz[0][0][0]);

                for (it = 0; it < i_both_cone_circle_count; it++)
                {
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccu_1, both_cone_peaks_xyz[1][0][it]);

                    // On the last angle step the neighbour wraps to point 0, which closes the
                    // ring; reading it + 1 there would index past the end of the ring. With 8
                    // steps, step 7 pairs point 7 with point 0.
                    if (it == i_both_cone_circle_count - 1)
                    {
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccr_1, both_cone_peaks_xyz[1][0][0]);
                    }
                    else
                    {
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccr_1, both_cone_peaks_xyz[1][0][it + 1]);
                    }

                    // Each fan slot holds exactly one triangle. Its vertex order is apex, current
                    // ring point, next ring point.
                    both_cone_polygons_xyz[a][0][it] = new float[1][][];    //＜triangle_num
                    both_cone_polygons_xyz[a][0][it][0] = new float[3][];
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][0], ti_cs_1);
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][1], ti_ccu_1);
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], ti_ccr_1);
                    // The count rises by 9 for each triangle, three vertices of three floats each,
                    // so it counts floats written, not triangles.
                    both_cone_polygons_xyz_count += 9;
                }

                ///////////////////////////////////////////////////////////////////
                //作図要素番号１：中間の輪切り間の四角形
                ///////////////////////////////////////////////////////////////////
                a = 1;
                // Element 1 has one row for each gap between consecutive rings of group 1, so
                // first_count rings give first_count - 1 rows. A first_count of 1 leaves the
                // element empty, and 0 makes the array length -1, which throws. Group 1 must hold
                // at least first_count rings, each with at least circle_count points.
                both_cone_polygons_xyz[a] = new float[i_both_cone_first_count - 1][][][][];

                for (i = 0; i < i_both_cone_first_count - 1; i++)
                {
                    both_cone_polygons_xyz[a][i] = new float[i_both_cone_circle_count][][][];

                    // Each (i, v) cell is the quad whose corners are rings i and i + 1 at angle v
                    // and at the next angle.
                    for (v = 0; v < i_both_cone_circle_count; v++)
                    {
                        // The last angle step pairs with angle 0 on both rings, which closes the
                        // band around the circle.
                        if (v == i_both_cone_circle_count - 1)
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcn_2, both_cone_peaks_xyz[1][i][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcle_2, both_cone_peaks_xyz[1][i + 1][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rci, both_cone_peaks_xyz[1][i][0]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rco_2, both_cone_peaks_xyz[1][i + 1][0]);
                        }
                        else
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcn_2, both_cone_peaks_xyz[1][i][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcle_2, both_cone_peaks_xyz[1][i + 1][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rci, both_cone_peaks_xyz[1][i][v + 1]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rco_2, both_cone_peaks_xyz[1][i + 1][v + 1]);
                        }

                        // The quad is split along the diagonal from (i, v) to (i + 1, v + 1). The
                        // first triangle is (i, v), (i + 1, v), (i + 1, v + 1), and the second is
                        // (i + 1, v + 1), (i, v + 1), (i, v), so both triangles turn the same way
                        // around the quad.
                        both_cone_polygons_xyz[a][i][v] = new float[2][][];

                        //４角形要素の１つ目の３角形
                        both_cone_polygons_xyz[a][i][v][0] = new float[3][];
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][0], ti_rcn_2);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][1], ti_rcle_2);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][2], ti_rco_2);

                        // Here the count rises by 9 after each of the two triangles. The lower
                        // layout adds 18 once per quad instead, which gives the same total.
                        both_cone_polygons_xyz_count += 9;

                        //４角形要素の２つ目の３角形
                        both_cone_polygons_xyz[a][i][v][1] = new float[3][];
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][0], ti_rco_2);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][1], ti_rci);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][2], ti_rcn_2);

                        both_cone_polygons_xyz_count += 9;
                    }
                }

                //下側依存値が0以上の場合
                if (downside_leng >= 0)
                {
                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号２：底部
                    ///////////////////////////////////////////////////////////////////
                    a = 2;
                    // When downside_leng is zero or more, element 2 is the second fan and element
                    // 3 the second band, both built from groups 2 and 3. When it is negative the
                    // two parts swap places and draw from different groups, so which element index
                    // holds the cap depends on the sign.
                    both_cone_polygons_xyz[a] = new float[1][][][][];
                    both_cone_polygons_xyz[a][0] = new float[i_both_cone_circle_count][][][];        //＜circle_num
                    // The fan's center is the first point of group 2, and its ring is ring 0 of
                    // group 3. The center is fetched once because every triangle of the fan shares
                    // it.
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cl_2, both_cone_peaks_xyz[2][0][0]);

                    for (it = 0; it < i_both_cone_circle_count; it++)
                    {
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cl_3, both_cone_peaks_xyz[3][0][it]);

                        // The same wrap is used here: the last angle step takes point 0 of the
                        // ring as its neighbour.
                        if (it == i_both_cone_circle_count - 1)
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cch, both_cone_peaks_xyz[3][0][0]);
                        }
                        else
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cch, both_cone_peaks_xyz[3][0][it + 1]);
                        }

                        // The vertex order is center, next, current, which turns the opposite way
                        // from the element 0 fan.
                        both_cone_polygons_xyz[a][0][it] = new float[1][][];    //＜triangle_num
                        both_cone_polygons_xyz[a][0][it][0] = new float[3][];
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][0], ti_cl_2);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][1], ti_cch);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], ti_cl_3);
                        // As in every fan, one triangle adds 9 floats, so 8 angle steps add 72.
                        both_cone_polygons_xyz_count += 9;
                    }

                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号３：復円錐側面
                    ///////////////////////////////////////////////////////////////////
                    a = 3;
                    // The band runs over the rings of group 3, with rows t = 0 to second_count -
                    // 2. It follows the same row-count rule as element 1: a second_count of 1
                    // leaves it empty and 0 throws.
                    both_cone_polygons_xyz[a] = new float[i_both_cone_second_count - 1][][][][];

                    for (t = 0; t < i_both_cone_second_count - 1; t++)
                    {
                        both_cone_polygons_xyz[a][t] = new float[i_both_cone_circle_count][][][];

                        for (v = 0; v < i_both_cone_circle_count; v++)
                        {
                            // The current angle's points on rings t and t + 1 are taken before the
                            // branch, because they need no wrap.
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcm, both_cone_peaks_xyz[3][t][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccdr, both_cone_peaks_xyz[3][t + 1][v]);

                            // At the last angle step the next-angle points come from angle 0,
                            // which closes the band.
                            if (v == i_both_cone_circle_count - 1)
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccde_2, both_cone_peaks_xyz[3][t][0]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccdq_2, both_cone_peaks_xyz[3][t + 1][0]);
                            }
                            else
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccde_2, both_cone_peaks_xyz[3][t][v + 1]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccdq_2, both_cone_peaks_xyz[3][t + 1][v + 1]);
                            }

                            // This uses the same diagonal, (t, v) to (t + 1, v + 1), as element 1,
                            // but each triangle is listed in the opposite turn. The first is (t +
                            // 1, v + 1), (t + 1, v), (t, v), and the second is (t, v), (t, v + 1),
                            // (t + 1, v + 1).
                            both_cone_polygons_xyz[a][t][v] = new float[2][][];

                            //４角形要素の１つ目の３角形
                            both_cone_polygons_xyz[a][t][v][0] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][0], ti_ccdq_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][1], ti_ccdr);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][2], ti_rcm);

                            // The band adds 9 floats per triangle, 18 per quad. With 3 rings and 8
                            // steps, that is 2 × 8 quads and 288 in all.
                            both_cone_polygons_xyz_count += 9;

                            //４角形要素の２つ目の３角形
                            both_cone_polygons_xyz[a][t][v][1] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][0], ti_rcm);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][1], ti_ccde_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][2], ti_ccdq_2);

                            both_cone_polygons_xyz_count += 9;
                        }
                    }
                }
                else//下側依存値が0未満の場合
                {
                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号２：復円錐側面
                    ///////////////////////////////////////////////////////////////////
                    a = 2;
                    // When downside_leng is negative, element 2 is the band, read from group 2
                    // instead of group 3. The bound t <= second_count - 2 covers the same range as
                    // t < second_count - 1.
                    both_cone_polygons_xyz[a] = new float[i_both_cone_second_count - 1][][][][];

                    for (t = 0; t <= i_both_cone_second_count - 2; t++)
                    {
                        both_cone_polygons_xyz[a][t] = new float[i_both_cone_circle_count][][][];

                        for (v = 0; v < i_both_cone_circle_count; v++)
                        {
                            // Rings t and t + 1 of group 2 give the two current-angle corners of
                            // the quad.
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccs_3, both_cone_peaks_xyz[2][t][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccu_2, both_cone_peaks_xyz[2][t + 1][v]);

                            // The wrap to angle 0 on the last step closes the band.
                            if (v == i_both_cone_circle_count - 1)
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccp_1, both_cone_peaks_xyz[2][t][0]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccr_2, both_cone_peaks_xyz[2][t + 1][0]);
                            }
                            else
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccp_1, both_cone_peaks_xyz[2][t][v + 1]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccr_2, both_cone_peaks_xyz[2][t + 1][v + 1]);
                            }

                            // The split and turn are the same as element 1: (t, v), (t + 1, v), (t
                            // + 1, v + 1), then (t + 1, v + 1), (t, v + 1), (t, v).
                            both_cone_polygons_xyz[a][t][v] = new float[2][][];

                            //４角形要素の１つ目の３角形
                            both_cone_polygons_xyz[a][t][v][0] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][0], ti_ccs_3);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][1], ti_ccu_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][2], ti_ccr_2);

                            both_cone_polygons_xyz_count += 9;

                            //４角形要素の２つ目の３角形
                            both_cone_polygons_xyz[a][t][v][1] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][0], ti_ccr_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][1], ti_ccp_1);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][2], ti_ccs_3);

                            both_cone_polygons_xyz_count += 9;
                        }
                    }

                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号３：底部
                    ///////////////////////////////////////////////////////////////////
                    a = 3;
                    // The closing fan uses the first point of group 3 as its center. Its ring is
                    // the last ring of group 2 (index second_count - 1), which is the ring where
                    // the element 2 band ends, so the cap and the band share those points.
                    both_cone_polygons_xyz[a] = new float[1][][][][];
                    both_cone_polygons_xyz[a][0] = new float[i_both_cone_circle_count][][][];    //＜circle_num

                    //復円錐の下側部分をセットする
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cs_3, both_cone_peaks_xyz[3][0][0]);

                    for (it = 0; it < i_both_cone_circle_count; it++)
                    {
                        // The fan's ring points come from the last ring of group 2, not from ring
                        // 0 as in the other fans of this branch.
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccl_1, both_cone_peaks_xyz[2][i_both_cone_second_count - 1][it]);

                        // On the last step the neighbour wraps to point 0 of that same last ring.
                        if (it == i_both_cone_circle_count - 1)
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cs_2, both_cone_peaks_xyz[2][i_both_cone_second_count - 1][0]);
                        }
                        else
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cs_2, both_cone_peaks_xyz[2][i_both_cone_second_count - 1][it + 1]);
                        }

                        both_cone_polygons_xyz[a][0][it] = new float[1][][];    //＜triangle_num
                        both_cone_polygons_xyz[a][0][it][0] = new float[3][];
                        // The vertex order is next, current, center.
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][0], ti_cs_2);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][1], ti_ccl_1);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], ti_cs_3);

                        both_cone_polygons_xyz_count += 9;
                    }
                }
            }
            else
            {
                //下部

                //まず構造体のメモリを割り当てし直す
                both_cone_polygons_xyz = new float[4][][][][][];

                ///////////////////////////////////////////////////////////////////
                //作図要素番号０：復円錐側面
                ///////////////////////////////////////////////////////////////////
                a = 0;
                // The lower layout starts with the band over the rings of group 0. The bound i <=
                // first_count - 2 gives the same first_count - 1 rows as the upper element 1, with
                // the same limits on first_count.
                both_cone_polygons_xyz[a] = new float[i_both_cone_first_count - 1][][][][];

                for (i = 0; i <= i_both_cone_first_count - 2; i++)
                {
                    both_cone_polygons_xyz[a][i] = new float[i_both_cone_circle_count][][][];

                    for (v = 0; v < i_both_cone_circle_count; v++)
                    {
                        // Rings i and i + 1 of group 0 give the quad's current-angle corners.
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rck_1, both_cone_peaks_xyz[0][i][v]);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccdn, both_cone_peaks_xyz[0][i + 1][v]);

                        // The last angle step wraps to angle 0 so that the band closes around the
                        // circle.
                        if (v == i_both_cone_circle_count - 1)
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcl, both_cone_peaks_xyz[0][i][0]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccdq_1, both_cone_peaks_xyz[0][i + 1][0]);
                        }
                        else
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcl, both_cone_peaks_xyz[0][i][v + 1]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccdq_1, both_cone_peaks_xyz[0][i + 1][v + 1]);
                        }

                        // The split is (i, v), (i + 1, v), (i + 1, v + 1), then (i + 1, v + 1),
                        // (i, v + 1), (i, v), which is the same diagonal and turn as the upper
                        // element 1.
                        both_cone_polygons_xyz[a][i][v] = new float[2][][];

                        //４角形要素の１つ目の３角形
                        both_cone_polygons_xyz[a][i][v][0] = new float[3][];
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][0], ti_rck_1);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][1], ti_ccdn);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][2], ti_ccdq_1);

                        //４角形要素の２つ目の３角形
                        both_cone_polygons_xyz[a][i][v][1] = new float[3][];
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][0], ti_ccdq_1);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][1], ti_rcl);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][2], ti_rck_1);

                        // The count rises by 18 at once for the quad's two triangles, whereas the
                        // upper layout adds 9 twice. Both layouts therefore count 9 floats per
                        // triangle.
                        both_cone_polygons_xyz_count += 18;
                    }
                }

                ///////////////////////////////////////////////////////////////////
                //作図要素番号１：頂部
                ///////////////////////////////////////////////////////////////////
                a = 1;
                // Element 1 is a fan around the center point peaks[1][0][0]. Its ring is the last
                // ring of group 0 (first_count - 1), where the element 0 band ends, so the fan
                // closes that end of the band.
                both_cone_polygons_xyz[a] = new float[1][][][][];
                both_cone_polygons_xyz[a][0] = new float[i_both_cone_circle_count][][][];    //＜circle_num
                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cce_1, both_cone_peaks_xyz[1][0][0]);

                for (it = 0; it < i_both_cone_circle_count; it++)
                {
                    // Group 0 must hold at least first_count rings for this index; with
                    // first_count 0 the element 0 allocation above would already have thrown.
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccs_1, both_cone_peaks_xyz[0][i_both_cone_first_count - 1][it]);

                    if (it == i_both_cone_circle_count - 1)
                    {
                        // The last step wraps to point 0 of the same ring.
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccs_2, both_cone_peaks_xyz[0][i_both_cone_first_count - 1][0]);
                    }
                    else
                    {
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccs_2, both_cone_peaks_xyz[0][i_both_cone_first_count - 1][it + 1]);
                    }

                    both_cone_polygons_xyz[a][0][it] = new float[1][][];    //＜triangle_num
                    both_cone_polygons_xyz[a][0][it][0] = new float[3][];
                    // The vertex order is current, center, next.
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][0], ti_ccs_1);
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][1], ti_cce_1);
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], ti_ccs_2);
                    both_cone_polygons_xyz_count += 9;
                }

                //下側依存値が0以上の場合
                if (downside_leng >= 0)
                {
                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号２：復円錐側面
                    ///////////////////////////////////////////////////////////////////
                    a = 2;
                    // When downside_leng is zero or more, the lower layout's element 2 is the band
                    // over the rings of group 2, with second_count - 1 rows.
                    both_cone_polygons_xyz[a] = new float[i_both_cone_second_count - 1][][][][];

                    for (i = 0; i <= i_both_cone_second_count - 2; i++)
                    {
                        both_cone_polygons_xyz[a][i] = new float[i_both_cone_circle_count][][][];

                        for (v = 0; v < i_both_cone_circle_count; v++)
                        {
                            // The corners are points (i, v) and (i + 1, v) of group 2; the
                            // next-angle corners follow, with the wrap below.
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cu_1, both_cone_peaks_xyz[2][i][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cu_2, both_cone_peaks_xyz[2][i + 1][v]);

                            // At the last angle step the next angle is 0, which closes the band.
                            if (v == i_both_cone_circle_count - 1)
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cu_3, both_cone_peaks_xyz[2][i][0]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccp_2, both_cone_peaks_xyz[2][i + 1][0]);
                            }
                            else
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cu_3, both_cone_peaks_xyz[2][i][v + 1]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccp_2, both_cone_peaks_xyz[2][i + 1][v + 1]);
                            }

                            // This band is split along the other diagonal, from (i, v + 1) to (i +
                            // 1, v). The first triangle is (i, v + 1), (i + 1, v + 1), (i + 1, v),
                            // and the second is (i + 1, v), (i, v), (i, v + 1).
                            both_cone_polygons_xyz[a][i][v] = new float[2][][];

                            //４角形要素の１つ目の３角形
                            both_cone_polygons_xyz[a][i][v][0] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][0], ti_cu_3);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][1], ti_ccp_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][0][2], ti_cu_2);

                            //４角形要素の２つ目の３角形
                            both_cone_polygons_xyz[a][i][v][1] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][0], ti_cu_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][1], ti_cu_1);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][i][v][1][2], ti_cu_3);

                            // The quad adds 18 floats, nine for each of its two triangles.
                            both_cone_polygons_xyz_count += 18;
                        }
                    }

                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号３：底部
                    ///////////////////////////////////////////////////////////////////
                    a = 3;
                    // Element 3 is the closing fan around peaks[3][0][0]. Its ring is the last
                    // ring of group 2, which the element 2 band ends on.
                    both_cone_polygons_xyz[a] = new float[1][][][][];
                    both_cone_polygons_xyz[a][0] = new float[i_both_cone_circle_count][][][];    //＜circle_num
                    bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_cce_3, both_cone_peaks_xyz[3][0][0]);

                    for (it = 0; it < i_both_cone_circle_count; it++)
                    {
                        // Ring points are read from index second_count - 1 of group 2, so that
                        // group needs at least second_count rings.
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccu_3, both_cone_peaks_xyz[2][i_both_cone_second_count - 1][it]);

                        // On the last step the neighbour wraps to point 0 of the ring.
                        if (it == i_both_cone_circle_count - 1)
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccr_3, both_cone_peaks_xyz[2][i_both_cone_second_count - 1][0]);
                        }
                        else
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_ccr_3, both_cone_peaks_xyz[2][i_both_cone_second_count - 1][it + 1]);
                        }

                        both_cone_polygons_xyz[a][0][it] = new float[1][][];    //＜triangle_num
                        both_cone_polygons_xyz[a][0][it][0] = new float[3][];
                        // The vertex order is current, next, center.
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][0], ti_ccu_3);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][1], ti_ccr_3);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], ti_cce_3);
                        both_cone_polygons_xyz_count += 9;
                    }
                }
                else//下側依存値が0未満の場合
                {
                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号２：底部
                    ///////////////////////////////////////////////////////////////////
                    a = 2;
                    // When downside_leng is negative, element 2 is a fan from the first point of
                    // group 2 to ring 0 of group 3. It writes the vertex slots straight from
                    // both_cone_peaks_xyz, without scratch points, in the order center, current,
                    // next.
                    both_cone_polygons_xyz[a] = new float[1][][][][];
                    both_cone_polygons_xyz[a][0] = new float[i_both_cone_circle_count][][][];    //＜circle_num

                    for (it = 0; it < i_both_cone_circle_count; it++)
                    {
                        both_cone_polygons_xyz[a][0][it] = new float[1][][];    //＜triangle_num
                        both_cone_polygons_xyz[a][0][it][0] = new float[3][];
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][0], both_cone_peaks_xyz[2][0][0]);
                        bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][1], both_cone_peaks_xyz[3][0][it]);

                        // Only the third vertex depends on the wrap: at the last step it is point
                        // 0 of the ring.
                        if (it == i_both_cone_circle_count - 1)
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], both_cone_peaks_xyz[3][0][0]);
                        }
                        else
                        {
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][0][it][0][2], both_cone_peaks_xyz[3][0][it + 1]);
                        }

                        // Each fan triangle adds 9 floats, so 8 angle steps add 72.
                        both_cone_polygons_xyz_count += 9;
                    }

                    ///////////////////////////////////////////////////////////////////
                    //作図要素番号３：復円錐側面
                    ///////////////////////////////////////////////////////////////////
                    a = 3;
                    // Element 3 is the band over the rings of group 3, with rows t = 0 to
                    // second_count - 2, using the same bound rule as the other bands.
                    both_cone_polygons_xyz[a] = new float[i_both_cone_second_count - 1][][][][];

                    for (t = 0; t <= i_both_cone_second_count - 2; t++)
                    {
                        both_cone_polygons_xyz[a][t] = new float[i_both_cone_circle_count][][][];

                        for (v = 0; v < i_both_cone_circle_count; v++)
                        {
                            // Rings t and t + 1 of group 3 give the current-angle corners.
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcc_1, both_cone_peaks_xyz[3][t][v]);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcc_2, both_cone_peaks_xyz[3][t + 1][v]);

                            // The last angle step wraps to angle 0 so that the band closes.
                            if (v == i_both_cone_circle_count - 1)
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcj_1, both_cone_peaks_xyz[3][t][0]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcj_2, both_cone_peaks_xyz[3][t + 1][0]);
                            }
                            else
                            {
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcj_1, both_cone_peaks_xyz[3][t][v + 1]);
                                bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref ti_rcj_2, both_cone_peaks_xyz[3][t + 1][v + 1]);
                            }

                            // The split is (t, v), (t + 1, v), (t + 1, v + 1), then (t + 1, v +
                            // 1), (t, v + 1), (t, v), matching the lower element 0.
                            both_cone_polygons_xyz[a][t][v] = new float[2][][];

                            //４角形要素の１つ目の３角形
                            both_cone_polygons_xyz[a][t][v][0] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][0], ti_rcc_1);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][1], ti_rcc_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][0][2], ti_rcj_2);

                            //４角形要素の２つ目の３角形
                            both_cone_polygons_xyz[a][t][v][1] = new float[3][];
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][0], ti_rcj_2);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][1], ti_rcj_1);
                            bRes = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_polygons_xyz[a][t][v][1][2], ti_rcc_1);

                            // The count rises by 18 per quad. With 3 rings and 8 steps this band
                            // adds 2 × 8 × 18 = 288.
                            both_cone_polygons_xyz_count += 18;
                        }
                    }
                }
            }

            // No path in the method returns false. With circle_count 8, first_count 3 and
            // second_count 3, either layout ends with a count of 720: two fans of 8 triangles plus
            // two bands of 32 triangles make 80 triangles, and 80 × 9 = 720.
            bRes = true;
            return bRes;
        }//手書き：復円錐処理
        #endregion

    }
}
