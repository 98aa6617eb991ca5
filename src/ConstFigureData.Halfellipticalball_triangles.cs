/*
 * Builds the triangle mesh of one half of a sphere or ellipsoid from a grid of precomputed surface
 * points and returns it as nested float arrays. The result is four groups. In each pair of groups,
 * one is a fan of triangles joining a single apex point to a ring of points, and the other is a
 * strip of triangles between each pair of neighbouring rings. Groups 2 and 3 repeat groups 0 and 1
 * with every triangle's vertex order reversed, so each surface triangle appears once in each
 * winding. The upper flag chooses which input slots hold the rings and which holds the apex, and
 * where the fans sit in the output. A running total of emitted floats, nine per triangle, is
 * written to the caller's counter.
 */
namespace GraphicFigureTest {
	internal sealed partial class ConstFigureData {
		/// <summary>
		/// Output shape is [group][band][segment][triangle][vertex], and each vertex slot receives
		/// an x,y,z triple through FigureUtilCommon.ArrayNewCopyFloat3. A fan group has one band
		/// holding keido_mawari_count segments of one triangle each. A strip group has
		/// ido_mawari_count - 1 bands holding keido_mawari_count segments of two triangles each.
		/// Both bool values are marshalled as one byte when crossed through interop. For example,
		/// ido_mawari_count = 3 and keido_mawari_count = 4 give 2×4 fan triangles plus 2×2×4×2
		/// strip triangles, which is 40 triangles, and the counter ends at 360.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool halfellipticalball_triangles_xyz_generate(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool upper, 
				float a, 
				float b, 
				float[][][][] halfellipticalball_peaks_xyz, 
				int ido_mawari_count, 
				int keido_mawari_count, 
				ref float[][][][][][] halfellipticalball_polygons_xyz, 
				ref int halfellipticalball_polygons_xyz_count) {
			// Nothing in the method sets this to false, so the return value is always true; bad
			// sizes or short input arrays show up as exceptions instead.
			bool result = true;
			// c selects the output group from 0 to 3, and k is the band index, which pairs input
			// ring k with ring k + 1 in the strip loops.
			int k,
			    c,
			    elliptical_num;
			// These four slots are reused by every loop. In the strip loops, maxpt_1 is point
			// (k,i), maxpt_2 is (k+1,i), minpt_1 is (k,i+1) and minpt_2 is (k+1,i+1). In the fan
			// loops, their roles change from branch to branch, as noted at each fan.
			float[] maxpt_1 = null;// poligon 内のpeak座標
			float[] maxpt_2 = null;
			float[] minpt_1 = null;
			float[] minpt_2 = null;
			// The counter is reset here rather than added to, so a caller that reuses the same
			// variable gets only this call's total.
			halfellipticalball_polygons_xyz_count = 0;
			// Any array the caller passed in is replaced. All four group slots are always filled
			// by whichever branch runs.
			halfellipticalball_polygons_xyz = new float[4][][][][][];

			// Upper layout: the apex is read from peaks[0][0][0], and the rings are read from
			// peaks[1][0] through peaks[1][ido_mawari_count - 1]. Both fans hang from ring 0.
			if (upper) {// 北半球のpoligonsを求める場合
				elliptical_num = 4;
				/*				
				 *	*******************************
				 *	a     →      ***   ***
				 *	b    /\    *     *     *
				 *	↓  /   \  *   C   *   A   *
				 *	    ｜＿＿*   0   *   1   *
				 *	⇒   ｜    *         *       *
						\    *    2     *    3  *
						 \/    *         *     *
					   →        ***   ***
				 */

				if (a == b) {
					// The sphere branch and the ellipsoid branch read the same input indices in
					// the same order and emit the same triangles, up to a rotation of vertex order
					// within each triangle. a and b matter only through this exact float equality
					// test.
					int count;
					// 球
					c = 0;
					// c=0 北の球体上部分のplygon
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];// 球体の表面上4つにplygon
					// The fan group has exactly one band, with one segment per point on ring 0.
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// The apex is fixed for the whole fan, so it is fetched once before the loop.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][0][0]);					
					// Each pass emits one triangle made of the apex, ring point count, and the
					// next point around the ring.
					for (count = 0; count < keido_mawari_count; count++) {// 球体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][0][count]);
						// The last segment wraps around to point 0 to close the ring. For example,
						// with keido_mawari_count = 4, segment 3 joins points 3 and 0. With a
						// count of 1, the current and next points are the same point.
						if (count == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][count + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						// Vertex order is apex, current, next. Group 2 emits the same triangle in
						// the opposite order.
						halfellipticalball_polygons_xyz[c][0][count][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][0], maxpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][1], maxpt_2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][2], minpt_1);
						// Nine floats are added per triangle: three vertices times x, y and z.
						halfellipticalball_polygons_xyz_count += 9;
					}
					c = 1;
					// If ido_mawari_count is 1, this gives zero bands and the strip contributes
					// nothing. If it is 0, the negative array length throws.
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					// Band k spans ring k and ring k + 1 of peaks[1], so peaks[1] must hold
					// ido_mawari_count rings, each with at least keido_mawari_count points.
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count = 0; count < keido_mawari_count; count++) {// 長方形muplygon→三角形2つずつ捕る
							// This wraps the quad's right edge back to column 0, the same way the
							// fan does, so the strip closes around the ring.
							if (count == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][0]);
							} else {
								// The four corners of quad (k, count) are gathered before any
								// triangle is built.
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][count + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][count + 1]);
							}
							// The quad is split along the diagonal from (k,i) to (k+1,i+1). Both
							// triangles share that edge.
							halfellipticalball_polygons_xyz[c][k][count] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count][0] = new float[3][];
							// First triangle: (k,i), (k+1,i), (k+1,i+1).
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count][1] = new float[3][];
							// Second triangle: (k+1,i+1), (k,i+1), (k,i). It goes around the quad
							// in the same direction as the first.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
					// Group 2 reuses group 0's apex and ring 0 and emits the same triangles with
					// the vertex order reversed.
					c = 2;
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];// 球体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					maxpt_1 = halfellipticalball_peaks_xyz[0][0][0];					
					for (count = 0; count < keido_mawari_count; count++) {// 球体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][0][count]);
						if (count == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][count + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count][0] = new float[3][];
						// The order here is apex, next, current. This is the opposite of group 0's
						// apex, current, next.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][0], maxpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][1], minpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][2], maxpt_2);
						halfellipticalball_polygons_xyz_count += 9;
					}
					// Group 3 covers the same quads as group 1. Each of its triangles lists group
					// 1's vertices in reverse.
					c = 3;
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count = 0; count < keido_mawari_count; count++) {// 長方形muplygon→三角形2つずつ捕る
							if (count == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][count + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][count + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count][0] = new float[3][];
							// First triangle: (k+1,i+1), (k+1,i), (k,i), which is group 1's first
							// triangle reversed.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count][1] = new float[3][];
							// Second triangle: (k,i), (k,i+1), (k+1,i+1), which is group 1's
							// second triangle reversed.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
				} else {
					// The ellipsoid path builds exactly the same four groups as the sphere path
					// above, over the same indices.
					int count_2;
					// 楕円体
					c = 0;
					// c=0 北の楕円体上部分のplygon
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];// 楕円体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// This is the same apex as in the sphere branch. Group 2 below fetches it
					// again.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][0][0]);					
					for (count_2 = 0; count_2 < keido_mawari_count; count_2++) {// 楕円体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][0][count_2]);
						// The wrap to point 0 closes the ring, as in the sphere fan.
						if (count_2 == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][count_2 + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count_2] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count_2][0] = new float[3][];
						// The order apex, current, next matches the sphere branch's group 0.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count_2][0][0], maxpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count_2][0][1], maxpt_2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count_2][0][2], minpt_1);
						halfellipticalball_polygons_xyz_count += 9;
					}
					c = 1;
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					// These strips are over peaks[1], with the same corner roles and diagonal as
					// the sphere's group 1.
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count_2 = 0; count_2 < keido_mawari_count; count_2++) {// 長方形muplygon→三角形2つずつ捕る
							if (count_2 == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][count_2 + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][count_2 + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count_2] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count_2][0] = new float[3][];
							// This triangle and the one at 188 are identical in order to the
							// sphere branch's group 1.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][0][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][0][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count_2][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][1][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][1][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
					c = 2;
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];// 楕円体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// Group 2 fetches the apex again before emitting the reversed fan.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][0][0]);
					for (count_2 = 0; count_2 < keido_mawari_count; count_2++) {// 楕円体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][0][count_2]);
						if (count_2 == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][0][count_2 + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count_2] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count_2][0] = new float[3][];
						// The order next, current, apex is a rotation of the sphere branch's apex,
						// next, current, so the winding is the same.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count_2][0][0], minpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count_2][0][1], maxpt_2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count_2][0][2], maxpt_1);
						halfellipticalball_polygons_xyz_count += 9;
					}
					c = 3;
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					// These are the reversed strips, matching the sphere branch's group 3.
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count_2 = 0; count_2 < keido_mawari_count; count_2++) {// 長方形muplygon→三角形2つずつ捕る
							if (count_2 == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][k][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][k + 1][count_2]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[1][k][count_2 + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[1][k + 1][count_2 + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count_2] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count_2][0] = new float[3][];
							// The triangles here and at 237 follow the sphere branch's group 3
							// vertex order exactly.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][0][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][0][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count_2][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][1][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count_2][1][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}										
				}
			} else {
				/*			
				 *	******************************
				 *	    ｜  ＼										↑
				 *	    ｜    ＼										↑
				 *	    ｜      ＼	↓									↑
				 *	⇒   ｜　      【北半球】				南半球【a】              ↑
							\   【b】↑        ＼							・
							 ＼   ↑  　　 →     ＼中心・	南半球【B】	（に重ねる）
							  ＼←・中心              ＼	・
							   →中心_________________________＼
				 */


				if (a == b) {
					// Lower layout: the rings come from peaks[0][0] through
					// peaks[0][ido_mawari_count - 1], and the apex is peaks[1][0][0]. The fans
					// join the apex to the last ring rather than ring 0, and the strips come first
					// in the output, in groups 0 and 2.
					int count;

					// 球
					c = 0;
					// 【A】四角い部分のplygon
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					// Band k joins rings k and k + 1 of peaks[0], so peaks[0] must hold
					// ido_mawari_count rings.
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count = 0; count < keido_mawari_count; count++) {// 長方形muplygon→三角形2つずつ捕る
							if (count == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][count + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][count + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count][0] = new float[3][];
							// The vertex order is the same as in the upper strips' group 1: first
							// (k,i), (k+1,i), (k+1,i+1), then (k+1,i+1), (k,i+1), (k,i).
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
					// Group 1 is the fan for this layout. Its single band has one triangle per
					// point on the last ring.
					c = 1;
					// 【B】球体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// In this branch maxpt_1 holds the apex, minpt_1 holds the current point and
					// minpt_2 holds the next point.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][0][0]);
					for (count = 0; count < keido_mawari_count; count++) {// 球体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count]);
						// The last segment wraps to point 0 to close the ring.
						if (count == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count][0] = new float[3][];
						// The order apex, next, current is the reverse of the upper fan in group
						// 0, so the fan is wound to match this branch's strips rather than the
						// upper ones.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][0], maxpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][1], minpt_2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][2], minpt_1);
						halfellipticalball_polygons_xyz_count += 9;
					}
					// 【C】四角い部分のplygon
					c = 2;					
					// Group 2 covers the same quads as group 0, with each triangle's vertices
					// reversed.
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count = 0; count < keido_mawari_count; count++) {// 長方形muplygon→三角形2つずつ捕る
							if (count == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][count + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][count + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count][0] = new float[3][];
							// The triangles here and at 337 are group 0's two triangles in reverse
							// vertex order.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
					// Group 3 is group 1's fan with the vertex order reversed.
					c = 3;
					// 【D】球体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// This is the same apex as in group 1. It is fetched again because maxpt_1 was
					// overwritten by the strip loop of group 2.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[1][0][0]);
					for (count = 0; count < keido_mawari_count; count++) {// 球体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count]);
						if (count == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count][0] = new float[3][];
						// The order apex, current, next is the reverse of group 1.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][0], maxpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][1], minpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][2], minpt_2);
						halfellipticalball_polygons_xyz_count += 9;
					}
				} else {
					// 楕円
					// 【A】四角い部分のplygon
					int count;
					// The ellipsoid path of the lower layout emits the same four groups as the
					// sphere path, over the same indices.
					c = 0;
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count = 0; count < keido_mawari_count; count++) {// 長方形muplygon→三角形2つずつ捕る
							if (count == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][count + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][count + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count][0] = new float[3][];
							// These triangles and the ones at 391 have the same vertex order as
							// the sphere branch's group 0.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
					// In this fan the apex is held in maxpt_2 rather than maxpt_1. minpt_1 is the
					// current point and minpt_2 is the next point.
					c = 1;
					// 【B】球体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// The apex is read from peaks[1][0][0], as in the sphere branch.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][0][0]);
					for (count = 0; count < keido_mawari_count; count++) {// 楕円体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count]);
						// The last segment wraps to point 0 of the outermost ring.
						if (count == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count][0] = new float[3][];
						// The order next, current, apex is a rotation of the sphere branch's apex,
						// next, current, so the winding matches.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][0], minpt_2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][1], minpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][2], maxpt_2);
						halfellipticalball_polygons_xyz_count += 9;
					}
					// 【C】四角い部分のplygon
					c = 2;					
					// These are the reversed strips, identical to the sphere branch's group 2.
					halfellipticalball_polygons_xyz[c] = new float[ido_mawari_count - 1][][][][];
					for (k = 0; k < ido_mawari_count - 1; k++) {
						halfellipticalball_polygons_xyz[c][k] = new float[keido_mawari_count][][][];
						for (count = 0; count < keido_mawari_count; count++) {// 長方形muplygon→三角形2つずつ捕る
							if (count == keido_mawari_count - 1) {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][0]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][0]);
							} else {
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_1, halfellipticalball_peaks_xyz[0][k][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[0][k + 1][count]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][k][count + 1]);
								FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][k + 1][count + 1]);
							}
							halfellipticalball_polygons_xyz[c][k][count] = new float[2][][];// 三角形2つ
							halfellipticalball_polygons_xyz[c][k][count][0] = new float[3][];
							// The triangles here and at 442 follow the sphere branch's group 2
							// order.
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][0], minpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][1], maxpt_2);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][0][2], maxpt_1);
							halfellipticalball_polygons_xyz_count += 9;
							halfellipticalball_polygons_xyz[c][k][count][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][0], maxpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][1], minpt_1);
							FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][k][count][1][2], minpt_2);
							halfellipticalball_polygons_xyz_count += 9;
						}
					}
					// Group 3 is the reversed fan around the outermost ring.
					c = 3;
					// 【D】球体の表面上4つにplygon
					halfellipticalball_polygons_xyz[c] = new float[1][][][][];
					halfellipticalball_polygons_xyz[c][0] = new float[keido_mawari_count][][][];
					// The apex is fetched again into maxpt_2, because that slot was overwritten by
					// the strip loop of group 2.
					FigureUtilCommon.ArrayNewCopyFloat3(ref maxpt_2, halfellipticalball_peaks_xyz[1][0][0]);
					for (count = 0; count < keido_mawari_count; count++) {// 球体の表面上4つにplygon
						// 3頂点の座標指定
						FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_1, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count]);
						// The last segment wraps to point 0 to close the ring.
						if (count == keido_mawari_count - 1) {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][0]);
						} else {
							FigureUtilCommon.ArrayNewCopyFloat3(ref minpt_2, halfellipticalball_peaks_xyz[0][ido_mawari_count - 1][count + 1]);
						}
						// plygon作成
						halfellipticalball_polygons_xyz[c][0][count] = new float[1][][];// 一点から三角形4つにする。aの点から→→→の方向に三角形
						halfellipticalball_polygons_xyz[c][0][count][0] = new float[3][];
						// The order apex, current, next is the reverse of group 1 and matches the
						// sphere branch's group 3.
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][0], maxpt_2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][1], minpt_1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref halfellipticalball_polygons_xyz[c][0][count][0][2], minpt_2);
						halfellipticalball_polygons_xyz_count += 9;
					}
				}
			}		
			// The total of floats has already been accumulated in the out counter, so it equals
			// nine times the number of triangles stored across all four groups.
			return result;
		}
	}
}
