/*
 * Produces three kinds of figure data. The first routine gives normalised (u, v) texture
 * coordinates to the triangles of one half of an elliptical ball. It hands the a == b case to the
 * bowl routine. Otherwise it spreads v by cumulative 3D distances along one meridian of a vertex
 * array built elsewhere, and splits u evenly by column. The second routine builds tube
 * cross-sections around a path that takes one point of a small circle at each ring position, and
 * the third turns its [ring position][tube vertex][x, y, z] output into line segments, so those
 * two are called in that order with the same ring_rotate and tube counts. Each routine reports a
 * running float count, adding 6 per triangle or per segment.
 */
using System;

namespace GraphicFigureTest
{
    /// <summary>
    /// 図の定数管理。座標計算は除く（ConstFigureCommon参照のこと）。
    /// </summary>
    internal sealed partial class ConstFigureData
    {
        /// <summary>
        /// 半楕円球体の各座標取得。
        /// 座標データは0～1に正規化した平面座標(x, y)で返す。三角形１つごとに座標総数を６加算する。
        /// 戻り座標データは、頂部分と周部分の組（合計４要素）
        /// </summary>
        /// <param name="upper">T（上半分）／F（下半分）</param>
        /// <param name="a">楕円球体のX軸半径</param>
        /// <param name="b">楕円球体のY軸半径</param>
        /// <param name="halfellipticalball_peaks_xyz">図の頂点座標</param>
        /// <param name="halfellipticalball_ido_count">緯度線数</param>
        /// <param name="halfellipticalball_keido_count">経度線数</param>
        /// <param name="halfellipticalball_coord_xy">戻りパラメータ（座標）</param>
        /// <param name="halfellipticalball_coord_xy_count">戻りパラメータ（座標総数）</param>
        /// <returns>T</returns>
        public static bool halfellipticalball_coord_xy_generate(
                bool upper,
                float a, float b,
                float[][][][] halfellipticalball_peaks_xyz,
                int halfellipticalball_ido_count,
                int halfellipticalball_keido_count,
                ref float[][][][][][] halfellipticalball_coord_xy,
                ref int halfellipticalball_coord_xy_count)
        {
            // retB collects helper results along the way, but the last statement sets it to true.
            // So a call that returns at all returns true, even when the delegated a == b call
            // reports otherwise.
            bool retB = false;
            // tarF picks which of the four result parts is being built, and tarFCnt is only ever
            // 1, sizing the single-fan cap parts. When a equals b, the delegated call passes
            // keido_count before ido_count, which is the reverse of this method's own parameter
            // order, and b takes no further part.
            int tarF, tarFCnt;

            /* 定数／Constant */
            float keidoAddR = 1.0f / (float)halfellipticalball_keido_count;

            /* ここまで */

            if (upper == true)
            {
                /* 半楕円球体[UP] */
                if (a == b)
                {
                    /* 半楕円球体 a==b [UP]/ bowl structure */
                    retB = ConstFigureData.halfspherebowl_coord_xy_generate(
                                true,
                                a,
                                halfellipticalball_keido_count,
                                halfellipticalball_ido_count,
                                ref halfellipticalball_coord_xy,
                                ref halfellipticalball_coord_xy_count);
                }
                else
                {
                    /* 半楕円球体 a!==b [UP]/ bowl structure */

                    /* 全体最大要素-------ma＝図４体部分（４要素）
                                          halfellipticalball_ido_count
                    */
                    halfellipticalball_coord_xy_count = 0;
                    // The result always has four parts when a differs from b. Parts 0 and 1 are
                    // the top cap fan and the latitude bands. Parts 2 and 3 repeat them with u
                    // mirrored to 1 - u and each triangle's vertex order reversed.
                    halfellipticalball_coord_xy = new float[4][][][][][];

                    /* 値を抽出して型板の中に展開し加工する／上半・天部分 */
                    {
                        /* 線長＝天部分から累計し、総長で除算 tarLen＝総長の逆数／tarLenEach＝累計長 */
                        float hoiIdoCvwF, hoiIdoCvwTarLen, hoiIdoCvwTarLenEachSumUp,
                            hoiIdoCvwBeforeX, hoiIdoCvwBeforeY, hoiIdoCvwBeforeZ,
                            hoiIdoCvwAfterX, hoiIdoCvwAfterY, hoiIdoCvwAfterZ,
                            hoixCvwX, hoixCvwY, hoixCvwZ;
                        // Entry i holds the distance from the apex along the first meridian to
                        // ring i's first vertex. Later it is divided by the total, so the last
                        // ring maps to v = 1.
                        float[] hoiIdoCvwTarLenEach = new float[halfellipticalball_ido_count];
                        {
                            /*
                                天頂点から１番線を結合。
                            */
                            hoiIdoCvwTarLenEachSumUp = 0.0f;
                            // This reads the apex from peaks[0][0][0]; the ring vertices are read
                            // from peaks[1][i][0]. Only vertex 0 of each ring is used, so v
                            // follows a single meridian.
                            hoiIdoCvwAfterX = halfellipticalball_peaks_xyz[0][0][0][0];
                            // After starts at the apex, so the first pass measures the apex to
                            // ring 0. Entry 0 therefore holds that first distance rather than
                            // zero, and ring 0 gets a v above 0.
                            hoiIdoCvwAfterY = halfellipticalball_peaks_xyz[0][0][0][1];
                            hoiIdoCvwAfterZ = halfellipticalball_peaks_xyz[0][0][0][2];

                            // There is one pass per ring, so ido_count passes fill all ido_count
                            // entries. Each pass shifts the last point into Before, loads the next
                            // ring into After, and adds the straight-line distance between them.
                            for (int hoiIdoCvwI = 0; hoiIdoCvwI < halfellipticalball_ido_count; hoiIdoCvwI++)
                            {
                                // Before takes the point reached in the previous pass, so the
                                // segments chain apex, ring 0, ring 1 and onward without reading
                                // any ring twice.
                                hoiIdoCvwBeforeX = hoiIdoCvwAfterX;
                                hoiIdoCvwBeforeY = hoiIdoCvwAfterY;
                                hoiIdoCvwBeforeZ = hoiIdoCvwAfterZ;

                                // peaks[1] must hold at least ido_count rings, and each needs a
                                // vertex 0 with at least three components.
                                hoiIdoCvwAfterX = halfellipticalball_peaks_xyz[1][hoiIdoCvwI][0][0];
                                hoiIdoCvwAfterY = halfellipticalball_peaks_xyz[1][hoiIdoCvwI][0][1];
                                hoiIdoCvwAfterZ = halfellipticalball_peaks_xyz[1][hoiIdoCvwI][0][2];

                                // The direction of the difference does not matter, since only the
                                // squares of its components are summed.
                                hoixCvwX = hoiIdoCvwBeforeX - hoiIdoCvwAfterX;
                                hoixCvwY = hoiIdoCvwBeforeY - hoiIdoCvwAfterY;
                                hoixCvwZ = hoiIdoCvwBeforeZ - hoiIdoCvwAfterZ;

                                // Segment lengths of 1, 1 and 2 give cumulative values 1, 2 and 4.
                                // After dividing by the total of 4, the rings get v = 0.25, 0.5
                                // and 1.0.
                                hoiIdoCvwF = (float)(System.Math.Sqrt((hoixCvwX * hoixCvwX) + (hoixCvwY * hoixCvwY) + (hoixCvwZ * hoixCvwZ)));

                                // After the last pass this sum is the full meridian length from
                                // the apex to the final ring. It is the divisor for every v below.
                                hoiIdoCvwTarLenEachSumUp = hoiIdoCvwTarLenEachSumUp + hoiIdoCvwF;
                                // Entries never decrease, because each pass adds a non-negative
                                // length, so v never decreases from one ring to the next.
                                hoiIdoCvwTarLenEach[hoiIdoCvwI] = hoiIdoCvwTarLenEachSumUp;
                            }
                        }
                        // The reciprocal is taken once and then multiplied. A zero total length
                        // gives float infinity rather than an exception.
                        hoiIdoCvwTarLen = 1.0f / hoiIdoCvwTarLenEachSumUp;

                        /* 降球線型板－[降:0] */
                        tarF = 0;
                        // The cap is a single fan, so this part's first dimension is 1 and all
                        // keido_count triangles sit under index 0.
                        tarFCnt = 1;
                        halfellipticalball_coord_xy[tarF] = new float[tarFCnt][][][][];

                        /* 型板------------mata、型板半球 */
                        halfellipticalball_coord_xy[tarF][0] = new float[halfellipticalball_keido_count][][][];
                        // There is one triangle per longitude column, so keido_count triangles
                        // cover the cap from u = 0 to u = 1.
                        for (int hoiIdoTeiH = 0; hoiIdoTeiH < halfellipticalball_keido_count; hoiIdoTeiH++)
                        {
                            /* 型板------------mata、地上天下部分 */
                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH] = new float[1][][];

                            // A cap cell holds one triangle of three (u, v) points, whereas a band
                            // cell below holds two.
                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0] = new float[3][];
                            float[] hoiIdoCwvWXY = new float[2];
                            // Column h starts at h * keidoAddR; with keido_count = 8, column 3
                            // starts at 0.375 and ends at 0.5. A keido_count of 0 makes keidoAddR
                            // infinite, but then no column loop runs.
                            hoiIdoCwvWXY[0] = (float)(keidoAddR * (float)hoiIdoTeiH);
                            // Both base corners sit on ring 0's v, and the third corner is the
                            // apex at v = 0. This needs ido_count of at least 1, because entry [0]
                            // is read.
                            hoiIdoCwvWXY[1] = (float)(hoiIdoCvwTarLenEach[0] * hoiIdoCvwTarLen);

                            // WXY1 shares ring 0's v with WXY, so each cap triangle has a level
                            // base in texture space and its tip at v = 0.
                            float[] hoiIdoCwvWXY1 = new float[2];
                            // The right corner of column h equals the left corner of column h + 1,
                            // so neighbouring cap triangles meet exactly. The last column ends at
                            // keido_count * keidoAddR, which is 1 up to float rounding.
                            hoiIdoCwvWXY1[0] = (float)(keidoAddR * (float)(hoiIdoTeiH + 1));
                            hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLenEach[0] * hoiIdoCvwTarLen);

                            float[] hoiIdoCwvWXY2 = new float[2];
                            // With keido_count = 4 and column 1, the base spans u 0.25 to 0.5 and
                            // the apex sits at u 0.375. This keeps the apex texel centred over its
                            // column.
                            hoiIdoCwvWXY2[0] = (float)(((hoiIdoCwvWXY[0] + hoiIdoCwvWXY1[0]) / 2.0f));
                            // v = 0 matches the origin of the distance sums, which start from the
                            // apex.
                            hoiIdoCwvWXY2[1] = 0.0f;

                            /* 配列 */
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][0], hoiIdoCwvWXY2);
                            // Corners go in as apex, left base, right base. Each slot is filled by
                            // ref through FigureUtilCommon.ArrayNewCopyFloat2, and new local
                            // arrays are made for every column.
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][1], hoiIdoCwvWXY);
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][2], hoiIdoCwvWXY1);
                            // Each triangle adds 6 to the count: 3 vertices of 2 floats each.
                            halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                        }

                        /* 降球周型板－[降:1] */
                        tarF = 1;
                        // There are ido_count - 1 bands between consecutive rings. With ido_count
                        // = 1 this part is empty and only the caps are produced.
                        halfellipticalball_coord_xy[tarF] = new float[halfellipticalball_ido_count - 1][][][][];
                        // Band hoiIdoTeiV joins ring hoiIdoTeiV to ring hoiIdoTeiV + 1, so the
                        // last band reaches entry ido_count - 1, the final ring at v = 1.
                        for (int hoiIdoTeiV = 0; hoiIdoTeiV <= halfellipticalball_ido_count - 2; hoiIdoTeiV++)
                        {
                            // Each band row has one cell per longitude column, and each cell is a
                            // quad split into two triangles.
                            halfellipticalball_coord_xy[tarF][hoiIdoTeiV] = new float[halfellipticalball_keido_count][][][];
                            // The last column ends at u = 1 instead of wrapping to 0. So the seam
                            // where the first and last columns meet carries both u = 0 and u = 1.
                            for (int hoiKeidoTeiH = 0; hoiKeidoTeiH < halfellipticalball_keido_count; hoiKeidoTeiH++)
                            {
                                {
                                    float[] hoiIdoCwvWXY1 = new float[2];
                                    hoiIdoCwvWXY1[0] = (float)(keidoAddR * (float)hoiKeidoTeiH);
                                    // WXY1 and WXY3 lie on ring hoiIdoTeiV, and WXY2 and WXY4 lie
                                    // on the next ring. Column u runs from h/keido to (h+1)/keido.
                                    hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLenEach[hoiIdoTeiV] * hoiIdoCvwTarLen);

                                    float[] hoiIdoCwvWXY2 = new float[2];
                                    hoiIdoCwvWXY2[0] = (float)(keidoAddR * (float)hoiKeidoTeiH);
                                    // With entries 1, 2 and 4 and a total of 4, band 0 spans v
                                    // 0.25 to 0.5 and band 1 spans 0.5 to 1.0.
                                    hoiIdoCwvWXY2[1] = (float)(hoiIdoCvwTarLenEach[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLen);

                                    float[] hoiIdoCwvWXY3 = new float[2];
                                    hoiIdoCwvWXY3[0] = (float)(keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY3[1] = (float)(hoiIdoCvwTarLenEach[hoiIdoTeiV] * hoiIdoCvwTarLen);

                                    float[] hoiIdoCwvWXY4 = new float[2];
                                    hoiIdoCwvWXY4[0] = (float)(keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY4[1] = (float)(hoiIdoCvwTarLenEach[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLen);

                                    /* 降球周型板／ペア（１／２ペア＝６＝３＋３） */
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH] = new float[2][][];
                                    // The first triangle is WXY1, WXY2, WXY4: left on ring
                                    // hoiIdoTeiV, left on the next ring, then right on the next
                                    // ring.
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0] = new float[3][];

                                    /* 型板------------ma１対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][0], hoiIdoCwvWXY1);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][1], hoiIdoCwvWXY2);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][2], hoiIdoCwvWXY4);

                                    // Each quad adds 12 in two steps of 6, so a full band adds 12
                                    // * keido_count.
                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;

                                    // The second triangle WXY4, WXY3, WXY1 shares the WXY1 to WXY4
                                    // diagonal with the first. So the pair tiles the quad without
                                    // overlap, and both triangles wind the same way in (u, v).
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1] = new float[3][];

                                    /* 型板------------ma２対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][0], hoiIdoCwvWXY4);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][1], hoiIdoCwvWXY3);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][2], hoiIdoCwvWXY1);

                                    // With keido_count = 4 and ido_count = 3, the upper half ends
                                    // at 24 + 96 + 24 + 96 = 240 after parts 0 to 3.
                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                                }
                            }
                        }

                        /* 降球線型板－[降:2] */
                        tarF = 2;
                        // Part 2 is a second cap fan over the same v values. It is built again
                        // rather than copied from part 0, so a change to one cap's v or apex rule
                        // must be repeated in the other.
                        tarFCnt = 1;
                        halfellipticalball_coord_xy[tarF] = new float[tarFCnt][][][][];

                        /* 型板------------mata、型板半球 */
                        halfellipticalball_coord_xy[tarF][0] = new float[halfellipticalball_keido_count][][][];
                        // The column range is the same as part 0, so both caps hold keido_count
                        // triangles.
                        for (int hoiIdoTeiH = 0; hoiIdoTeiH < halfellipticalball_keido_count; hoiIdoTeiH++)
                        {
                            /* 型板------------mata、地上天下部分 */
                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH] = new float[1][][];

                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0] = new float[3][];
                            float[] hoiIdoCwvWXY = new float[2];
                            // This mirrors u as 1 - u. Column 0 spans u 1.0 down to 0.75 when
                            // keido_count = 4.
                            hoiIdoCwvWXY[0] = (float)(1 - keidoAddR * (float)hoiIdoTeiH);
                            hoiIdoCwvWXY[1] = (float)(hoiIdoCvwTarLenEach[0] * hoiIdoCvwTarLen);

                            float[] hoiIdoCwvWXY1 = new float[2];
                            hoiIdoCwvWXY1[0] = (float)(1 - keidoAddR * (float)(hoiIdoTeiH + 1));
                            hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLenEach[0] * hoiIdoCvwTarLen);

                            float[] hoiIdoCwvWXY2 = new float[2];
                            // The apex u is still the column midpoint, now of the mirrored bounds;
                            // with keido_count = 4, column 0 puts it at 0.875.
                            hoiIdoCwvWXY2[0] = (float)(((hoiIdoCwvWXY[0] + hoiIdoCwvWXY1[0]) / 2.0f));
                            hoiIdoCwvWXY2[1] = 0.0f;

                            /* 配列 */
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][0], hoiIdoCwvWXY1);
                            // Corners go in as WXY1, WXY, apex, which is the exact reverse of part
                            // 0's apex, WXY, WXY1.
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][1], hoiIdoCwvWXY);
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][2], hoiIdoCwvWXY2);
                            // This loop adds another 6 * keido_count, the same amount as part 0.
                            halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                        }

                        /* 降球周型板－[降:3] */
                        tarF = 3;
                        // This has the same band count as part 1, so ido_count = 1 also leaves
                        // this part empty.
                        halfellipticalball_coord_xy[tarF] = new float[halfellipticalball_ido_count - 1][][][][];
                        for (int hoiIdoTeiV = 0; hoiIdoTeiV <= halfellipticalball_ido_count - 2; hoiIdoTeiV++)
                        {
                            halfellipticalball_coord_xy[tarF][hoiIdoTeiV] = new float[halfellipticalball_keido_count][][][];
                            for (int hoiKeidoTeiH = 0; hoiKeidoTeiH < halfellipticalball_keido_count; hoiKeidoTeiH++)
                            {
                                {
                                    float[] hoiIdoCwvWXY1 = new float[2];
                                    // These are mirrored u values for the bands. The vertex order
                                    // below is the reverse of part 1's.
                                    hoiIdoCwvWXY1[0] = (float)(1 - keidoAddR * (float)hoiKeidoTeiH);
                                    hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLenEach[hoiIdoTeiV] * hoiIdoCvwTarLen);

                                    float[] hoiIdoCwvWXY2 = new float[2];
                                    hoiIdoCwvWXY2[0] = (float)(1 - keidoAddR * (float)hoiKeidoTeiH);
                                    // With keido_count = 4, column 1 spans u 0.75 down to 0.5,
                                    // between the same two v values that part 1's column 1 uses.
                                    hoiIdoCwvWXY2[1] = (float)(hoiIdoCvwTarLenEach[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLen);

                                    float[] hoiIdoCwvWXY3 = new float[2];
                                    hoiIdoCwvWXY3[0] = (float)(1 - keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY3[1] = (float)(hoiIdoCvwTarLenEach[hoiIdoTeiV] * hoiIdoCvwTarLen);

                                    float[] hoiIdoCwvWXY4 = new float[2];
                                    hoiIdoCwvWXY4[0] = (float)(1 - keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY4[1] = (float)(hoiIdoCvwTarLenEach[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLen);

                                    /* 降球周型板／ペア（１／２ペア＝６＝３＋３） */
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH] = new float[2][][];
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0] = new float[3][];

                                    /* 型板------------ma１対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][0], hoiIdoCwvWXY4);
                                    // The first triangle WXY4, WXY2, WXY1 is part 1's first
                                    // triangle read backwards.
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][1], hoiIdoCwvWXY2);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][2], hoiIdoCwvWXY1);

                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;

                                    // The second triangle WXY1, WXY3, WXY4 reverses part 1's
                                    // second triangle. The pair still meets along the WXY1 to WXY4
                                    // diagonal.
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1] = new float[3][];

                                    /* 型板------------ma２対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][0], hoiIdoCwvWXY1);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][1], hoiIdoCwvWXY3);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][2], hoiIdoCwvWXY4);

                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                /* 半楕円球体[DOWN] */
                if (a == b)
                {
                    /* 半楕円球体 a==b [down]/ bowl structure */
                    retB = ConstFigureData.halfspherebowl_coord_xy_generate(
                                false,
                                a,
                                halfellipticalball_keido_count,
                                halfellipticalball_ido_count,
                                ref halfellipticalball_coord_xy,
                                ref halfellipticalball_coord_xy_count);
                }
                else
                {
                    /* 半楕円球体 a!==b [down]/ bowl structure */

                    /* 全体最大要素-------ma＝図４体部分（４要素）
                                          halfellipticalball_ido_count
                    */
                    halfellipticalball_coord_xy_count = 0;
                    // The lower half resets the count and fills the same four-part shape. It
                    // measures v along the chain peaks[0][i][0] instead of starting from an apex.
                    halfellipticalball_coord_xy = new float[4][][][][][];
                    /* 値を抽出して型板の中に展開し加工する／下半・底部分 */
                    {
                        /* 線長を累計し、総長で除算 tarLenRate＝総長の逆数／tarLen＝累計長 */
                        float hoiIdoCvwF;
                        // For the lower half, v runs from the first vertex of ring 0 at v = 0 down
                        // the chain of peaks[0][i][0]. The last segment from ring ido_count - 1 to
                        // peaks[1][0][0] ends at v = 1.
                        float hoiIdoCvwTarLenEachSumDwn;
                        // This is the reciprocal of the whole length, closing segment included. A
                        // zero total makes it infinite instead of throwing.
                        float hoiIdoCvwTarLenRate;
                        // This array has one extra slot. Slot 0 is fixed at 0.0 and slot ido_count
                        // at 1.0; slots 1 to ido_count - 1 hold raw cumulative lengths, not yet
                        // normalised.
                        float[] hoiIdoCvwTarLen =
                           new float[halfellipticalball_ido_count + 1];

                        {
                            // These difference components are local to the first pass; the second
                            // pass declares its own.
                            float hoixCvwX, hoixCvwY, hoixCvwZ;

                            /*
                                ０番線結合＋１番線先頭までの総長。
                            */
                            int hoiIdoCvwI;
                            // This starts at zero so the first pass totals from scratch. It is
                            // reset again before the second pass reuses it for running sums.
                            hoiIdoCvwTarLenEachSumDwn = 0.0f;
                            // The first pass only totals the lengths. The second pass below
                            // recomputes the same segments to record running sums, so the two
                            // passes must cover identical index ranges.
                            for (hoiIdoCvwI = 0; hoiIdoCvwI < halfellipticalball_ido_count - 1; hoiIdoCvwI++)
                            {
                                // Segment i runs from ring i to ring i + 1 in peaks[0], using only
                                // vertex 0 of each. So ido_count rings give ido_count - 1
                                // segments.
                                hoixCvwX = halfellipticalball_peaks_xyz[0][(hoiIdoCvwI + 1)][0][0] - halfellipticalball_peaks_xyz[0][hoiIdoCvwI][0][0];
                                hoixCvwY = halfellipticalball_peaks_xyz[0][(hoiIdoCvwI + 1)][0][1] - halfellipticalball_peaks_xyz[0][hoiIdoCvwI][0][1];
                                hoixCvwZ = halfellipticalball_peaks_xyz[0][(hoiIdoCvwI + 1)][0][2] - halfellipticalball_peaks_xyz[0][hoiIdoCvwI][0][2];
                                hoiIdoCvwF = (float)(System.Math.Sqrt((hoixCvwX * hoixCvwX) + (hoixCvwY * hoixCvwY) + (hoixCvwZ * hoixCvwZ)));
                                hoiIdoCvwTarLenEachSumDwn = hoiIdoCvwTarLenEachSumDwn + hoiIdoCvwF;
                            }
                            // The closing segment is counted in the total but gets no slot of its
                            // own. This is why the last ring's v stays below 1 and the cap reaches
                            // 1.0.
                            hoixCvwX = halfellipticalball_peaks_xyz[0][halfellipticalball_ido_count - 1][0][0] - halfellipticalball_peaks_xyz[1][0][0][0];
                            // The closing segment reads vertex 0 of peaks[1][0], so peaks[1] must
                            // hold at least one ring even when ido_count is 1.
                            hoixCvwY = halfellipticalball_peaks_xyz[0][halfellipticalball_ido_count - 1][0][1] - halfellipticalball_peaks_xyz[1][0][0][1];
                            hoixCvwZ = halfellipticalball_peaks_xyz[0][halfellipticalball_ido_count - 1][0][2] - halfellipticalball_peaks_xyz[1][0][0][2];
                            hoiIdoCvwF = (float)(System.Math.Sqrt((hoixCvwX * hoixCvwX) + (hoixCvwY * hoixCvwY) + (hoixCvwZ * hoixCvwZ)));
                            // With ido_count = 1 the loop above runs no passes, and the total is
                            // the closing length alone.
                            hoiIdoCvwTarLenEachSumDwn = hoiIdoCvwTarLenEachSumDwn + hoiIdoCvwF;
                        }
                        // Suppose segments of 1 and 1 lie between three rings and the closing
                        // segment is 2. The total is 4, so the rings get v = 0, 0.25 and 0.5, and
                        // the cap tip gets v = 1.
                        hoiIdoCvwTarLenRate = 1.0f / hoiIdoCvwTarLenEachSumDwn;
                        // Slot 0 stands for the first ring itself, so band 0 always starts at v =
                        // 0.
                        hoiIdoCvwTarLen[0] = 0.0f;
                        // Slot ido_count is preset to 1.0 but is never multiplied by the rate
                        // below. The bands read only slots up to ido_count - 1.
                        hoiIdoCvwTarLen[halfellipticalball_ido_count] = 1.0f;
                        {
                            float hoixCvwX, hoixCvwY, hoixCvwZ;
                            // This reset lets the second pass rebuild the running sums from zero.
                            // Without it, every slot would be offset by the full total.
                            hoiIdoCvwTarLenEachSumDwn = 0.0f;

                            int hoiIdoCvwI;
                            // ido_count - 1 passes fill slots 1 to ido_count - 1 with the same
                            // segments that the first pass summed.
                            for (hoiIdoCvwI = 0; hoiIdoCvwI < halfellipticalball_ido_count - 1; hoiIdoCvwI++)
                            {
                                hoixCvwX = halfellipticalball_peaks_xyz[0][(hoiIdoCvwI + 1)][0][0] - halfellipticalball_peaks_xyz[0][hoiIdoCvwI][0][0];
                                hoixCvwY = halfellipticalball_peaks_xyz[0][(hoiIdoCvwI + 1)][0][1] - halfellipticalball_peaks_xyz[0][hoiIdoCvwI][0][1];
                                hoixCvwZ = halfellipticalball_peaks_xyz[0][(hoiIdoCvwI + 1)][0][2] - halfellipticalball_peaks_xyz[0][hoiIdoCvwI][0][2];

                                hoiIdoCvwF = (float)(System.Math.Sqrt((hoixCvwX * hoixCvwX) + (hoixCvwY * hoixCvwY) + (hoixCvwZ * hoixCvwZ)));

                                hoiIdoCvwTarLenEachSumDwn = hoiIdoCvwTarLenEachSumDwn + hoiIdoCvwF;
                                // The loop stores into i + 1, which leaves slot 0 at its preset
                                // zero. Each stored value is a distance, not yet a fraction of the
                                // total.
                                hoiIdoCvwTarLen[(hoiIdoCvwI + 1)] = hoiIdoCvwTarLenEachSumDwn;
                            }
                        }

                        /* 降球線型板－[降:0] */
                        tarF = 0;
                        // On the lower half the bands come first in part 0 and the cap fan second
                        // in part 1, the reverse of the upper half's order.
                        halfellipticalball_coord_xy[tarF] = new float[halfellipticalball_ido_count - 1][][][][];
                        // The loop bounds match the upper half's band parts, so ido_count = 1
                        // again gives an empty band part.
                        for (int hoiIdoTeiV = 0; hoiIdoTeiV <= halfellipticalball_ido_count - 2; hoiIdoTeiV++)
                        {
                            halfellipticalball_coord_xy[tarF][hoiIdoTeiV] = new float[halfellipticalball_keido_count][][][];
                            for (int hoiKeidoTeiH = 0; hoiKeidoTeiH < halfellipticalball_keido_count; hoiKeidoTeiH++)
                            {
                                {
                                    float[] hoiIdoCwvWXY1 = new float[2];
                                    hoiIdoCwvWXY1[0] = (float)(keidoAddR * (float)hoiKeidoTeiH);
                                    // A slot value is multiplied by the rate only at use. Band
                                    // hoiIdoTeiV spans v from slot hoiIdoTeiV to slot hoiIdoTeiV +
                                    // 1.
                                    hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLen[hoiIdoTeiV] * hoiIdoCvwTarLenRate);

                                    float[] hoiIdoCwvWXY2 = new float[2];
                                    hoiIdoCwvWXY2[0] = (float)(keidoAddR * (float)hoiKeidoTeiH);
                                    // In the 1, 1, 2 example the slots are 0, 1 and 2 and the rate
                                    // is 0.25. So band 0 spans v 0 to 0.25 and band 1 spans 0.25
                                    // to 0.5.
                                    hoiIdoCwvWXY2[1] = (float)(hoiIdoCvwTarLen[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLenRate);

                                    float[] hoiIdoCwvWXY3 = new float[2];
                                    hoiIdoCwvWXY3[0] = (float)(keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY3[1] = (float)(hoiIdoCvwTarLen[hoiIdoTeiV] * hoiIdoCvwTarLenRate);

                                    float[] hoiIdoCwvWXY4 = new float[2];
                                    hoiIdoCwvWXY4[0] = (float)(keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY4[1] = (float)(hoiIdoCvwTarLen[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLenRate);

                                    /* 降球周型板／ペア（１／２ペア＝６＝３＋３） */
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH] = new float[2][][];
                                    // The two triangles use the same corner order as the upper
                                    // half's part 1, so the tiling and the shared WXY1 to WXY4
                                    // diagonal are the same.
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0] = new float[3][];

                                    /* 型板------------ma１対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][0], hoiIdoCwvWXY1);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][1], hoiIdoCwvWXY2);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][2], hoiIdoCwvWXY4);

                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;

                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1] = new float[3][];

                                    /* 型板------------ma２対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][0], hoiIdoCwvWXY4);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][1], hoiIdoCwvWXY3);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][2], hoiIdoCwvWXY1);

                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                                }
                            }
                        }

                        /* 降球線型板－[降:1] */
                        tarF = 1;
                        // This is a single fan again; it closes the last ring onto the tip at v =
                        // 1.
                        tarFCnt = 1;
                        halfellipticalball_coord_xy[tarF] = new float[tarFCnt][][][][];

                        /* 型板------------mata、型板半球 */
                        halfellipticalball_coord_xy[tarF][0] = new float[halfellipticalball_keido_count][][][];
                        for (int hoiIdoTeiH = 0; hoiIdoTeiH < halfellipticalball_keido_count; hoiIdoTeiH++)
                        {
                            /* 型板------------mata、地上天下部分 */
                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH] = new float[1][][];

                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0] = new float[3][];
                            float[] hoiIdoCwvWXY = new float[2];
                            hoiIdoCwvWXY[0] = (float)(keidoAddR * (float)hoiIdoTeiH);
                            // Both base corners use the last ring's v, and the tip is fixed at v =
                            // 1.0, which stands for the end point of the closing segment.
                            hoiIdoCwvWXY[1] = (float)(hoiIdoCvwTarLen[halfellipticalball_ido_count - 1] * hoiIdoCvwTarLenRate);

                            float[] hoiIdoCwvWXY1 = new float[2];
                            hoiIdoCwvWXY1[0] = (float)(keidoAddR * (float)(hoiIdoTeiH + 1));
                            // In the example, slot ido_count - 1 holds 2, and 2 * 0.25 gives a
                            // base v of 0.5. The tip at 1.0 then spans the remaining half of the
                            // texture.
                            hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLen[halfellipticalball_ido_count - 1] * hoiIdoCvwTarLenRate);

                            float[] hoiIdoCwvWXY2 = new float[2];
                            // The tip u is the midpoint of the column. For example, a column from
                            // 0.5 to 0.75 puts the tip at 0.625.
                            hoiIdoCwvWXY2[0] = (float)(((hoiIdoCwvWXY[0] + hoiIdoCwvWXY1[0]) / 2.0f));
                            hoiIdoCwvWXY2[1] = 1.0f;

                            /* 配列 */
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][0], hoiIdoCwvWXY1);
                            // Corners go in as WXY1, WXY, tip. These are the same roles and order
                            // as the upper half's part 2, but u is not mirrored.
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][1], hoiIdoCwvWXY);
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][2], hoiIdoCwvWXY2);
                            halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                        }

                        /* 降球周型板－[降:2] */
                        tarF = 2;
                        // The lower half's second band set keeps u unmirrored, unlike the upper
                        // half. Only the vertex order is reversed, giving the opposite facing over
                        // the same area.
                        halfellipticalball_coord_xy[tarF] = new float[halfellipticalball_ido_count - 1][][][][];
                        // The bounds and v values match part 0, and only the triangle corner order
                        // below differs.
                        for (int hoiIdoTeiV = 0; hoiIdoTeiV <= halfellipticalball_ido_count - 2; hoiIdoTeiV++)
                        {
                            halfellipticalball_coord_xy[tarF][hoiIdoTeiV] = new float[halfellipticalball_keido_count][][][];
                            for (int hoiKeidoTeiH = 0; hoiKeidoTeiH < halfellipticalball_keido_count; hoiKeidoTeiH++)
                            {
                                {
                                    float[] hoiIdoCwvWXY1 = new float[2];
                                    hoiIdoCwvWXY1[0] = (float)(keidoAddR * (float)hoiKeidoTeiH);
                                    hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLen[hoiIdoTeiV] * hoiIdoCvwTarLenRate);

                                    float[] hoiIdoCwvWXY2 = new float[2];
                                    hoiIdoCwvWXY2[0] = (float)(keidoAddR * (float)hoiKeidoTeiH);
                                    hoiIdoCwvWXY2[1] = (float)(hoiIdoCvwTarLen[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLenRate);

                                    float[] hoiIdoCwvWXY3 = new float[2];
                                    hoiIdoCwvWXY3[0] = (float)(keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY3[1] = (float)(hoiIdoCvwTarLen[hoiIdoTeiV] * hoiIdoCvwTarLenRate);

                                    float[] hoiIdoCwvWXY4 = new float[2];
                                    hoiIdoCwvWXY4[0] = (float)(keidoAddR * (float)(hoiKeidoTeiH + 1));
                                    hoiIdoCwvWXY4[1] = (float)(hoiIdoCvwTarLen[(hoiIdoTeiV + 1)] * hoiIdoCvwTarLenRate);

                                    /* 降球周型板／ペア（１／２ペア＝６＝３＋３） */
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH] = new float[2][][];
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0] = new float[3][];

                                    /* 型板------------ma１対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][0], hoiIdoCwvWXY4);
                                    // The first triangle WXY4, WXY2, WXY1 reverses part 0's first
                                    // triangle, as the upper half's part 3 does for its part 1.
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][1], hoiIdoCwvWXY2);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][0][2], hoiIdoCwvWXY1);

                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;

                                    // The second triangle WXY1, WXY3, WXY4 reverses part 0's
                                    // second. The pair still meets along the WXY1 to WXY4
                                    // diagonal.
                                    halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1] = new float[3][];

                                    /* 型板------------ma２対１、型板半球 */
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][0], hoiIdoCwvWXY1);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][1], hoiIdoCwvWXY3);
                                    retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][hoiIdoTeiV][hoiKeidoTeiH][1][2], hoiIdoCwvWXY4);

                                    halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                                }
                            }
                        }

                        /* 降球線型板－[降:3] */
                        tarF = 3;
                        // The second tip fan uses the same corners as part 1. Its order is tip,
                        // WXY, WXY1, the reverse of part 1's WXY1, WXY, tip.
                        tarFCnt = 1;
                        halfellipticalball_coord_xy[tarF] = new float[tarFCnt][][][][];

                        /* 型板------------mata、型板半球 */
                        halfellipticalball_coord_xy[tarF][0] = new float[halfellipticalball_keido_count][][][];
                        for (int hoiIdoTeiH = 0; hoiIdoTeiH < halfellipticalball_keido_count; hoiIdoTeiH++)
                        {
                            /* 型板------------mata、地上天下部分 */
                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH] = new float[1][][];

                            halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0] = new float[3][];
                            float[] hoiIdoCwvWXY = new float[2];
                            hoiIdoCwvWXY[0] = (float)(keidoAddR * (float)hoiIdoTeiH);
                            hoiIdoCwvWXY[1] = (float)(hoiIdoCvwTarLen[halfellipticalball_ido_count - 1] * hoiIdoCvwTarLenRate);

                            float[] hoiIdoCwvWXY1 = new float[2];
                            hoiIdoCwvWXY1[0] = (float)(keidoAddR * (float)(hoiIdoTeiH + 1));
                            hoiIdoCwvWXY1[1] = (float)(hoiIdoCvwTarLen[halfellipticalball_ido_count - 1] * hoiIdoCvwTarLenRate);

                            float[] hoiIdoCwvWXY2 = new float[2];
                            // The tip u is the column midpoint, as in part 1, because neither
                            // lower cap mirrors u.
                            hoiIdoCwvWXY2[0] = (float)(((hoiIdoCwvWXY[0] + hoiIdoCwvWXY1[0]) / 2.0f));
                            hoiIdoCwvWXY2[1] = 1.0f;

                            /* 配列 */
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][0], hoiIdoCwvWXY2);
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][1], hoiIdoCwvWXY);
                            retB = FigureUtilCommon.ArrayNewCopyFloat2(ref halfellipticalball_coord_xy[tarF][0][hoiIdoTeiH][0][2], hoiIdoCwvWXY1);
                            // After part 3 the lower count equals the upper one for the same
                            // ido_count and keido_count, because both halves build two fans and
                            // two band sets.
                            halfellipticalball_coord_xy_count = halfellipticalball_coord_xy_count + 6;
                        }
                    }
                }
            }
            /* ここまで */
            retB = true;
            // No exception is caught in this method, so an index outside the peaks array reaches
            // the caller.
            return retB;
        }

        /// <summary>
        /// らせん 管 円の頂点座標取得。
        /// 戻り座標配列データ仕様：[リング座標数(ring_rotate)][チューブ頂点座標数(tube)],配列[1] = [x, y, z]
        /// </summary>
        /// <param name="r_spiraltubering_ring_rotate">らせんリング半径サイズ mm</param>
        /// <param name="r_spiraltubering_spiral">らせん半径サイズ mm</param>
        /// <param name="r_spiraltubering_tube">らせん管半径サイズ mm</param>
        /// <param name="i_spiraltubering_ring_rotate">らせんリング座標数（２以上）</param>
        /// <param name="i_spiraltubering_spiral_count">らせん線座標数</param>
        /// <param name="i_spiraltubering_tube">らせん管線数</param>
        /// <param name="spiraltubering_peaks_xyz">らせん管座標／戻り</param>
        /// <param name="spiraltubering_peaks_xyz_count">らせん管頂点座標数／戻り</param>
        /// <returns>T</returns>
        public static bool spiraltubering_peaks_xyz_generate(
                            float r_spiraltubering_ring_rotate,
                            float r_spiraltubering_spiral,
                            float r_spiraltubering_tube,

                            int i_spiraltubering_ring_rotate,
                            int i_spiraltubering_spiral_count,
                            int i_spiraltubering_tube,

                            ref float[][][] spiraltubering_peaks_xyz,
                            ref int spiraltubering_peaks_xyz_count
                            )
        {
            {
                bool retB;
                // tmpCount is shared scratch for the counts from the ring and spiral helpers. The
                // tube count comes from a separate local further down.
                int tmpCount = 0;
                {
                    /* リング円の座標を求める（Flat基準座標） */
                    {
                        // This is filled by the helper with one [x, y, z] point per ring position.
                        // It is indexed 0 to i_spiraltubering_ring_rotate - 1 below.
                        float[][] spiraltubering_ring_rotate_start_point_radianXYZ = null;
                        // The count is zeroed before the ring helper and again after it. So only
                        // the tube cross-section counts add into the value the caller sees.
                        spiraltubering_peaks_xyz_count = 0;
                        // This fills spiraltubering_ring_rotate_start_point_radianXYZ from the
                        // ring radius and the ring point count. Every later step indexes that
                        // array by ring position.
                        retB = ConstFigureCommon.get_peaks_starting_point_flat_circle_watch_rotation(
                                        r_spiraltubering_ring_rotate,
                                        i_spiraltubering_ring_rotate,
                                        ref spiraltubering_ring_rotate_start_point_radianXYZ,
                                        ref tmpCount);
                        spiraltubering_peaks_xyz_count = 0;
                        {
                            // For each ring point this holds a small spiral circle of
                            // i_spiraltubering_spiral_count points centred there.
                            float[][][] spiraltubering_mr_tube_Before_xyz = new float[i_spiraltubering_ring_rotate][][];
                            // For each ring position this holds the one spiral point chosen there.
                            // Together these points form the path the tube follows.
                            float[][] spiraltubering_spiral_peaks_xyz = new float[i_spiraltubering_ring_rotate][];
                            // The result has one row per ring position.
                            spiraltubering_peaks_xyz = new float[i_spiraltubering_ring_rotate][][];
                            // sbG is the spiral phase. It advances by one per ring point and wraps
                            // to 0 at spiral_count, so the chosen points wind around the ring.
                            // With 3 spiral points and 5 ring points, the picks are 0, 1, 2, 0, 1.
                            int sbG = 0;

                            /* 各リング座標でらせん円を作り、リングごとに１つずつずらしたらせん点を選ぶ */
                            for (int sbI = 0; sbI < i_spiraltubering_ring_rotate; sbI++)
                            {
                                float spiraltubering_ring_rotate_start_point_x,
                                    spiraltubering_ring_rotate_start_point_y,
                                    spiraltubering_ring_rotate_start_point_z;
                                // Only components 0, 1 and 2 of each ring point are read, as x, y
                                // and z.
                                spiraltubering_ring_rotate_start_point_x = spiraltubering_ring_rotate_start_point_radianXYZ[sbI][0];
                                spiraltubering_ring_rotate_start_point_y = spiraltubering_ring_rotate_start_point_radianXYZ[sbI][1];
                                spiraltubering_ring_rotate_start_point_z = spiraltubering_ring_rotate_start_point_radianXYZ[sbI][2];

                                // This builds the spiral circle from this ring point, the spiral
                                // radius and spiral_count, into row sbI of
                                // spiraltubering_mr_tube_Before_xyz.
                                retB = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(
                                    spiraltubering_ring_rotate_start_point_x,
                                    spiraltubering_ring_rotate_start_point_y,
                                    spiraltubering_ring_rotate_start_point_z,
                                    r_spiraltubering_spiral,
                                    i_spiraltubering_spiral_count,
                                    ref spiraltubering_mr_tube_Before_xyz[sbI],
                                    ref tmpCount);

                                // Each row is first sized for i_spiraltubering_tube vertices. It
                                // is then handed by ref to the tube helper in the second loop.
                                spiraltubering_peaks_xyz[sbI] = new float[i_spiraltubering_tube][];
                                spiraltubering_spiral_peaks_xyz[sbI] = new float[i_spiraltubering_spiral_count];
                                // Each pass stores the same element, so the row ends as a
                                // reference to spiral point sbG of this ring position.
                                for (int sbJ = 0; sbJ < i_spiraltubering_spiral_count; sbJ++)
                                {
                                    // The chosen spiral point is stored by reference into the
                                    // per-ring table. It becomes the centre of that ring
                                    // position's tube cross-section.
                                    spiraltubering_spiral_peaks_xyz[sbI] = spiraltubering_mr_tube_Before_xyz[sbI][sbG];
                                }
                                // The phase advances only after the pick, so ring position 0
                                // always takes spiral point 0.
                                sbG = sbG + 1;
                                // With spiral_count = 1, sbG stays 0 at every ring position.
                                if (sbG >= i_spiraltubering_spiral_count)
                                {
                                    sbG = 0;
                                }
                            }

                            /* 最終チェック/らせんリング・リングらせん・各チューブ管 */
                            {
                                // These are the previous, current and next chosen points. They
                                // refer into spiraltubering_spiral_peaks_xyz and are not copies.
                                float[] spiraltubering_tube_peakses0 = null;
                                float[] spiraltubering_tube_peakses1 = null;
                                float[] spiraltubering_tube_peakses2 = null;

                                // Each tube circle needs the previous and next chosen points. The
                                // index wraps at both ends, so the path closes into a loop. This
                                // needs at least 2 ring points, because index 1 and index
                                // ring_rotate - 2 are read.
                                for (int sbG0 = 0; sbG0 < i_spiraltubering_ring_rotate; sbG0++)
                                {
                                    // The three cases choose neighbours so that index -1 and index
                                    // ring_rotate are never read.
                                    if (sbG0 == 0)
                                    {
                                        // At position 0 the previous point is the last ring
                                        // position.
                                        spiraltubering_tube_peakses0 = spiraltubering_spiral_peaks_xyz[(i_spiraltubering_ring_rotate - 1)];
                                        spiraltubering_tube_peakses1 = spiraltubering_spiral_peaks_xyz[0];
                                        spiraltubering_tube_peakses2 = spiraltubering_spiral_peaks_xyz[1];
                                    }
                                    else if (sbG0 == (i_spiraltubering_ring_rotate - 1))
                                    {
                                        // At the last position the next point wraps to position 0.
                                        spiraltubering_tube_peakses0 = spiraltubering_spiral_peaks_xyz[(i_spiraltubering_ring_rotate - 2)];
                                        spiraltubering_tube_peakses1 = spiraltubering_spiral_peaks_xyz[(i_spiraltubering_ring_rotate - 1)];
                                        spiraltubering_tube_peakses2 = spiraltubering_spiral_peaks_xyz[0];
                                    }
                                    else
                                    {
                                        // Interior positions use their immediate neighbours on
                                        // both sides.
                                        spiraltubering_tube_peakses0 = spiraltubering_spiral_peaks_xyz[(sbG0 - 1)];
                                        spiraltubering_tube_peakses1 = spiraltubering_spiral_peaks_xyz[sbG0];
                                        spiraltubering_tube_peakses2 = spiraltubering_spiral_peaks_xyz[sbG0 + 1];
                                    }

                                    // This array holds a direction only. It is not normalised
                                    // here, so its length follows the spacing of the neighbouring
                                    // chosen points.
                                    float[] spiraltubering_ring_rotate_start_pointXYZ = new float[3];
                                    // The direction is next minus previous, a central difference
                                    // across the current point. It serves as the tube's axis at
                                    // that point, so the cross-section circle is set across the
                                    // path.
                                    spiraltubering_ring_rotate_start_pointXYZ[0] = spiraltubering_tube_peakses2[0] - spiraltubering_tube_peakses0[0];
                                    spiraltubering_ring_rotate_start_pointXYZ[1] = spiraltubering_tube_peakses2[1] - spiraltubering_tube_peakses0[1];
                                    spiraltubering_ring_rotate_start_pointXYZ[2] = spiraltubering_tube_peakses2[2] - spiraltubering_tube_peakses0[2];

                                    /* チューブ円座標作成 */
                                    {
                                        // This receives the vertex count the helper reports for
                                        // this one cross-section.
                                        int spiraltubering_tube_unit_local_Int = 0;
                                        // The centre is the chosen point itself, and the axis is
                                        // the neighbour difference. The result goes into row sbG0,
                                        // giving the layout [ring position][tube vertex][x, y, z].
                                        retB = ConstFigureCommon.get_peaks_circle_from_starting_point_random_rotation_inner(
                                                        spiraltubering_tube_peakses1,
                                                        spiraltubering_ring_rotate_start_pointXYZ,
                                                        r_spiraltubering_tube,
                                                        i_spiraltubering_tube,
                                                        ref spiraltubering_peaks_xyz[sbG0],
                                                        ref spiraltubering_tube_unit_local_Int
                                                        );
                                        // The total adds each helper's reported vertex count for
                                        // its cross-section, rather than assuming
                                        // i_spiraltubering_tube per ring point.
                                        spiraltubering_peaks_xyz_count = spiraltubering_peaks_xyz_count + spiraltubering_tube_unit_local_Int;
                                    }
                                }
                            }
                        }
                    }
                    /* ここまで */

                }
                // The result is true on every path that reaches here. The helper results assigned
                // to retB earlier are not returned.
                retB = true;
                return retB;
            }
        }

        /// <summary>
        /// らせん管の頂点座標データ配列から線分座標データを生成する。
        /// リング方向の線とチューブ周方向の線の二段階で作成する。
        /// </summary>
        /// <param name="spiraltubering_peaks_xyz"></param>
        /// <param name="i_spiraltubering_ring_rotate"></param>
        /// <param name="i_spiraltubering_spiral_count"></param>
        /// <param name="i_spiraltubering_tube"></param>
        /// <param name="spiraltubering_lines_xyz"></param>
        /// <param name="spiraltubering_lines_xyz_count"></param>
        /// <returns></returns>
        public static bool spiraltubering_lines_xyz_generate(
                        float[][][] spiraltubering_peaks_xyz,
                        int i_spiraltubering_ring_rotate,
                        int i_spiraltubering_spiral_count,
                        int i_spiraltubering_tube,
                        ref float[][][][][] spiraltubering_lines_xyz,
                        ref int spiraltubering_lines_xyz_count
                        )
        {
            bool retB;
            // tarF is 0 while the ring-direction segments are built and 1 for the cross-section
            // segments.
            int tarF;

            {
                tarF = 0;
                // The count restarts at zero, so it reports only this call's segments, at 6 floats
                // each and 12 * tube * ring_rotate in all. With tube = 8 and ring_rotate = 36,
                // that is 576 segments and a count of 3456.
                spiraltubering_lines_xyz_count = 0;
                // Part 0 holds segments running along the ring for each tube vertex index. Part 1
                // holds segments around each tube cross-section. Each input row must have at least
                // i_spiraltubering_tube vertices.
                spiraltubering_lines_xyz = new float[2][][][][];

                // Part 0 is indexed [tube vertex][ring position][end][x, y, z].
                spiraltubering_lines_xyz[tarF] = new float[i_spiraltubering_tube][][][];
                for (int hoiIdoKei0 = 0; hoiIdoKei0 < i_spiraltubering_tube; hoiIdoKei0++)
                {
                    spiraltubering_lines_xyz[tarF][hoiIdoKei0] = new float[i_spiraltubering_ring_rotate][][];
                    // This steps around the whole ring for one tube vertex index, joining that
                    // same index at consecutive ring positions.
                    for (int hoiIdoCci = 0; hoiIdoCci < i_spiraltubering_ring_rotate; hoiIdoCci++)
                    {
                        // The last ring position joins back to ring position 0, which closes the
                        // loop. There are ring_rotate segments per tube index, not ring_rotate -
                        // 1.
                        if (hoiIdoCci == (i_spiraltubering_ring_rotate - 1))
                        {
                            // Each segment has two endpoints, and each endpoint is an [x, y, z]
                            // array.
                            spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci] = new float[2][];
                            // The start point is tube vertex hoiIdoKei0 at the last ring position.
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][0],
                                spiraltubering_peaks_xyz[hoiIdoCci][hoiIdoKei0]
                                );
                            // The end point is the same tube vertex at ring position 0. With
                            // ring_rotate = 1, this segment starts and ends at the same vertex.
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][1],
                                spiraltubering_peaks_xyz[0][hoiIdoKei0]
                                );
                            /* 座標数を加算 */
                            spiraltubering_lines_xyz_count = spiraltubering_lines_xyz_count + (2 * 3);
                        }
                        else
                        {
                            // Interior ring positions link to the next position with the same tube
                            // index.
                            spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci] = new float[2][];
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][0],
                                spiraltubering_peaks_xyz[hoiIdoCci][hoiIdoKei0]
                                );
                            // Keeping the tube index fixed makes part 0 a set of
                            // i_spiraltubering_tube lines that each run the length of the tube.
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][1],
                                spiraltubering_peaks_xyz[(hoiIdoCci + 1)][hoiIdoKei0]
                                );
                            /* 座標数を加算 */
                            spiraltubering_lines_xyz_count = spiraltubering_lines_xyz_count + (2 * 3);
                        }
                    }
                }
            }

            {
                tarF = 1;
                // Part 1 is indexed [ring position][tube vertex][end][x, y, z], with its first two
                // indices swapped relative to part 0.
                spiraltubering_lines_xyz[tarF] = new float[i_spiraltubering_ring_rotate][][][];
                // This walks every ring position and takes that position's row of tube vertices
                // from the peaks array.
                for (int hoiIdoKei0 = 0; hoiIdoKei0 < i_spiraltubering_ring_rotate; hoiIdoKei0++)
                {
                    spiraltubering_lines_xyz[tarF][hoiIdoKei0] = new float[i_spiraltubering_tube][][];
                    // This steps around one cross-section, joining consecutive tube vertices of
                    // the same ring position.
                    for (int hoiIdoCci = 0; hoiIdoCci < i_spiraltubering_tube; hoiIdoCci++)
                    {
                        // The last vertex of each cross-section joins back to vertex 0, which
                        // closes the circle.
                        if (hoiIdoCci == (i_spiraltubering_tube - 1))
                        {
                            spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci] = new float[2][];
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][0],
                                spiraltubering_peaks_xyz[hoiIdoKei0][hoiIdoCci]
                                );
                            // With i_spiraltubering_tube = 1, this single segment joins vertex 0
                            // to itself.
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][1],
                                spiraltubering_peaks_xyz[hoiIdoKei0][0]
                                );
                            /* 座標数を加算 */
                            spiraltubering_lines_xyz_count = spiraltubering_lines_xyz_count + (2 * 3);
                        }
                        else
                        {
                            // Interior vertices link forward by one index within the same
                            // cross-section.
                            spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci] = new float[2][];
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][0],
                                spiraltubering_peaks_xyz[hoiIdoKei0][hoiIdoCci]
                                );
                            retB = FigureUtilCommon.ArrayNewCopyFloat3(
                                ref spiraltubering_lines_xyz[tarF][hoiIdoKei0][hoiIdoCci][1],
                                spiraltubering_peaks_xyz[hoiIdoKei0][(hoiIdoCci + 1)]
                                );
                            /* 座標数を加算 */
                            spiraltubering_lines_xyz_count = spiraltubering_lines_xyz_count + (2 * 3);
                        }
                    }
                }
            }
            // The result is true on every path that reaches here, and the copy results are not
            // checked.
            retB = true;
            return retB;
        }

    }
}
