/*
 * Builds vertex, wire-frame, triangle and texture-coordinate arrays for an ellipsoid of revolution
 * with vertical semi-axis y_height_r and horizontal semi-axis xz_width_r, plus a dispatcher for
 * half-ellipsoid vertices. ellipticalball_peaks_xyz_generate runs first and lays the vertices out
 * in rows from top pole to bottom pole. The line, triangle and texture generators only read that
 * jagged array and index its rows and ring positions directly. They therefore depend on its
 * layout: a single-vertex pole row at each end and keido_count vertices in every row between. Each
 * generator reports a running float count through a ref parameter, three per 3D point and two per
 * 2D point.
 */
using System;

namespace GraphicFigureTest
{
    internal sealed partial class ConstFigureData
    {
		/// <summary>
		/// Rows run from the top pole (row 0) to the bottom pole (row 2*(ido_count/2)), with the
		/// equator at row ido_count/2; every row below the equator mirrors the row the same
		/// distance above it, with y negated. Ring vertices sit at x = r·sin θ, z = r·cos θ for θ =
		/// 2π·wk/keido_count, so each ring starts on +z. Because ido_count is halved by integer
		/// division, an odd value acts like the next lower even one. A value below 2 writes both
		/// poles and the equator into row 0, and the last write leaves only the bottom pole there.
		/// </summary>
		public static bool ellipticalball_peaks_xyz_generate(
			int ido_count,
			int keido_count,
			float y_height_r,
			float xz_width_r,
			ref float[][][] ellipticalball_peaks_xyz,
			ref int ellipticalball_peaks_xyz_count) 
		{
			int ido_half;
			float x_range;
			float cur_keido;
			int pole_index;
			int wv;
			int wk;
			float keido_range;

			// Rings are spaced evenly along the longer semi-axis: here the horizontal radius steps
			// by xz_width_r/ido_half and the height follows from the ellipse equation, while the
			// else branch steps the height instead. Example: radii 1 and 1 with ido_count 4 give
			// x_range 0.5, so row 1 has radius 0.5 and height sqrt(1 − 0.25) ≈ 0.866.
			if (xz_width_r >= y_height_r)
			{
				ido_half = ido_count / 2;
				x_range = xz_width_r / ido_half;
				keido_range = (float)Math.PI * 2.0f / keido_count;

				ellipticalball_peaks_xyz_count = 0;

				// 2·ido_half + 1 rows: two pole rows, ido_half − 1 rings above the equator, the
				// equator itself, and ido_half − 1 mirrored rings below it.
				ellipticalball_peaks_xyz = new float[ido_half * 2 + 1][][];

				ellipticalball_peaks_xyz[0] = new float[1][];
				ellipticalball_peaks_xyz[0][0] = new float[3]{ 0.0f, y_height_r, 0.0f };
				// The count tracks floats rather than points, so each point adds 3; the finished
				// total is 3·(2 + keido_count·(2·ido_half − 1)).
				ellipticalball_peaks_xyz_count += 3;


				float cur_x_width;
				float cur_z_deepth;
				float cur_y_height;
				float seq_chk;

				for (wv = 1; wv <= ido_half - 1; wv++)
				{
					ellipticalball_peaks_xyz[wv] = new float[keido_count][];

					seq_chk = wv * x_range;
					cur_x_width = seq_chk;
					cur_y_height = y_height_r *
						(float)Math.Sqrt(
						1.0f - (
							cur_x_width * cur_x_width / (xz_width_r * xz_width_r)
							));

					// Depth radius equals width radius, so every ring is a circle and the solid is
					// symmetric about the y axis.
					cur_z_deepth = cur_x_width;

					for (wk = 0; wk < keido_count; wk++)
					{
						cur_keido = keido_range * wk;
						ellipticalball_peaks_xyz[wv][wk] = new float[3];
						ellipticalball_peaks_xyz[wv][wk][0] = cur_x_width * (float)Math.Sin(cur_keido);
						ellipticalball_peaks_xyz[wv][wk][1] = cur_y_height;
						ellipticalball_peaks_xyz[wv][wk][2] = cur_z_deepth * (float)Math.Cos(cur_keido);
						ellipticalball_peaks_xyz_count += 3;
					}
				}

				// The equator is written with radius xz_width_r and y 0 directly, rather than
				// through the loop formula, so its values do not depend on wv·x_range landing
				// exactly on xz_width_r.
				ellipticalball_peaks_xyz[ido_half] = new float[keido_count][];

				for (wk = 0; wk < keido_count; wk++)
				{
					cur_keido = keido_range * wk;
					ellipticalball_peaks_xyz[ido_half][wk] = new float[3];
					ellipticalball_peaks_xyz[ido_half][wk][0] = xz_width_r * (float)Math.Sin(cur_keido);
					ellipticalball_peaks_xyz[ido_half][wk][1] = 0;
					ellipticalball_peaks_xyz[ido_half][wk][2] = xz_width_r * (float)Math.Cos(cur_keido);
					ellipticalball_peaks_xyz_count += 3;
				}

				for (wv = ido_half + 1; wv <= ido_half * 2 - 1; wv++)
				{

					ellipticalball_peaks_xyz[wv] = new float[keido_count][];

					for (wk = 0; wk < keido_count; wk++)
					{
						ellipticalball_peaks_xyz[wv][wk] = new float[3];

						// pole_index counts back from the equator, e.g. with ido_half 2 row 3
						// copies row 1; this is why the upper rings must be filled before this
						// loop runs.
						pole_index = ido_half * 2 - wv;
						ellipticalball_peaks_xyz[wv][wk][0] = ellipticalball_peaks_xyz[pole_index][wk][0];
						ellipticalball_peaks_xyz[wv][wk][1] = -ellipticalball_peaks_xyz[pole_index][wk][1];
						ellipticalball_peaks_xyz[wv][wk][2] = ellipticalball_peaks_xyz[pole_index][wk][2];

						ellipticalball_peaks_xyz_count += 3;
					}
				}

				ellipticalball_peaks_xyz[ido_half * 2] = new float[1][];

				ellipticalball_peaks_xyz[ido_half * 2][0] = new float[3] { 0.0f, -y_height_r, 0.0f };
				ellipticalball_peaks_xyz_count += 3;

			}
			else
			{
				ido_half = ido_count / 2;
				keido_range = (float)Math.PI * 2.0f / keido_count;

				ellipticalball_peaks_xyz_count = 0;

				ellipticalball_peaks_xyz = new float[ido_half * 2 + 1][][];

				ellipticalball_peaks_xyz[0] = new float[1][];
				ellipticalball_peaks_xyz[0][0] = new float[3] { 0.0f, y_height_r, 0.0f };
				ellipticalball_peaks_xyz_count += 3;

				float cur_x_width;
				float cur_z_deepth;
				float cur_y_height;
				float seq_chk;

				float y_range;

				// Tall case example: y_height_r 2, xz_width_r 1 and ido_count 4 give y_range 1, so
				// row 1 sits at height 1 with radius sqrt(1 − 1/4) ≈ 0.866.
				y_range = y_height_r / ido_half;

				for (wv = 1; wv <= ido_half - 1; wv++)
				{
					ellipticalball_peaks_xyz[wv] = new float[keido_count][];

					seq_chk = wv * y_range;
					cur_y_height = y_height_r - seq_chk;

					cur_x_width = xz_width_r *
						(float)Math.Sqrt(1.0f - (cur_y_height * cur_y_height / (y_height_r * y_height_r)));

					cur_z_deepth = cur_x_width;

					for (wk = 0; wk < keido_count; wk++)
					{
						cur_keido = keido_range * wk;
						ellipticalball_peaks_xyz[wv][wk] = new float[3];
						ellipticalball_peaks_xyz[wv][wk][0] = cur_x_width * (float)Math.Sin(cur_keido); ;
						ellipticalball_peaks_xyz[wv][wk][1] = cur_y_height;
						ellipticalball_peaks_xyz[wv][wk][2] = cur_z_deepth * (float)Math.Cos(cur_keido);
						ellipticalball_peaks_xyz_count += 3;
					}
				}

				ellipticalball_peaks_xyz[ido_half] = new float[keido_count][];

				for (wk = 0; wk < keido_count; wk++)
				{
					cur_keido = keido_range * wk;
					ellipticalball_peaks_xyz[ido_half][wk] = new float[3];
					ellipticalball_peaks_xyz[ido_half][wk][0] = xz_width_r * (float)Math.Sin(cur_keido); ;
					ellipticalball_peaks_xyz[ido_half][wk][1] = 0.0f;
					ellipticalball_peaks_xyz[ido_half][wk][2] = xz_width_r * (float)Math.Cos(cur_keido);
					ellipticalball_peaks_xyz_count += 3;
				}

				for (wv = ido_half + 1; wv <= ido_half * 2 - 1; wv++)
				{

					ellipticalball_peaks_xyz[wv] = new float[keido_count][];

					for (wk = 0; wk < keido_count; wk++)
					{
						ellipticalball_peaks_xyz[wv][wk] = new float[3];

						pole_index = ido_half * 2 - wv;
						ellipticalball_peaks_xyz[wv][wk][0] = ellipticalball_peaks_xyz[pole_index][wk][0];
						ellipticalball_peaks_xyz[wv][wk][1] = -ellipticalball_peaks_xyz[pole_index][wk][1];
						ellipticalball_peaks_xyz[wv][wk][2] = ellipticalball_peaks_xyz[pole_index][wk][2];

						ellipticalball_peaks_xyz_count += 3;
					}
				}

				ellipticalball_peaks_xyz[ido_half * 2] = new float[1][];
				ellipticalball_peaks_xyz[ido_half * 2][0] = new float[3] { 0.0f, -y_height_r, 0.0f };
				ellipticalball_peaks_xyz_count += 3;
			}

			return true;
		}

		/// <summary>
		/// Group 0 holds the meridians: for each ring position jk, ido_count segments run from the
		/// top pole through the jk-th vertex of each ring to the bottom pole. Groups 1 to ido_count
		/// − 1 hold the latitude rings, group wv closing row wv of the peaks into a loop. The
		/// indexing expects the peaks array to have ido_count + 1 rows, which the generator above
		/// gives for an even ido_count. Each segment adds 6 floats to the count.
		/// </summary>
		public static bool ellipticalball_lines_xyz_generate(
			float[][][] ellipticalball_peaks_xyz,
			int ido_count,
			int keido_count,
			ref float[][][][][] ellipticalball_lines_xyz,
			ref int ellipticalball_lines_xyz_count)
		{
			int jk;
			int wv;

			ellipticalball_lines_xyz_count = 0;

			int onamaemae = ido_count;
			ellipticalball_lines_xyz = new float[1][][][][];
			ellipticalball_lines_xyz[0] = new float[keido_count][][][];


			for (jk = 0; jk < keido_count; jk++)
			{
				ellipticalball_lines_xyz[0][jk] = new float[onamaemae][][];

				for (wv = 0; wv < onamaemae; wv++)
				{
					ellipticalball_lines_xyz[0][jk][wv] = new float[2][];

					// Pole rows hold a single vertex, so the first and last segments read index 0
					// there instead of jk.
					if (wv == 0)
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[0][jk][wv][0], ellipticalball_peaks_xyz[0][0]);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[0][jk][wv][1], ellipticalball_peaks_xyz[1][jk]);

						ellipticalball_lines_xyz_count += 6;

					}
					else if (wv == onamaemae - 1)
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[0][jk][wv][0], ellipticalball_peaks_xyz[wv][jk]);
						// Length − 1 reaches the bottom pole row, whose only vertex is at index 0.
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[0][jk][wv][1],
							ellipticalball_peaks_xyz[ellipticalball_peaks_xyz.Length - 1][0]);

						ellipticalball_lines_xyz_count += 6;

					}
					else
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[0][jk][wv][0], ellipticalball_peaks_xyz[wv][jk]);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[0][jk][wv][1], ellipticalball_peaks_xyz[wv + 1][jk]);

						ellipticalball_lines_xyz_count += 6;
					}
				}
			}


			int cultyps;

			// 緯線上
			cultyps = ellipticalball_lines_xyz.Length;
			// Grows from the single meridian group to ido_count groups so that ring row wv lands
			// at group index wv. Group 0 remains the meridians, which is why the loop starts at 1
			// and no ring is made for the pole rows.
			Array.Resize<float[][][][]>(ref ellipticalball_lines_xyz, cultyps + onamaemae - 1);

			for (wv = 1; wv <= onamaemae - 1; wv++)
			{
				ellipticalball_lines_xyz[wv] = new float[keido_count][][][];

				for (jk = 0; jk < keido_count; jk++)
				{

					ellipticalball_lines_xyz[wv][jk] = new float[1][][];
					ellipticalball_lines_xyz[wv][jk][0] = new float[2][];

					// The last position links back to position 0 so the ring closes.
					if (jk == keido_count - 1)
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[wv][jk][0][0],
							ellipticalball_peaks_xyz[wv][jk]);

						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[wv][jk][0][1], ellipticalball_peaks_xyz[wv][0]);
					}
					else
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[wv][jk][0][0],
							ellipticalball_peaks_xyz[wv][jk]);

						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_lines_xyz[wv][jk][0][1], ellipticalball_peaks_xyz[wv][jk + 1]);
					}
					ellipticalball_lines_xyz_count += 6;
				}
			}

			return true;
		}

		/// <summary>
		/// Band 0 is a fan of keido_count triangles around the top pole, and the last band is a fan
		/// around the bottom pole. Each band between splits the quad between rows wv and wv + 1
		/// into two triangles sharing the diagonal from [wv][jk] to [wv+1][jk+1]. The bottom pole
		/// is read from row ido_mawari_count, so the peaks array needs ido_mawari_count + 1 rows.
		/// Each triangle adds 9 floats to the count.
		/// </summary>
		public static bool ellipticalball_triangles_xyz_generate(
			float[][][] ellipticalball_peaks_xyz,
			int ido_mawari_count,
			int keido_mawari_count,
			ref float[][][][][] ellipticalball_polygons_xyz,
			ref int ellipticalball_polygons_xyz_count) 
		{
			float[] xyz_p1 = null;
			float[] xyz_p2 = null;
			float[] xyz_p3 = null;
			float[] xyz_p4 = null;

			ellipticalball_polygons_xyz_count = 0;
			int wv;
			int jk;
			ellipticalball_polygons_xyz = new float[ido_mawari_count][][][][];
			for (wv = 0; wv < ido_mawari_count; wv++)
			{

				ellipticalball_polygons_xyz[wv] = new float[keido_mawari_count][][][];

				if (wv == 0)
				{
					FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p1, ellipticalball_peaks_xyz[0][0]);

					for (jk = 0; jk < keido_mawari_count; jk++)
					{
						xyz_p2 = ellipticalball_peaks_xyz[1][jk];

						// The last ring position pairs with position 0 to close the fan around the
						// ring.
						if (jk == keido_mawari_count - 1)
						{
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p3, ellipticalball_peaks_xyz[1][0]);
						}
						else
						{
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p3, ellipticalball_peaks_xyz[1][jk + 1]);
						}

						ellipticalball_polygons_xyz[0][jk] = new float[1][][];
						ellipticalball_polygons_xyz[0][jk][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[0][jk][0][0], xyz_p1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[0][jk][0][1], xyz_p2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[0][jk][0][2], xyz_p3);

						ellipticalball_polygons_xyz_count += 9;
					}
				}
				else if (wv == ido_mawari_count - 1)
				{
					xyz_p1 = ellipticalball_peaks_xyz[ido_mawari_count][0];

					for (jk = 0; jk < keido_mawari_count; jk++)
					{
						xyz_p2 = ellipticalball_peaks_xyz[ido_mawari_count - 1][jk];

						if (jk == keido_mawari_count - 1)
						{
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p3, ellipticalball_peaks_xyz[ido_mawari_count - 1][0]);
						}
						else
						{
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p3, ellipticalball_peaks_xyz[ido_mawari_count - 1][jk + 1]);
						}
						

						ellipticalball_polygons_xyz[ido_mawari_count - 1][jk] = new float[1][][];
						ellipticalball_polygons_xyz[ido_mawari_count - 1][jk][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[ido_mawari_count - 1][jk][0][0], xyz_p1);
						// Order is pole, next vertex, current vertex, the reverse of the top fan.
						// Since the lower rows mirror the upper ones in y, this reversal makes
						// (second − first) × (third − first) point away from the centre at both
						// caps, as it does in the middle bands.
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[ido_mawari_count - 1][jk][0][1], xyz_p3);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[ido_mawari_count - 1][jk][0][2], xyz_p2);

						ellipticalball_polygons_xyz_count += 9;
					}
				}
				else
				{
					for (jk = 0; jk < keido_mawari_count; jk++)
					{

						if (jk == keido_mawari_count - 1)
						{
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p1, ellipticalball_peaks_xyz[wv][jk]);
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p2, ellipticalball_peaks_xyz[wv + 1][jk]);
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p3, ellipticalball_peaks_xyz[wv + 1][0]);
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p4, ellipticalball_peaks_xyz[wv][0]);
						}
						else
						{
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p1, ellipticalball_peaks_xyz[wv][jk]);
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p2, ellipticalball_peaks_xyz[wv + 1][jk]);
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p3, ellipticalball_peaks_xyz[wv + 1][jk + 1]);
							FigureUtilCommon.ArrayNewCopyFloat3(ref xyz_p4, ellipticalball_peaks_xyz[wv][jk + 1]);
						}

						// Two triangles, (p1, p2, p3) and (p3, p4, p1), cover the quad in the same
						// turning order as the top fan.
						ellipticalball_polygons_xyz[wv][jk] = new float[2][][];

						ellipticalball_polygons_xyz[wv][jk][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[wv][jk][0][0], xyz_p1);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[wv][jk][0][1], xyz_p2);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[wv][jk][0][2], xyz_p3);

						ellipticalball_polygons_xyz_count += 9;

						ellipticalball_polygons_xyz[wv][jk][1] = new float[3][];

						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[wv][jk][1][0], xyz_p3);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[wv][jk][1][1], xyz_p4);
						FigureUtilCommon.ArrayNewCopyFloat3(ref ellipticalball_polygons_xyz[wv][jk][1][2], xyz_p1);

						ellipticalball_polygons_xyz_count += 9;
					}
				}
			}
					

			return true;
		}

		/// <summary>
		/// Produces 2D texture coordinates in the same triangle order as the triangle generator,
		/// grouped as [0] top fan, [1] the ido_count − 2 middle bands and [2] bottom fan. The
		/// horizontal coordinate steps by 1/keido_count per ring position. The vertical coordinate
		/// is the arc length along the jk = 0 meridian from the top pole to each row, divided by
		/// the full pole-to-pole length. Needs ido_count of at least 2 and a peaks array with
		/// ido_count + 1 rows.
		/// </summary>
		public static bool ellipticalball_coord_xy_generate(
			float[][][] ellipticalball_peaks_xyz,
			int ellipticalball_ido_count,
			int ellipticalball_keido_count,
			ref float[][][][][][] ellipticalball_coord_xy,
			ref int ellipticalball_coord_xy_count)
		{
			// Despite its name, this is the horizontal step per ring position.
			float ido_height = 1.0f / ellipticalball_keido_count;

			float between_distant;
			float max_length = 0;

			float[] cus_chk = new float[ellipticalball_ido_count];

			int wk;
			int wv;

			// cus_chk[k] is the length from the top pole to row k + 1, so row r gets v = cus_chk[r
			// − 1]/max_length. Example: a unit sphere built with ido_count 4 gives segment lengths
			// ≈ 0.518, 1, 1 and 0.518, total ≈ 3.035, which puts rows 1 to 4 at v ≈ 0.171, 0.5,
			// 0.829 and 1.
			for (wk = 0; wk < ellipticalball_ido_count; wk++)
			{
				float diff_x = ellipticalball_peaks_xyz[wk][0][0] - ellipticalball_peaks_xyz[wk + 1][0][0];
				float diff_y = ellipticalball_peaks_xyz[wk][0][1] - ellipticalball_peaks_xyz[wk + 1][0][1];
				float diff_z = ellipticalball_peaks_xyz[wk][0][2] - ellipticalball_peaks_xyz[wk + 1][0][2];

				between_distant = (float)Math.Sqrt(diff_x * diff_x + diff_y * diff_y + diff_z * diff_z);

				max_length += between_distant;
				cus_chk[wk] = max_length;
			}

			float max_length_reverse = 1.0f / max_length;

			ellipticalball_coord_xy_count = 0;

			ellipticalball_coord_xy = new float[3][][][][][];

			int jk;

			// wv = 0 : 北極の三角形
			jk = 0;
			ellipticalball_coord_xy[jk] = new float[1][][][][];
			ellipticalball_coord_xy[jk][0] = new float[ellipticalball_keido_count][][][];

			for (wk = 0; wk < ellipticalball_keido_count; wk++)
			{
				float[] sq_x = new float[2]{
					ido_height * wk,
					cus_chk[0] * max_length_reverse
				};

				float[] sq_y = new float[2]{
					ido_height * (wk + 1),
					cus_chk[0] * max_length_reverse
				};

				// The pole is one point in 3D but gets a separate coordinate per column, at v 0
				// midway across the column. For 8 columns on the unit sphere above, column 2 gives
				// (0.3125, 0), (0.25, 0.171) and (0.375, 0.171).
				float[] sq_mid_x = new float[2]{
					(sq_x[0] + sq_y[0]) /2,
					0
				};

				ellipticalball_coord_xy[jk][0][wk] = new float[1][][];

				ellipticalball_coord_xy[jk][0][wk][0] = new float[3][];
				FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][0][wk][0][0], sq_mid_x);
				FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][0][wk][0][1], sq_x);
				FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][0][wk][0][2], sq_y);

				ellipticalball_coord_xy_count += 6;
			}



			jk = 1;

			ellipticalball_coord_xy[jk] = new float[ellipticalball_ido_count -2][][][][];

			// Middle band wv joins peak rows wv + 1 and wv + 2, which is triangle band wv + 1.
			// cus_chk[wv] and cus_chk[wv+1] are therefore that band's upper and lower v.
			for (wv = 0; wv <= ellipticalball_ido_count - 3; wv++)
			{
				ellipticalball_coord_xy[jk][wv] = new float[ellipticalball_keido_count][][][];

				for (wk = 0; wk < ellipticalball_keido_count; wk++)
				{

					{
						// sq_x and sq_y are the column's left edge at the upper and lower row, and
						// sq_z and sq_w its right edge. The triangles (x, y, w) and (w, z, x) thus
						// match (p1, p2, p3) and (p3, p4, p1) of the mesh.
						float[] sq_x = new float[2]{
							ido_height * wk,
							cus_chk[wv] * max_length_reverse
						};

						float[] sq_y = new float[2]{
							ido_height * wk,
							cus_chk[wv+1] * max_length_reverse
						};

						float[] sq_z = new float[2]{
							ido_height * (wk + 1),
							cus_chk[wv] * max_length_reverse
						};

						float[] sq_w = new float[2]{
							ido_height * (wk + 1),
							cus_chk[wv+1] * max_length_reverse
						};

						ellipticalball_coord_xy[jk][wv][wk] = new float[2][][];

						ellipticalball_coord_xy[jk][wv][wk][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][wv][wk][0][0], sq_x);
						FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][wv][wk][0][1], sq_y);
						FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][wv][wk][0][2], sq_w);

						ellipticalball_coord_xy_count += 6;

						ellipticalball_coord_xy[jk][wv][wk][1] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][wv][wk][1][0], sq_w);

						FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][wv][wk][1][1], sq_z);

						FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][wv][wk][1][2], sq_x);


						ellipticalball_coord_xy_count += 6;
					}
				}
			}



			// 南極の三角形
			jk = 2;
			ellipticalball_coord_xy[jk] = new float[1][][][][];
			ellipticalball_coord_xy[jk][0] = new float[ellipticalball_keido_count][][][];

			for (wk = 0; wk < ellipticalball_keido_count; wk++)
			{
				// The bottom fan uses row ido_count − 1, the last ring, and places the pole at v
				// 1. The order (mid, sq_y, sq_x) follows the pole, next, current order of the
				// bottom triangles.
				float[] sq_x = new float[2]{
					ido_height * (wk),
					cus_chk[ellipticalball_ido_count-2] * max_length_reverse
				};

				float[] sq_y = new float[2]{
					ido_height *  (wk+1),
					cus_chk[ellipticalball_ido_count-2] * max_length_reverse
				};

				float[] sq_mid_x = new float[2]{
					(sq_x[0] + sq_y[0]) /2,
					1
				};

				ellipticalball_coord_xy[jk][0][wk] = new float[1][][];

				ellipticalball_coord_xy[jk][0][wk][0] = new float[3][];
				FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][0][wk][0][0], sq_mid_x);
				FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][0][wk][0][1], sq_y);
				FigureUtilCommon.ArrayNewCopyFloat2(ref ellipticalball_coord_xy[jk][0][wk][0][2], sq_x);

				ellipticalball_coord_xy_count += 6;

			}

			return true;

		}

		/// <summary>
		/// Picks one of six ConstFigureCommon vertex builders by hemisphere and by how a compares
		/// with b. Equal values use the halfspherebowl builder with a alone; a &lt; b uses the
		/// _tatenaga one and a &gt; b the _yokonaga one, each given a, b, keido_count and
		/// ido_count. The comparison is exact float equality, so values that differ only by
		/// rounding go to an elliptical builder. The chosen builder's return value is passed
		/// straight back.
		/// </summary>
		public static bool halfellipticalball_peaks_xyz_generate(
			bool upper,
			int ido_count,
			int keido_count,
			float a, float b, 
			ref float[][][][] halfellipticalball_peaks_xyz,
			ref int halfellipticalball_peaks_xyz_count) 
		{
			halfellipticalball_peaks_xyz = new float[2][][][];

			bool resultb;

			if (upper == true)
			{
				if (a ==  b)
				{
					resultb = ConstFigureCommon.get_peaks_halfspherebowl_upper_narrow(a, 0.0f, keido_count, ido_count, 0,
						ref halfellipticalball_peaks_xyz,
						ref halfellipticalball_peaks_xyz_count);
				}
				else if (a < b)
				{
					resultb = ConstFigureCommon.get_peaks_halfellipticalball_upper_narrow_tatenaga(a, b, 0.0f, keido_count,
						ido_count, 0,
						ref halfellipticalball_peaks_xyz,
						ref halfellipticalball_peaks_xyz_count);
				}
				else {

					resultb = ConstFigureCommon.get_peaks_halfellipticalball_upper_narrow_yokonaga(a, b, 0.0f, keido_count,
						ido_count, 0,
						ref halfellipticalball_peaks_xyz,
						ref halfellipticalball_peaks_xyz_count);
				}
			}
			else
			{
				if (a == b)
				{
					resultb = ConstFigureCommon.get_peaks_halfspherebowl_lower_narrow(a, 0.0f, keido_count, ido_count, 0,
						ref halfellipticalball_peaks_xyz,
						ref halfellipticalball_peaks_xyz_count);
				}
				else if (a < b)
				{
					resultb = ConstFigureCommon.get_peaks_halfellipticalball_lower_narrow_tatenaga(a, b, 0.0f, keido_count,
						ido_count, 0,
						ref halfellipticalball_peaks_xyz,
						ref halfellipticalball_peaks_xyz_count);
				}
				else
				{
					resultb = ConstFigureCommon.get_peaks_halfellipticalball_lower_narrow_yokonaga(a, b, 0.0f, keido_count,
	ido_count, 0,
	ref halfellipticalball_peaks_xyz,
	ref halfellipticalball_peaks_xyz_count);
				}
			}

			return resultb;
		}
	}
}
