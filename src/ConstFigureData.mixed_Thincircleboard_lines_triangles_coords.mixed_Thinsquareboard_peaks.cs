/*
 * Builds geometry arrays for flat, zero-thickness boards made from rotated copies of a shape: line
 * segments, triangles and texture coordinates come from a precomputed peaks table, and the last
 * method makes the corner points of a flat square turned around an axis. The first three methods
 * read the same layout, where [cr][0][0][0] is the center of copy cr and [cr][1][ce][ck] is point
 * ck of ring ce. Around each ring the last point index wraps back to 0 so the loop closes.
 * Triangle and texture output each have two halves with opposite vertex order, and their orders
 * match slot for slot, so the same indices pair a vertex with its texture coordinate. Each method
 * first sets its ref count to zero and then adds the number of floats it writes.
 */
using System;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        //厚さ無し正多角形(周囲の長さ整形, n角形)スポーク型回転を使った斜線部分のラインの座標を作る
        //各座標は左から上面で右から見て反時計回り
        public static bool mixed_thincircleboard_lines_xyz_generate(float[][][][][] mixed_thincircleboard_peaks_xyz, int i_circle, int i_en, int i_rot, ref float[][][][][][] mixed_thincircleboard_lines_xyz, ref int mixed_thincircleboard_lines_xyz_count)
        {
            // Guard: the number of rotated copies must equal the outer length of the peaks table.
            // Otherwise the method returns false before either ref output is assigned, so the
            // caller keeps whatever it passed in.
            if (i_rot != mixed_thincircleboard_peaks_xyz.Length)
            {
                return false;
            }

            // The count is in floats, not segments: each segment has two end points of three
            // floats each, so every segment adds 6.
            mixed_thincircleboard_lines_xyz_count = 0;
            //頂点を格納するメモリ領域を確保
            mixed_thincircleboard_lines_xyz = new float[i_rot][][][][][];
            for (int cr = 0; cr < i_rot; cr++)
            {
                // Each copy gets three groups: 0 holds spokes from the center to the first ring, 1
                // holds segments joining ring ce to ring ce+1 at the same point index, and 2 holds
                // edges around each ring. Example with i_circle 4 and i_en 2: 4 + 4 + 8 = 16
                // segments, which adds 96 to the count for that copy.
                mixed_thincircleboard_lines_xyz[cr] = new float[3][][][][];
                int c0 = 0;
                // Group 0 has a single row, so it can be indexed as [ce][ck] like the other two
                // groups.
                mixed_thincircleboard_lines_xyz[cr][c0] = new float[1][][][];
                mixed_thincircleboard_lines_xyz[cr][c0][0] = new float[i_circle][][];
                for (int ck = 0; ck < i_circle; ck++)
                {
                    mixed_thincircleboard_lines_xyz[cr][c0][0][ck] = new float[2][];
                    // The start point of every spoke is the center of this copy and the end point
                    // is point ck of ring 0.
                    bool isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c0][0][ck][0], mixed_thincircleboard_peaks_xyz[cr][0][0][0]);
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c0][0][ck][1], mixed_thincircleboard_peaks_xyz[cr][1][0][ck]);

                    mixed_thincircleboard_lines_xyz_count = mixed_thincircleboard_lines_xyz_count + 6;
                }

                int c1 = 1;
                // There are i_en - 1 rows because each row joins two neighboring rings. With i_en
                // 1 this group is empty, and with i_en 0 the array size is negative, which throws.
                mixed_thincircleboard_lines_xyz[cr][c1] = new float[i_en - 1][][][];
                for (int ce = 0; ce <= i_en - 2; ce++)
                {
                    mixed_thincircleboard_lines_xyz[cr][c1][ce] = new float[i_circle][][];
                    for (int ck = 0; ck < i_circle; ck++)
                    {
                        mixed_thincircleboard_lines_xyz[cr][c1][ce][ck] = new float[2][];
                        bool isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c1][ce][ck][0], mixed_thincircleboard_peaks_xyz[cr][1][ce][ck]);//始点
                        // The end point reads ring ce + 1, so the peaks table must hold at least
                        // i_en rings for every copy.
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c1][ce][ck][1], mixed_thincircleboard_peaks_xyz[cr][1][(ce + 1)][ck]);

                        mixed_thincircleboard_lines_xyz_count = mixed_thincircleboard_lines_xyz_count + 6;
                    }
                }

                int c2 = 2;
                // One row per ring, covering all i_en rings including ring 0.
                mixed_thincircleboard_lines_xyz[cr][c2] = new float[i_en][][][];
                for (int ce = 0; ce < i_en; ce++)
                {
                    mixed_thincircleboard_lines_xyz[cr][c2][ce] = new float[i_circle][][];
                    for (int ck = 0; ck < i_circle; ck++)
                    {
                        // The last point is joined back to point 0 to close the ring. Without this
                        // branch, ck + 1 would index past the end of the ring.
                        if (ck == i_circle - 1)
                        {
                            mixed_thincircleboard_lines_xyz[cr][c2][ce][ck] = new float[2][];
                            bool isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c2][ce][ck][0], mixed_thincircleboard_peaks_xyz[cr][1][ce][ck]);//始点
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c2][ce][ck][1], mixed_thincircleboard_peaks_xyz[cr][1][ce][0]);
                            mixed_thincircleboard_lines_xyz_count = mixed_thincircleboard_lines_xyz_count + 6;
                        }
                        else
                        {
                            mixed_thincircleboard_lines_xyz[cr][c2][ce][ck] = new float[2][];
                            bool isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c2][ce][ck][0], mixed_thincircleboard_peaks_xyz[cr][1][ce][ck]);//始点
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_lines_xyz[cr][c2][ce][ck][1], mixed_thincircleboard_peaks_xyz[cr][1][ce][(ck + 1)]);
                            mixed_thincircleboard_lines_xyz_count = mixed_thincircleboard_lines_xyz_count + 6;
                        }
                    }
                }
            }
            // Reached only after every copy has all three groups filled.
            return true;
        }

        //厚さ無し正多角形(周囲の長さ整形, n角形)スポーク型回転を使った斜線部分の3角形plateを作る
        public static bool mixed_thincircleboard_triangles_xyz_generate(float[][][][][] mixed_thincircleboard_peaks_xyz, float r_rotate, int i_circle, int i_en, int i_rot, ref float[][][][][][][] mixed_thincircleboard_polygons_xyz, ref int mixed_thincircleboard_polygons_xyz_count)
        {
            // Same guard as the line method: a mismatch returns false and leaves both ref outputs
            // unassigned.
            if (i_rot != mixed_thincircleboard_peaks_xyz.Length)
            {
                return false;
            }

            // Counted in floats: each triangle adds 9 (three points of three floats) and each
            // quad, split into two triangles, adds 18.
            mixed_thincircleboard_polygons_xyz_count = 0;
            //頂点を格納するメモリ領域を確保
            mixed_thincircleboard_polygons_xyz = new float[2][][][][][][];
            int co = 0;
            mixed_thincircleboard_polygons_xyz[co] = new float[i_rot][][][][][];
            for (int cr = 0; cr < i_rot; cr++)
            {
                // Each copy has two groups: a fan of triangles around the center, and quad strips
                // between neighboring rings. There is no group for the ring edges as in the line
                // method.
                mixed_thincircleboard_polygons_xyz[co][cr] = new float[2][][][][];
                int c0 = 0;
                mixed_thincircleboard_polygons_xyz[co][cr][c0] = new float[1][][][];
                mixed_thincircleboard_polygons_xyz[co][cr][c0][0] = new float[i_circle][][];

                // The center point is read once per copy and used as the first vertex of every fan
                // triangle.
                float[] pc = null;
                bool isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref pc, mixed_thincircleboard_peaks_xyz[cr][0][0][0]);

                for (int ck = 0; ck < i_circle; ck++)
                {
                    //最初の角の縁取りの3角形を格納する配列を確保

                    float[] p1 = null;
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p1, mixed_thincircleboard_peaks_xyz[cr][1][0][ck]);

                    mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck] = new float[3][];
                    float[] p2 = null;
                    // For the last point, the second edge point wraps to point 0 of ring 0, so the
                    // final fan triangle closes the polygon.
                    if (ck == i_circle - 1)
                    {
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][0][0]);
                    }
                    else
                    {
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][0][ck + 1]);
                    }

                    // The vertex order is center, point ck, point ck+1. The second half uses the
                    // reverse of this order.
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck][0], pc);
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck][1], p1);
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck][2], p2);

                    mixed_thincircleboard_polygons_xyz_count = mixed_thincircleboard_polygons_xyz_count + 9;
                }

                int c1 = 1;
                // Rows join rings ce and ce+1, so the same i_en precondition applies as in the
                // line method: i_en 1 gives no rows and i_en 0 throws.
                mixed_thincircleboard_polygons_xyz[co][cr][c1] = new float[i_en - 1][][][];
                for (int ce = 0; ce <= i_en - 2; ce++)
                {
                    mixed_thincircleboard_polygons_xyz[co][cr][c1][ce] = new float[i_circle][][];
                    for (int ck = 0; ck < i_circle; ck++)
                    {
                        //次の角の縁取りの3角形を格納する配列を確保

                        float[] p0 = null;
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p0, mixed_thincircleboard_peaks_xyz[cr][1][ce][ck]);
                        float[] p1 = null;
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p1, mixed_thincircleboard_peaks_xyz[cr][1][ce + 1][ck]);


                        // Six points hold two triangles that together cover the quad between the
                        // two rings.
                        mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck] = new float[6][];

                        float[] p2 = null;
                        float[] p3 = null;
                        if (ck == i_circle - 1)
                        {
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][ce][0]);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p3, mixed_thincircleboard_peaks_xyz[cr][1][ce + 1][0]);
                        }
                        else
                        {
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][ce][ck + 1]);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p3, mixed_thincircleboard_peaks_xyz[cr][1][ce + 1][ck + 1]);
                        }
                        // p0 and p2 are points ck and ck+1 on ring ce, and p1 and p3 are the same
                        // points on ring ce+1. The triangles are (p0, p1, p3) and (p3, p2, p0),
                        // which share the diagonal from p0 to p3.
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][0], p0);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][1], p1);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][2], p3);

                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][3], p3);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][4], p2);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][5], p0);

                        mixed_thincircleboard_polygons_xyz_count = mixed_thincircleboard_polygons_xyz_count + 18;
                    }
                }
            }

            // The second half repeats the same geometry, with each triangle's vertex order
            // reversed.
            co = 1;
            mixed_thincircleboard_polygons_xyz[co] = new float[i_rot][][][][][];
            for (int cr = 0; cr < i_rot; cr++)
            {
                mixed_thincircleboard_polygons_xyz[co][cr] = new float[2][][][][];
                int c0 = 0;
                mixed_thincircleboard_polygons_xyz[co][cr][c0] = new float[1][][][];
                mixed_thincircleboard_polygons_xyz[co][cr][c0][0] = new float[i_circle][][];

                float[] pc = null;
                bool isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref pc, mixed_thincircleboard_peaks_xyz[cr][0][0][0]);


                for (int ck = 0; ck < i_circle; ck++)
                {
                    //最初の角の面の3角形を格納する配列を確保

                    float[] p1 = null;
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p1, mixed_thincircleboard_peaks_xyz[cr][1][0][ck]);


                    mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck] = new float[3][];
                    float[] p2 = null;
                    if (ck == i_circle - 1)
                    {
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][0][0]);
                    }
                    else
                    {
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][0][ck + 1]);
                    }


                    // The order is center, ck+1, ck, which reverses the fan triangle of the first
                    // half.
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck][0], pc);
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck][1], p2);

                    isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c0][0][ck][2], p1);

                    mixed_thincircleboard_polygons_xyz_count = mixed_thincircleboard_polygons_xyz_count + 9;
                }

                int c1 = 1;
                mixed_thincircleboard_polygons_xyz[co][cr][c1] = new float[i_en - 1][][][];
                for (int ce = 0; ce <= i_en - 2; ce++)
                {
                    mixed_thincircleboard_polygons_xyz[co][cr][c1][ce] = new float[i_circle][][];
                    for (int ck = 0; ck < i_circle; ck++)
                    {
                        //次の角の面の3角形を格納する配列を確保

                        float[] p0 = null;
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p0, mixed_thincircleboard_peaks_xyz[cr][1][ce][ck]);

                        float[] p1 = null;
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p1, mixed_thincircleboard_peaks_xyz[cr][1][ce + 1][ck]);

                        mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck] = new float[6][];
                        float[] p2 = null;
                        float[] p3 = null;
                        if (ck == i_circle - 1)
                        {
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][ce][0]);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p3, mixed_thincircleboard_peaks_xyz[cr][1][ce + 1][0]);
                        }
                        else
                        {
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p2, mixed_thincircleboard_peaks_xyz[cr][1][ce][ck + 1]);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref p3, mixed_thincircleboard_peaks_xyz[cr][1][ce + 1][ck + 1]);
                        }

                        // (p3, p1, p0) and (p0, p2, p3) reverse the first half's (p0, p1, p3) and
                        // (p3, p2, p0) over the same diagonal.
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][0], p3);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][1], p1);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][2], p0);

                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][3], p0);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][4], p2);
                        isComplete = FigureUtilCommon.ArrayNewCopyFloat3(ref mixed_thincircleboard_polygons_xyz[co][cr][c1][ce][ck][5], p3);

                        mixed_thincircleboard_polygons_xyz_count = mixed_thincircleboard_polygons_xyz_count + 18;
                    }
                }
            }
            // Reached only after both halves are filled for every copy.
            return true;
        }

        //厚さ無し正多角形(周囲の長さ整形, n角形)スポーク型回転を使ったテクスチャ座標(裏面を含む)を作る
        public static bool mixed_thincircleboard_coord_xy_generate(float[][][][][] mixed_thincircleboard_peaks_xyz, float r_rotate, int i_circle, int i_en, int i_rot, ref float[][][][][][][] mixed_thincircleboard_coord_xy, ref int mixed_thincircleboard_coord_xy_count)
        {
            // Counted in floats: each texture point has two floats, so a fan triangle adds 6 and a
            // quad of two triangles adds 12.
            mixed_thincircleboard_coord_xy_count = 0;
            // SP and RP fix every lookup to the ring points of copy 0. Every copy cr gets the same
            // coordinates, and i_rot is not checked against the peaks table here.
            const int SP = 0;
            const int RP = 1;

            // The center of the texture, shared by every fan triangle.
            float[] C0 = { 0.5F, 0.5F };

            // The scale maps a distance of r_rotate from the axis to 0.5, so points within
            // r_rotate fall inside 0 to 1. Example with r_rotate 2: x = 1 gives 0.5 + 1 * 0.25 =
            // 0.75, and x = -2 gives 0.
            float r = 0.5F / r_rotate;

            //X軸正回転
            mixed_thincircleboard_coord_xy = new float[2][][][][][][];
            int b = 0;
            mixed_thincircleboard_coord_xy[b] = new float[i_rot][][][][][];
            for (int cr = 0; cr < i_rot; cr++)
            {
                mixed_thincircleboard_coord_xy[b][cr] = new float[2][][][][];
                int c0 = 0;
                mixed_thincircleboard_coord_xy[b][cr][c0] = new float[1][][][];
                mixed_thincircleboard_coord_xy[b][cr][c0][0] = new float[i_circle][][];
                for (int c = 0; c < i_circle; c++)
                {
                    // u comes from the point's x (index 0) and v from its z (index 2). The y value
                    // is not used.
                    float[] pb = {
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][c][0] * r)),
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][c][2] * r))
                    };

                    mixed_thincircleboard_coord_xy[b][cr][c0][0][c] = new float[3][];

                    float[] pc;
                    // For the last point, the next point wraps to point 0, matching the triangle
                    // fan.
                    if (c == i_circle - 1)
                    {
                        float[] pe2 = {
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][0][0] * r)),
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][0][2] * r))
                    };

                        pc = pe2;
                    }
                    else
                    {
                        float[] pe1 = {
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][c + 1][0] * r)),
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][c + 1][2] * r))
                    };

                        pc = pe1;
                    }


                    // The order center, c, c+1 matches the fan triangles in the first half of the
                    // triangle method.
                    bool isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c0][0][c][0], C0);//中心
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c0][0][c][1], pb);//スポーク
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c0][0][c][2], pc);//スポーク

                    mixed_thincircleboard_coord_xy_count = mixed_thincircleboard_coord_xy_count + 6;
                }

                int c1 = 1;
                // i_en - 1 rows, one for each pair of neighboring rings, as in the geometry
                // methods.
                mixed_thincircleboard_coord_xy[b][cr][c1] = new float[i_en - 1][][][];
                for (int ce = 0; ce <= i_en - 2; ce++)
                {
                    mixed_thincircleboard_coord_xy[b][cr][c1][ce] = new float[i_circle][][];
                    for (int c = 0; c < i_circle; c++)
                    {
                        {
                            // pb and pd are points c and c+1 on ring ce, and pc and pe are the
                            // same points on ring ce+1. They match p0, p2, p1 and p3 in the
                            // triangle method.
                            float[] pb;
                            {
                                float[] pt = {
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c][2] * r))
                                };

                                pb = pt;
                            }

                            float[] pc;
                            {
                                float[] pt = {
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c][2] * r))
                                };

                                pc = pt;
                            }

                            float[] pd;
                            float[] pe;
                            if (c == i_circle - 1)
                            {
                                float[] pg = {
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][0][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][0][2] * r))
                                };

                                pd = pg;

                                float[] pf = {
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][0][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][0][2] * r))
                                };

                                pe = pf;
                            }
                            else
                            {
                                float[] ph = {
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c + 1][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c + 1][2] * r))
                                };

                                pd = ph;

                                float[] pi = {
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c + 1][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c + 1][2] * r))
                                };

                                pe = pi;
                            }

                            mixed_thincircleboard_coord_xy[b][cr][c1][ce][c] = new float[6][];
                            // (pb, pc, pe) and (pe, pd, pb) follow the first half's quad triangles
                            // slot for slot, so each texture point lines up with its vertex.
                            bool isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][0], pb);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][1], pc);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][2], pe);

                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][3], pe);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][4], pd);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][5], pb);

                            mixed_thincircleboard_coord_xy_count = mixed_thincircleboard_coord_xy_count + 12;
                        }
                    }
                }
            }

            //X軸負回転
            b = 1;
            // The second half mirrors u as 0.5 - x * r while v is unchanged. Example with r_rotate
            // 2 and x = 1: u = 0.25 instead of 0.75.
            mixed_thincircleboard_coord_xy[b] = new float[i_rot][][][][][];
            for (int cr = 0; cr < i_rot; cr++)
            {
                mixed_thincircleboard_coord_xy[b][cr] = new float[2][][][][];
                int c0 = 0;
                mixed_thincircleboard_coord_xy[b][cr][c0] = new float[1][][][];
                mixed_thincircleboard_coord_xy[b][cr][c0][0] = new float[i_circle][][];
                for (int c = 0; c < i_circle; c++)
                {
                    float[] pb = {
                        (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][0][c][0] * r)),
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][c][2] * r))
                    };


                    mixed_thincircleboard_coord_xy[b][cr][c0][0][c] = new float[3][];

                    float[] pc;
                    if (c == i_circle - 1)
                    {
                        float[] pe2 = {
                        (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][0][0][0] * r)),
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][0][2] * r))
                    };

                        pc = pe2;
                    }
                    else
                    {
                        float[] pe1 = {
                        (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][0][c + 1][0] * r)),
                        (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][0][c + 1][2] * r))
                    };

                        pc = pe1;
                    }


                    // The order center, c+1, c matches the reversed fan triangles in the second
                    // half of the triangle method.
                    bool isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c0][0][c][0], C0);
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c0][0][c][1], pc);
                    isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c0][0][c][2], pb);

                    mixed_thincircleboard_coord_xy_count = mixed_thincircleboard_coord_xy_count + 6;
                }

                int c1 = 1;
                mixed_thincircleboard_coord_xy[b][cr][c1] = new float[i_en - 1][][][];
                for (int ce = 0; ce <= i_en - 2; ce++)
                {
                    mixed_thincircleboard_coord_xy[b][cr][c1][ce] = new float[i_circle][][];
                    for (int c = 0; c < i_circle; c++)
                    {
                        {
                            float[] pb;
                            {
                                float[] pt = {
                                (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c][2] * r))
                                };

                                pb = pt;
                            }

                            float[] pc;
                            {
                                float[] pt = {
                                (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c][2] * r))
                                };

                                pc = pt;
                            }

                            float[] pd;
                            float[] pe;
                            if (c == i_circle - 1)
                            {
                                float[] pg = {
                                (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][ce][0][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][0][2] * r))
                                };

                                pd = pg;

                                float[] pf = {
                                (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][0][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][0][2] * r))
                                };

                                pe = pf;
                            }
                            else
                            {
                                float[] ph = {
                                (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c + 1][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce][c + 1][2] * r))
                                };

                                pd = ph;

                                float[] pi = {
                                (float)(0.5F - (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c + 1][0] * r)),
                                (float)(0.5F + (mixed_thincircleboard_peaks_xyz[SP][RP][ce + 1][c + 1][2] * r))
                                };

                                pe = pi;
                            }

                            mixed_thincircleboard_coord_xy[b][cr][c1][ce][c] = new float[6][];
                            // (pe, pc, pb) and (pb, pd, pe) match the reversed quad triangles (p3,
                            // p1, p0) and (p0, p2, p3) of the second half.
                            bool isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][0], pe);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][1], pc);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][2], pb);

                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][3], pb);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][4], pd);
                            isComplete = FigureUtilCommon.ArrayNewCopyFloat2(ref mixed_thincircleboard_coord_xy[b][cr][c1][ce][c][5], pe);

                            mixed_thincircleboard_coord_xy_count = mixed_thincircleboard_coord_xy_count + 12;
                        }
                    }
                }
            }

            // This method has no guard and returns true once both halves are filled.
            return true;
        }

        //厚さ無し正四角形(対角線整形型)の頂点座標を求める
        public static bool mixed_thinsquareboard_peaks_xyz_generate(float r_length, bool LengthIsGaisetsu, int i_rot, ref float[][][] mixed_thinsquareboard_peaks_xyz, ref int mixed_thinsquareboard_peaks_xyz_count)
        {
            // r_hankei_aite is the square size passed to the helper. It is r_length itself unless
            // LengthIsGaisetsu is true.
            float r_hankei_aite;
            if (LengthIsGaisetsu == false)
            {
                r_hankei_aite = r_length;
            }
            else
            {
                // When the length is taken as the outer measure, it is divided by the square root
                // of 2. For example, r_length = 2 gives about 1.414, the side of the square whose
                // diagonal is 2.
                r_hankei_aite = r_length / 1.4142135623731F;
            }

            bool isComplete;

            int i_ketazu;
            float r_hankei = r_hankei_aite / 2;

            float[][] r_chijimi;
            i_ketazu = 0;
            r_chijimi = new float[4][];
            // The helper fills r_chijimi, and the loop below reads entries 0 to 3. From each entry
            // it uses index 0 as the distance along x and index 2 as z.
            isComplete = ConstFigureCommon.get_peaks_flat_square(r_hankei_aite, 0f, 0, ref r_chijimi, ref i_ketazu);

            mixed_thinsquareboard_peaks_xyz_count = 0;

            //基本頂点に格納するメモリ領域を確保
            int shape_num = 4;//使用する平面図形

            //回転円柱体の初期回転角度
            float spoke_rot;
            // The step angle is π / i_rot, so the copies cover half a turn. With i_rot 4 the
            // angles are 0°, 45°, 90° and 135°. With i_rot 0 the double division gives infinity
            // instead of throwing, the loop does not run, and the result is an empty array.
            spoke_rot = (float)(System.Math.PI / i_rot);

            //回転円柱体の頂点に格納するメモリ領域を確保
            mixed_thinsquareboard_peaks_xyz = new float[i_rot][][];

            // Each copy holds shape_num (4) corner points of three floats each.
            for (int cr = 0; cr < i_rot; cr++)
            {
                //円
                mixed_thinsquareboard_peaks_xyz[cr] = new float[shape_num][];
                i_ketazu = 0;

                //回転円柱体の角度
                float angle_spoke;
                angle_spoke = (float)(spoke_rot * cr);

                for (int c0 = 0; c0 < shape_num; c0++)
                {
                    mixed_thinsquareboard_peaks_xyz[cr][c0] = new float[3];
                    // Turns the base point (x, z) around the z axis by spoke_rot * cr: x becomes x
                    // cos a and y becomes x sin a, while z is kept. Example with x = 1 and a =
                    // 90°: about (0, 1, z).
                    mixed_thinsquareboard_peaks_xyz[cr][c0][0] = (float)(r_chijimi[c0][0] * Math.Cos(spoke_rot * cr));
                    mixed_thinsquareboard_peaks_xyz[cr][c0][1] = (float)(r_chijimi[c0][0] * Math.Sin(spoke_rot * cr));
                    mixed_thinsquareboard_peaks_xyz[cr][c0][2] = r_chijimi[c0][2];

                    // 3 floats per corner point, so i_rot 4 gives 4 × 4 × 3 = 48.
                    mixed_thinsquareboard_peaks_xyz_count = mixed_thinsquareboard_peaks_xyz_count + 3;
                }
            }
            // isComplete is set to true here, so the method returns true whatever the helper call
            // gave.
            isComplete = true; //正常終了報告
            return isComplete;
        }
    }
}
