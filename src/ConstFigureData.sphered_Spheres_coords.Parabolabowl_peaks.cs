/*
 * Builds jagged float arrays of mesh data for figures. The first method lays out per-triangle 2D
 * coordinates, each between 0 and 1, for a group of spheres. Each sphere is split into a top cone,
 * a stack of middle bands and a bottom cone. The second method computes 3D points of a paraboloid
 * bowl that opens either downward or upward. Each method writes its result through a ref array and
 * reports, through a ref counter, the total number of floats it stored. The two methods share no
 * state and can be called in any order.
 */
using System;

namespace GraphicFigureTest
{

	internal sealed partial class ConstFigureData
	{
		

		/////////////////////////////////////////////////
		//球座標(x, y)生産//
		//分割価を渡すと球外側全座標(x, y)の配列"[][][][][][][][]"を返す//
		/////////////////////////////////////////////////
		public static bool sphered_spheres_coord_xy_generate(
			//球面上の最高点配列"[][][][][][]"
			float[][][][][][] sphered_spheres_peaks_xyz, 
			//球体半径
			float circle_r, 
			//中間球の緯線方向個数
			int ido_count, 
			//中間球の経線方向個数
			int keido_count, 
			//球体緯線分割数
			int circle_ido, 
			//球体経線分割数
			int circle_keido,
			//球外側多数全表示座標(x, y)配列"XY[][][][][][][][]"
			ref float[][][][][][][][] sphered_spheres_coord_xy,
			//配列生産の際最大配列カウントの値に使える値
			ref int sphered_spheres_coord_xy_count)
		{

			// Angle of one longitude slice is 2π / circle_keido and of one latitude slice π /
			// circle_ido.
			float circle_keido_division_rad_2 = (float)(6.2831854820251465 / circle_keido);
			float circle_ido_division_rad_2 = (float)(3.1415927410125732 / circle_ido);

			// Chord length of one latitude step, 2r·sin(step/2), then the total over all steps and
			// its inverse. Multiplying chord·j by this inverse cancels both the chord and
			// circle_r, so v = j / circle_ido; with circle_ido = 4, j = 1 gives 0.25.
			float circle_ido_division_radLength = (float)(2d * circle_r * (float)Math.Sin(circle_ido_division_rad_2 / 2d));
			float circle_ido_division_radLength_allLength = (float)((double)circle_ido_division_radLength * circle_ido);
			float circle_radLength_allLength_inverse_number = (float)(1d / circle_ido_division_radLength_allLength);

			// Same cancellation across longitude: u = k / circle_keido. With circle_keido = 8, k =
			// 3 gives 0.375, and k + 1 on the last slice reaches 1.
			float circle_keido_division_radLength = (float)(2d * circle_r * (float)Math.Sin(circle_keido_division_rad_2 / 2d));
			float circle_keido_division_radLength_allLength = (float)((double)circle_keido_division_radLength * circle_keido);
			float circle_keido_allLength_inverse_number = (float)(1d / circle_keido_division_radLength_allLength);

			bool bo_3;
			int i_sphered_spheres_updownkai;
			int i_sphered_ido;
			int i_sphered_keido;
			int i_sphered_ido_cnt;
			int i_sphered_keido_cnt;
			int i_idok;
			int i_conekeidok;
			float[][][][][] sphere_parts;
			float[] f1_keidoc;
			float[] f1_keidoc_1;
			float[] f1_keidoc_2;
			float[] f1_keidoc_3;
			float[] f_6_16;

			// Counts floats, not points: each triangle adds 6 (3 points × 2 floats) and each band
			// quad adds 12.
			sphered_spheres_coord_xy_count = 0;

			//座標割合配列"XY[][][][][][][][]"充填作業//
			sphered_spheres_coord_xy = new float[3][][][][][][][];

			// Groups 0 and 2 each hold a single sphere, and group 1 holds a grid of (ido_count -
			// 1) × keido_count spheres. An ido_count below 1 gives a negative array size, which
			// throws.
			for (i_sphered_spheres_updownkai = 0; i_sphered_spheres_updownkai < 3; i_sphered_spheres_updownkai++)
			{
				//中間の球は緯線・経線方向に並ぶ//
				if (i_sphered_spheres_updownkai == 1)
				{
					i_sphered_ido_cnt = ido_count - 1;
					i_sphered_keido_cnt = keido_count;
				}
				else
				{
					i_sphered_ido_cnt = 1;
					i_sphered_keido_cnt = 1;
				}

				sphered_spheres_coord_xy[i_sphered_spheres_updownkai] = new float[i_sphered_ido_cnt][][][][][][];

				for (i_sphered_ido = 0; i_sphered_ido < i_sphered_ido_cnt; i_sphered_ido++)
				{
					sphered_spheres_coord_xy[i_sphered_spheres_updownkai][i_sphered_ido] = new float[i_sphered_keido_cnt][][][][][];

					for (i_sphered_keido = 0; i_sphered_keido < i_sphered_keido_cnt; i_sphered_keido++)
					{
						// Parts are [0] top cone, [1] bands and [2] bottom cone. No value below
						// depends on the group, ido or keido index, so every sphere receives
						// identical coordinates.
						sphere_parts = new float[3][][][][];
						sphered_spheres_coord_xy[i_sphered_spheres_updownkai][i_sphered_ido][i_sphered_keido] = sphere_parts;

						//頂点側円錐充填//
						sphere_parts[0] = new float[1][][][];
						sphere_parts[0][0] = new float[circle_keido][][];

						// One triangle per longitude slice: the apex sits at v = 0 with u at the
						// middle of the slice, and the two base points sit at v = 1 / circle_ido.
						for (i_conekeidok = 0; i_conekeidok < circle_keido; i_conekeidok++)
						{
							//[keidok]座標三角充填//
							f1_keidoc = new float[2]{
								(float)((double)circle_keido_division_radLength * i_conekeidok * circle_keido_allLength_inverse_number),
								(float)((double)circle_ido_division_radLength * circle_radLength_allLength_inverse_number),
							};

							//[keidok]+1.座標三角充填.//
							f1_keidoc_1 = new float[2]{
								(float)((double)circle_keido_division_radLength * (i_conekeidok + 1) * circle_keido_allLength_inverse_number),
								(float)((double)circle_ido_division_radLength * circle_radLength_allLength_inverse_number),
							};

							//頂点座標三角充填//
							f_6_16 = new float[2]{
								(float)(((double)f1_keidoc[0] + f1_keidoc_1[0]) / 2d),
								0f,
							};

							// Point order is apex, k, k+1; the bottom cone uses apex, k+1, k,
							// giving the opposite winding.
							sphere_parts[0][0][i_conekeidok] = new float[3][];
							bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
								ref sphere_parts[0][0][i_conekeidok][0],
								f_6_16);

							//keidok点.//
							bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
								ref sphere_parts[0][0][i_conekeidok][1],
								f1_keidoc);

							//keidok+1.点.//
							bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
								ref sphere_parts[0][0][i_conekeidok][2],
								f1_keidoc_1);

							sphered_spheres_coord_xy_count += 6;
						}

						//帯状四角充填//
						sphere_parts[1] = new float[circle_ido - 2][][][];

						// circle_ido - 2 rows span v from 1/circle_ido to
						// (circle_ido-1)/circle_ido, joining the two cones, so circle_ido must be
						// at least 2 and a value of 2 yields no bands. With circle_ido = 4, row 0
						// spans v 0.25 to 0.5 and row 1 spans 0.5 to 0.75.
						for (i_idok = 0; i_idok < circle_ido - 2; i_idok++)
						{
							sphere_parts[1][i_idok] = new float[circle_keido][][];

							for (i_conekeidok = 0; i_conekeidok < circle_keido; i_conekeidok++)
							{
								//keidok・下側の点//
								f1_keidoc = new float[2]{
									(float)((double)circle_keido_division_radLength * i_conekeidok * circle_keido_allLength_inverse_number),
									(float)((double)circle_ido_division_radLength * (i_idok + 1) * circle_radLength_allLength_inverse_number),
								};

								//keidok・上側の点//
								f1_keidoc_1 = new float[2]{
									(float)((double)circle_keido_division_radLength * i_conekeidok * circle_keido_allLength_inverse_number),
									(float)((double)circle_ido_division_radLength * (i_idok + 2) * circle_radLength_allLength_inverse_number),
								};

								//keidok+1.・下側の点//
								f1_keidoc_2 = new float[2]{
									(float)((double)circle_keido_division_radLength * (i_conekeidok + 1) * circle_keido_allLength_inverse_number),
									(float)((double)circle_ido_division_radLength * (i_idok + 1) * circle_radLength_allLength_inverse_number),
								};

								//keidok+1.・上側の点//
								f1_keidoc_3 = new float[2]{
									(float)((double)circle_keido_division_radLength * (i_conekeidok + 1) * circle_keido_allLength_inverse_number),
									(float)((double)circle_ido_division_radLength * (i_idok + 2) * circle_radLength_allLength_inverse_number),
								};

								// Six points form two triangles sharing the diagonal from (k,
								// lower v) to (k+1, upper v): (k low, k high, k+1 high) and (k+1
								// high, k+1 low, k low).
								sphere_parts[1][i_idok][i_conekeidok] = new float[6][];

								//1個目の三角//
								bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
									ref sphere_parts[1][i_idok][i_conekeidok][0], 
									f1_keidoc);
								bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
									ref sphere_parts[1][i_idok][i_conekeidok][1], 
									f1_keidoc_1);
								bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
									ref sphere_parts[1][i_idok][i_conekeidok][2], 
									f1_keidoc_3);

								//2個目の三角//
								bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
									ref sphere_parts[1][i_idok][i_conekeidok][3], 
									f1_keidoc_3);
								bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
									ref sphere_parts[1][i_idok][i_conekeidok][4], 
									f1_keidoc_2);
								bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
									ref sphere_parts[1][i_idok][i_conekeidok][5], 
									f1_keidoc);

								sphered_spheres_coord_xy_count += 12;
							}
						}

						//底側円錐充填//
						sphere_parts[2] = new float[1][][][];
						sphere_parts[2][0] = new float[circle_keido][][];

						// Base points sit at v = (circle_ido - 1) / circle_ido, and the apex is
						// placed at v = 1.
						for (i_conekeidok = 0; i_conekeidok < circle_keido; i_conekeidok++)
						{
							//[keidok]座標三角充填//
							f1_keidoc = new float[2]{
								(float)((double)circle_keido_division_radLength * i_conekeidok * circle_keido_allLength_inverse_number),
								(float)((double)circle_ido_division_radLength * (circle_ido - 1) * circle_radLength_allLength_inverse_number),
							};

							//[keidok]+1.座標三角充填.//
							f1_keidoc_1 = new float[2]{
								(float)((double)circle_keido_division_radLength * (i_conekeidok + 1) * circle_keido_allLength_inverse_number),
								(float)((double)circle_ido_division_radLength * (circle_ido - 1) * circle_radLength_allLength_inverse_number),
							};

							//頂点座標三角充填//
							f_6_16 = new float[2]{
								(float)(((double)f1_keidoc[0] + f1_keidoc_1[0]) / 2d),
								1f,
							};

							sphere_parts[2][0][i_conekeidok] = new float[3][];
							bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
								ref sphere_parts[2][0][i_conekeidok][0],
								f_6_16);

							//keidok+1.点.//
							bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
								ref sphere_parts[2][0][i_conekeidok][1],
								f1_keidoc_1);

							//keidok点.//
							bo_3 = FigureUtilCommon.ArrayNewCopyFloat2(
								ref sphere_parts[2][0][i_conekeidok][2],
								f1_keidoc);

							sphered_spheres_coord_xy_count += 6;
						}
					}
				}
			}

			// Returns true on every path; bad sizes throw instead.
			return true;
		}


		/////////////////////////////////////////////////
		//放物面椀頂点座標データ生産//
		//分割価を渡すと放物面の点座標(x, y, z)の配列"[][][][]"を返す//
		/////////////////////////////////////////////////
		public static bool parabolabowl_peaks_xyz_generate(
			//上側か否か.//
			bool upper_bool,
			//底面円の半径//
			float r, 
			//底面と頂部との距離//
			float height, 
			//円周方向の分割個数//
			int i_parabolabowl_circle_count, 
			//上下方向の分割個数//
			int i_parabolabowl_updown_count,
			
			//各 1 次元配列は要素が 3 個.x, y, z.
			ref float[][][][] parabolabowl_peaks_xyz,
			//配列生産の際最大配列のカウントの値に使える値//
			ref int parabolabowl_peaks_xyz_count)
		{
			// done is fixed at true, so the branch below only tests upper_bool.
			bool done = true;

			// Point c lies at angle c·step with x = d·sin and z = d·cos, so c = 0 falls on the +z
			// axis at distance d.
			float i_baselineCircle_c_division_rad_2 = (float)(
				6.2831854820251465 / i_parabolabowl_circle_count);

			float cone_y;
			float circle_x;
			float circle_z;

			float rx;
			float counDiameter;
			// This is a radial step, r / updown_count, not a height step; ring radii are multiples
			// of it.
			float heightPerCount = (float)((double)r / i_parabolabowl_updown_count);


			//初期化.//
			parabolabowl_peaks_xyz_count = 0;

			// Returns false before the ref array is assigned, leaving the caller's array as passed
			// in; the counter is already 0.
			if (r <= 0 || 
				height <= 0)
			{
				return false;
			}

			if (upper_bool == done)
			{
				// Upper bowl: y = height - height·d²/r², which equals height at the center and 0
				// at d = r. Example: r = 2, height = 4 gives rx = -1.
				rx = (float)(0d - height / ((double)r * r));

				//座標配列充填作業//
				parabolabowl_peaks_xyz = new float[2][][][];


				// 0 頂部座標頂点充填//
				parabolabowl_peaks_xyz[0] = new float[1][][];
				// Group 0 holds only the apex on the y axis.
				parabolabowl_peaks_xyz[0][0] = new float[1][];
				parabolabowl_peaks_xyz[0][0][0] = new float[3];

				parabolabowl_peaks_xyz[0][0][0][0] = 0;
				parabolabowl_peaks_xyz[0][0][0][1] = height;
				parabolabowl_peaks_xyz[0][0][0][2] = 0;

				parabolabowl_peaks_xyz_count += 3;


				// 1 周囲座標頂点充填//
				parabolabowl_peaks_xyz[1] = new float[
					i_parabolabowl_updown_count][][];

				int i_c;
				// Ring i has radius (i+1)·step, so it never reaches the center (the apex covers
				// it) and the last ring lies at d = r, y = 0. Continuing the example with
				// updown_count = 2: the ring at d = 1 gets y = 3 and the ring at d = 2 gets y = 0.
				for (i_c = 0; i_c < i_parabolabowl_updown_count; i_c++)
				{
					parabolabowl_peaks_xyz[1][i_c] = new float[
						i_parabolabowl_circle_count][];

					counDiameter = (float)((double)heightPerCount * (i_c + 1));
					cone_y = (float)((double)rx * counDiameter * counDiameter + height);

					//円周方向の分割個数//

					int i_circle;
					for (i_circle = 0; i_circle < i_parabolabowl_circle_count; i_circle++)
					{
						circle_x = (float)(counDiameter * (double)(float)Math.Sin((double)i_circle * i_baselineCircle_c_division_rad_2));
						circle_z = (float)(counDiameter * (double)(float)Math.Cos((double)i_circle * i_baselineCircle_c_division_rad_2));

						parabolabowl_peaks_xyz[1][i_c][i_circle] = new float[3];

						parabolabowl_peaks_xyz[1][i_c][i_circle][0] = circle_x;
						parabolabowl_peaks_xyz[1][i_c][i_circle][1] = cone_y;
						parabolabowl_peaks_xyz[1][i_c][i_circle][2] = circle_z;

						parabolabowl_peaks_xyz_count += 3;
					}
				}
			}
			else
			{
				// Lower bowl: y = height·d²/r², which is 0 at the center and height at the rim.
				rx = (float)(height / ((double)r * r));

				//座標配列充填作業//
				parabolabowl_peaks_xyz = new float[2][][][];


				// 0 周囲座標頂点充填//
				int i_heightPerCount;

				// Here rings come first and the single point last, so in both branches the groups
				// run from y = height down to y = 0.
				parabolabowl_peaks_xyz[0] = 
					new float[i_parabolabowl_updown_count][][];

				for (i_heightPerCount = 0; i_heightPerCount < i_parabolabowl_updown_count; i_heightPerCount++)
				{
					parabolabowl_peaks_xyz[0][i_heightPerCount] = new float[
						i_parabolabowl_circle_count][];

					// Ring i has radius r - i·step, starting at the rim and moving inward; the
					// smallest ring has radius step. Example: r = 2, height = 4, updown_count = 2
					// gives rx = 1, ring 0 at d = 2, y = 4 and ring 1 at d = 1, y = 1.
					counDiameter = (float)(r - (double)heightPerCount * i_heightPerCount);
					cone_y = (float)((double)rx * counDiameter * counDiameter);

					int i_circle;
					for (
						i_circle = 0; 
						i_circle < i_parabolabowl_circle_count; 
						i_circle++)
					{
						circle_x = (float)(counDiameter * (double)(float)Math.Sin((double)i_circle * i_baselineCircle_c_division_rad_2));
						circle_z = (float)(counDiameter * (double)(float)Math.Cos((double)i_circle * i_baselineCircle_c_division_rad_2));

						parabolabowl_peaks_xyz[0][i_heightPerCount][i_circle] = new float[
							3];

						parabolabowl_peaks_xyz[0][i_heightPerCount][i_circle][0] = circle_x;
						parabolabowl_peaks_xyz[0][i_heightPerCount][i_circle][1] = cone_y;
						parabolabowl_peaks_xyz[0][i_heightPerCount][i_circle][2] = circle_z;

						parabolabowl_peaks_xyz_count += 3;
					}
				}

				// 1 底部座標頂点充填//
				parabolabowl_peaks_xyz[1] = 
					new float[1][][];

				parabolabowl_peaks_xyz[1][0] = new float[
					1][];

				parabolabowl_peaks_xyz[1][0][0] = new float[
					3];

				// The bottom point sits at the origin, where the lower bowl's y is 0.
				parabolabowl_peaks_xyz[1][0][0][0] = 0;
				parabolabowl_peaks_xyz[1][0][0][1] = 0;
				parabolabowl_peaks_xyz[1][0][0][2] = 0;

				parabolabowl_peaks_xyz_count += 3;
			}

			// Either branch leaves the counter at 3·(1 + updown_count·circle_count).
			return true;
		}


	}

}
