/*
 * Turns a grid of precomputed vertex points for a two-ended cone figure into line segments, each
 * stored as a pair of XYZ endpoints in a five-level jagged array indexed [step][row][circumference
 * index][endpoint]. both_cone_lines_xyz_generate reads four point groups from both_cone_peaks_xyz.
 * Depending on the upper flag and on the sign of downside_leng, some groups are read only at
 * [0][0] as a single apex, while others are read as rows of rings with one point per
 * circumferential division. Every path fills exactly six steps: fans between an apex and a ring,
 * segments joining the same circumferential index on consecutive rings, and segments around each
 * ring that wrap from the last index back to 0. It also keeps a running total of float values
 * written, six per segment, and the MarshalAs U1 attributes make the bool return and the upper
 * parameter marshal as one byte across an interop boundary.
 */
using System.Runtime.InteropServices;// MarshalAs 属性

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        //-----------------------------------------------------------------
        // 両側延長-錘体線座標配列の生成
        // upper:=true    : 上辺側
        // upper:=false   : 下辺側
        // both_cone_peaks_xyz  : 両側延長-錘体頂点XYZ座標格納用配列
        // downside_leng    : 錘体下部辺高さ
        // i_both_cone_circle_count : 錘体の外周方向の分割数
        // i_both_cone_first_count  : 上辺側の高さ方向の分割数
        // i_both_cone_second_count : 下辺側の高さ方向の分割数
        // both_cone_lines_xyz  : 両側延長-錘体線座標格納用配列
        // both_cone_lines_xyz_count  : 両側延長-錘体線座標格納用配列の座標値の合計数
        //----------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool both_cone_lines_xyz_generate(
            [MarshalAs(UnmanagedType.U1)] bool upper,
            float[][][][] both_cone_peaks_xyz,
            float downside_leng,
            int i_both_cone_circle_count,
            int i_both_cone_first_count,
            int i_both_cone_second_count,
            ref float[][][][][] both_cone_lines_xyz,
            ref int both_cone_lines_xyz_count)
        {
            bool      SUCCESS = true;
            bool      bret;
            // step selects which of the six top-level slots is being filled, iPP is the ring (row)
            // index along the height direction, and iC is the index around the circumference; all
            // three are reused by every block below.
            int       step, iPP, iC;

            // The count is reset because it arrives by ref, so otherwise the caller's incoming
            // value would be added to. Every path ends with the same total, 12 × circle × (first +
            // second) floats: for circle 8, first 3, second 4 the upper path gives 8 + 16 + 24 + 8
            // + 24 + 32 = 112 segments, and 112 × 6 = 672.
            both_cone_lines_xyz_count = 0;
            // The upper flag decides which of groups 0 and 1 is the apex and which holds the
            // rings: with upper true, group 0 is read only at [0][0] and group 1 supplies rings 0
            // to first_count - 1; with upper false the roles swap.
            if (upper == true)
            {   // 上辺側
                // 錘体線座標配列を作成する。
                both_cone_lines_xyz = new float[6][][][][];

                //----- 上辺丸部
                // 錘体線座標配列を作成し、上辺丸部の中心点と、両側延長線座標を格納する。
                step = 0;
                // Step 0 holds a single row: a fan of circle_count segments that all start at the
                // apex both_cone_peaks_xyz[0][0][0] and end at successive points of the first ring
                // of group 1.
                both_cone_lines_xyz[step] = new float[1][][][];
                // Each row holds one entry per circumferential division; with circle_count 0 the
                // row is empty and nothing is added to the count.
                both_cone_lines_xyz[step][0] = new float[i_both_cone_circle_count][][];
                // Each ring read from both_cone_peaks_xyz must hold at least circle_count points,
                // and each ring group at least first_count or second_count rings; shorter source
                // arrays make the indexing throw IndexOutOfRangeException.
                for (iC = 0; iC < i_both_cone_circle_count; iC++)
                { 
                    // Every segment is a two-element array, endpoint [0] and endpoint [1], each
                    // filled through FigureUtilCommon.ArrayNewCopyFloat3 from the matching source
                    // point.
                    both_cone_lines_xyz[step][0][iC] = new float[2][];
                    //両側延長線座標格納用配列 第１
                    bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][0], both_cone_peaks_xyz[0][0][0]);
                    //両側延長線座標格納用配列 第２
                    bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][1],both_cone_peaks_xyz[1][0][iC]);
                    // Two endpoints of three values each add 6 to the running float total.
                    both_cone_lines_xyz_count += 2 * 3;
                }

                //----- ３ヶ所の長辺接続部 
                // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                //-- １ヶ所目  : 弧側より始める
                step = 1;
                // Step 1 has first_count - 1 rows because it joins each ring to the next, leaving
                // one fewer gap than rings. first_count 1 gives zero rows, while first_count 0
                // requests length -1, and the array creation throws OverflowException.
                both_cone_lines_xyz[step] = new float[(i_both_cone_first_count - 1)][][][];
                // The bound iPP <= first_count - 2 keeps iPP + 1 inside the ring range, so the
                // last row reads ring first_count - 1 as its far end.
                for (iPP = 0; (iPP <= (i_both_cone_first_count - 2)); iPP++)
                {
                    both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; iC < i_both_cone_circle_count; iC++)
                    {
                        // Endpoint [0] is point iC on ring iPP and endpoint [1] is the same
                        // circumferential index on ring iPP + 1, giving a line that runs along the
                        // height direction.
                        both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                        //両側延長線座標格納用配列 第１
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[1][iPP][iC]);
                        //両側延長線座標格納用配列 第２
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[1][iPP + 1][iC]);
                        both_cone_lines_xyz_count += 2 * 3;
                    }
                }
                //-- ２ヶ所目  : 背側より始める
                step = 2;
                // Step 2 has one row per ring, first_count rows, because each ring is closed on
                // itself rather than joined to a neighbour.
                both_cone_lines_xyz[step] = new float[i_both_cone_first_count][][][];
                for (iPP = 0; (iPP < i_both_cone_first_count); iPP++)
                {
                    both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {
                        //最終回数のとき
                        if (iC == (i_both_cone_circle_count - 1)) 
                        {
                            // For the last index the second endpoint wraps to point 0 of the same
                            // ring and closes the loop. With circle_count 4 the segments are 0 to
                            // 1, 1 to 2, 2 to 3 and 3 to 0. With circle_count 1 the only segment
                            // starts and ends at point 0.
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[1][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[1][iPP][0]);
                            // The wrapping and non-wrapping cases both add 6 floats, so each ring
                            // contributes 6 × circle_count.
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                        else
                        {// それ以外の最終以外のとき
                            // All other indices join point iC to point iC + 1 on the same ring.
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[1][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[1][iPP][iC + 1]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                    }
                }

                //----- 下辺側 
                if (downside_leng >= 0)
                {   // 下辺側は全部見える場合
                    //-- 下辺丸部
                    // 錘体線座標配列を作成し、下辺丸部の中心点と、両側延長線座標を格納する。
                    step = 3;
                    // With downside_leng zero or positive, group 2 is the apex for the lower part,
                    // read only at [0][0], and group 3 supplies second_count rings. The else
                    // branch below swaps these, so there group 2 holds the rings and group 3 the
                    // apex.
                    both_cone_lines_xyz[step] = new float[1][][][];
                    // Fan from that apex to every point of the first ring of group 3, mirroring
                    // step 0.
                    both_cone_lines_xyz[step][0] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {   
                        both_cone_lines_xyz[step][0][iC] = new float[2][];
                        //両側延長線座標格納用配列 第１
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][0], both_cone_peaks_xyz[2][0][0]);
                        //両側延長線座標格納用配列 第２
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][1], both_cone_peaks_xyz[3][0][iC]);
                        both_cone_lines_xyz_count += 2 * 3;
                    }

                    //-- ３ヶ所の長辺接続部 
                    // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                    //-- １ヶ所目  : 弧側より始める
                    step = 4;
                    // Same pattern as step 1, over the second_count rings of group 3; second_count
                    // 1 leaves this step with no rows.
                    both_cone_lines_xyz[step] = new float[(i_both_cone_second_count - 1)][][][];
                    for (iPP = 0; (iPP <= (i_both_cone_second_count - 2)); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[3][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[3][iPP + 1][iC]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                    }
                    //-- ２ヶ所目  : 背側より始める
                    step = 5;
                    // Step 5 closes each of the second_count rings of group 3, wrapping the last
                    // index back to 0 as in step 2.
                    both_cone_lines_xyz[step] = new float[i_both_cone_second_count][][][];
                    for (iPP = 0; (iPP < i_both_cone_second_count); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            //最終回数のとき
                            if (iC == (i_both_cone_circle_count - 1))
                            {
                                // The last-index segment returns to point 0 of ring iPP in group
                                // 3.
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[3][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[3][iPP][0]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                            else
                            {// それ以外の最終以外のとき
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[3][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[3][iPP][iC + 1]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                }
                else
                {
                    //-- ３ヶ所の長辺接続部 
                    // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                    //-- １ヶ所目  : 弧側より始める
                    step = 3;
                    // In this branch the height lines come first and run through the second_count
                    // rings of group 2 instead of group 3.
                    both_cone_lines_xyz[step] = new float[(i_both_cone_second_count - 1)][][][];
                    for (iPP = 0; (iPP <= (i_both_cone_second_count - 2)); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[2][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[2][iPP + 1][iC]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                    }
                    //-- ２ヶ所目  : 背側より始める
                    step = 4;
                    // Step 4 here is a converging fan. Each segment starts at a point of the last
                    // ring of group 2, index second_count - 1, and ends at the single point
                    // both_cone_peaks_xyz[3][0][0], so the apex follows the rings instead of
                    // preceding them.
                    both_cone_lines_xyz[step] = new float[1][][][];
                    both_cone_lines_xyz[step][0] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {   
                        both_cone_lines_xyz[step][0][iC] = new float[2][];
                        //両側延長線座標格納用配列 第１
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][0], both_cone_peaks_xyz[2][(i_both_cone_second_count - 1)][iC]);
                        //両側延長線座標格納用配列 第２
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][1], both_cone_peaks_xyz[3][0][0]);
                        both_cone_lines_xyz_count += 2 * 3;
                    }

                    //-- ３ヶ所の長辺接続部 
                    // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                    //-- ３ヶ所目  : 弧側は最初にまとめてある
                    step = 5;
                    // Step 5 closes each ring of group 2. Slots 3, 4 and 5 hold height lines, fan
                    // and ring closures in a different order than the other branch, but the floats
                    // added here total the same.
                    both_cone_lines_xyz[step] = new float[i_both_cone_second_count][][][];
                    for (iPP = 0; (iPP < i_both_cone_second_count); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            //最終回数のとき
                            if (iC == (i_both_cone_circle_count - 1))
                            {
                                // Wrap segment from the last point back to point 0 of ring iPP in
                                // group 2.
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[2][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[2][iPP][0]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                            else
                            {// それ以外の最終以外のとき
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[2][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[2][iPP][iC + 1]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                }
            }
            else
            {   // 下辺側
                // 錘体線座標配列を作成する。
                both_cone_lines_xyz = new float[6][][][][];

                //-- ３ヶ所の長辺接続部 
                // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                //-- １ヶ所目  : 弧側より始める
                step = 0;
                // With upper false, group 0 supplies first_count rings and step 0 joins
                // consecutive rings of it, so the height lines come before any fan in this branch.
                both_cone_lines_xyz[step] = new float[(i_both_cone_first_count - 1)][][][];
                for (iPP = 0; (iPP <= (i_both_cone_first_count - 2)); iPP++)
                {
                    both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {
                        both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                        //両側延長線座標格納用配列 第１
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[0][iPP][iC]);
                        //両側延長線座標格納用配列 第２
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[0][iPP + 1][iC]);
                        both_cone_lines_xyz_count += 2 * 3;
                    }
                }
                //-- ２ヶ所目  : 背側より始める
                step = 1;
                // Step 1 fans from the single point both_cone_peaks_xyz[1][0][0] to each point of
                // the last ring of group 0, index first_count - 1. Endpoint [0] is the apex here,
                // unlike the converging fans elsewhere, which put the ring point first.
                both_cone_lines_xyz[step] = new float[1][][][];
                both_cone_lines_xyz[step][0] = new float[i_both_cone_circle_count][][];
                for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                {
                    both_cone_lines_xyz[step][0][iC] = new float[2][];
                    //両側延長線座標格納用配列 第１
                    bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][0], both_cone_peaks_xyz[1][0][0]);
                    //両側延長線座標格納用配列 第２
                    bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][1], both_cone_peaks_xyz[0][(i_both_cone_first_count - 1)][iC]);
                    both_cone_lines_xyz_count += 2 * 3;
                }
                //-- ３ヶ所目  : 弧側は最初にまとめてある
                step = 2;
                // Step 2 closes each of the first_count rings of group 0, wrapping index
                // circle_count - 1 back to 0.
                both_cone_lines_xyz[step] = new float[i_both_cone_first_count][][][];
                for (iPP = 0; (iPP < i_both_cone_first_count); iPP++)
                {
                    both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {
                        //最終回数のとき
                        if (iC == (i_both_cone_circle_count - 1))
                        {
                            // Wrap segment back to point 0 of ring iPP in group 0.
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[0][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[0][iPP][0]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                        else
                        {// それ以外の最終以外のとき
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[0][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[0][iPP][iC + 1]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                    }
                }

                //----- 下辺側 
                if (downside_leng >= 0)
                {   // 下辺側は全部見える場合
                    //-- ３ヶ所の長辺接続部 
                    // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                    //-- １ヶ所目  : 弧側より始める
                    step = 3;
                    // Here, with downside_leng zero or positive, the bottom part uses the layout
                    // of the upper branch's negative case: group 2 holds second_count rings, and
                    // steps 3 to 5 give height lines, a fan into the apex of group 3, and ring
                    // closures.
                    both_cone_lines_xyz[step] = new float[(i_both_cone_second_count - 1)][][][];
                    for (iPP = 0; (iPP <= (i_both_cone_second_count - 2)); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[2][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[2][iPP + 1][iC]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                    }
                    //-- ２ヶ所目  : 背側より始める
                    step = 4;
                    // Converging fan: the ring point comes first and the apex
                    // both_cone_peaks_xyz[3][0][0] second, matching step 4 of the upper branch's
                    // negative case.
                    both_cone_lines_xyz[step] = new float[1][][][];
                    both_cone_lines_xyz[step][0] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {
                        both_cone_lines_xyz[step][0][iC] = new float[2][];
                        //両側延長線座標格納用配列 第１
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][0], both_cone_peaks_xyz[2][(i_both_cone_second_count - 1)][iC]);
                        //両側延長線座標格納用配列 第２
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][1], both_cone_peaks_xyz[3][0][0]);
                        both_cone_lines_xyz_count += 2 * 3;
                    }
                    //-- ３ヶ所目  : 弧側は最初にまとめてある
                    step = 5;
                    // Ring closures for the second_count rings of group 2, with the last index
                    // wrapping to 0.
                    both_cone_lines_xyz[step] = new float[i_both_cone_second_count][][][];
                    for (iPP = 0; (iPP < i_both_cone_second_count); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            //最終回数のとき
                            if (iC == (i_both_cone_circle_count - 1))
                            {
                                // Wrap segment back to point 0 of ring iPP in group 2.
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[2][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[2][iPP][0]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                            else
                            {// それ以外の最終以外のとき
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[2][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[2][iPP][iC + 1]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                }
                else
                {
                    //-- ３ヶ所の長辺接続部 
                    // 錘体線座標配列を作成し、周囲長方向における長体部３ヶ所の接続線の座標を、長体内部における貝殻渦巻線なりに格納する。
                    //-- １ヶ所目  : 弧側より始める
                    step = 3;
                    // With downside_leng negative in this branch, group 2 is the apex and group 3
                    // holds the rings. That is the layout the upper branch uses for zero or
                    // positive values, so the meaning of the sign test is reversed between the two
                    // branches.
                    both_cone_lines_xyz[step] = new float[1][][][];
                    both_cone_lines_xyz[step][0] = new float[i_both_cone_circle_count][][];
                    for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                    {
                        both_cone_lines_xyz[step][0][iC] = new float[2][];
                        //両側延長線座標格納用配列 第１
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][0], both_cone_peaks_xyz[2][0][0]);
                        //両側延長線座標格納用配列 第２
                        bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][0][iC][1], both_cone_peaks_xyz[3][0][iC]);
                        both_cone_lines_xyz_count += 2 * 3;
                    }
                    //-- ２ヶ所目  : 背側より始める
                    step = 4;
                    // Height lines over the second_count rings of group 3, with second_count - 1
                    // rows like every other height-line step.
                    both_cone_lines_xyz[step] = new float[(i_both_cone_second_count - 1)][][][];
                    for (iPP = 0; (iPP <= (i_both_cone_second_count - 2)); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                            //両側延長線座標格納用配列 第１
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[3][iPP][iC]);
                            //両側延長線座標格納用配列 第２
                            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[3][iPP + 1][iC]);
                            both_cone_lines_xyz_count += 2 * 3;
                        }
                    }
                    //-- ３ヶ所目  : 弧側は最初にまとめてある
                    step = 5;
                    // Ring closures for group 3, one row per ring.
                    both_cone_lines_xyz[step] = new float[i_both_cone_second_count][][][];
                    for (iPP = 0; (iPP < i_both_cone_second_count); iPP++)
                    {
                        both_cone_lines_xyz[step][iPP] = new float[i_both_cone_circle_count][][];
                        for (iC = 0; (iC < i_both_cone_circle_count); iC++)
                        {
                            //最終回数のとき
                            if (iC == (i_both_cone_circle_count - 1))
                            {
                                // Wrap segment back to point 0 of ring iPP in group 3.
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[3][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[3][iPP][0]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                            else
                            {// それ以外の最終以外のとき
                                both_cone_lines_xyz[step][iPP][iC] = new float[2][];
                                //両側延長線座標格納用配列 第１
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][0], both_cone_peaks_xyz[3][iPP][iC]);
                                //両側延長線座標格納用配列 第２
                                bret = FigureUtilCommon.ArrayNewCopyFloat3(ref both_cone_lines_xyz[step][iPP][iC][1], both_cone_peaks_xyz[3][iPP][iC + 1]);
                                both_cone_lines_xyz_count += 2 * 3;
                            }
                        }
                    }
                }
            }
            // SUCCESS is never reassigned, so every call that finishes returns true; the segments
            // and the float total reach the caller only through the ref parameters.
            return SUCCESS;
        }
    }
}
