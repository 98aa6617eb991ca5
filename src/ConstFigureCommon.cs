/*
 * Generates vertex coordinates for simple 3D shapes: squares, a triangle, a pentagon, disks, a
 * cylinder side, cones, spheres, half-spheres, half-ellipsoids and circles turned to face a given
 * direction. It also moves points outward from the origin. The shape builders store each vertex as
 * a newly allocated float[3] of x, y, z. Multi-ring shapes fill a caller's jagged array in slots,
 * usually a one-point slot for an apex, pole or center next to a slot of rings indexed
 * [ring][point][xyz]. Each builder reports through a ref counter that grows by 3 per point
 * written, so it counts floats rather than points; some reset it to 0 first, others add to the
 * caller's running total. The sphere built around a direction reuses the inner circle helper for
 * each ring, and the square builders read the public static corner tables at the end of the class.
 */
using System;

namespace GraphicFigureTest
{
	/// <summary>
	/// Holds only static methods and static tables, so it keeps no per-instance state; callers pass
	/// every buffer and counter in.
	/// </summary>
	sealed internal class ConstFigureCommon
	{
		/// <summary>
		/// Writes a square lying flat at height y_point, centered on the y axis, into slots
		/// i_begin_point through i_begin_point + 3, taking the corner signs in order from
		/// xz_square_pointer. For hen_chou = 2 and y_point = 5 the corners are (1,5,1), (1,5,-1),
		/// (-1,5,-1), (-1,5,1). The array must hold at least i_begin_point + 4 slots, or the
		/// indexing throws. Returns true whenever it finishes.
		/// </summary>
		public static bool get_peaks_flat_square(float hen_chou, float y_point, int i_begin_point, ref float[][] square_peaks_xyz, ref int square_peaks_xyz_count)
		{
			// Half the side length, so each corner sits this far from the y axis along both x and
			// z.
			float const_hankei = (float)(hen_chou / 2.0);

			int i;
			// Reset rather than accumulated: after the call the counter holds only this square's
			// 12 floats, not a running total.
			square_peaks_xyz_count = 0;

			for (i = 0; i < 4; i++)
			{
				// Fresh arrays replace whatever the slots held, so point arrays that other code
				// still references are not written to.
				square_peaks_xyz[i_begin_point + i] = new float[3];

				square_peaks_xyz[i_begin_point + i][0] = (float)(const_hankei * (float)xz_square_pointer[i][0]);
				square_peaks_xyz[i_begin_point + i][1] = y_point;
				square_peaks_xyz[i_begin_point + i][2] = (float)(const_hankei * (float)xz_square_pointer[i][1]);

				square_peaks_xyz_count = square_peaks_xyz_count + 3;
			}

			return true;
		}
		/// <summary>
		/// Writes a square standing in the plane x = x_point, centered on the x axis, into four
		/// slots starting at i_begin_point, with side hen_chou. unti_watch_rotation picks the
		/// corner order: true reads yz_square_pointer, and false reads yz_square_pointer_rev, which
		/// visits the same corners the other way round. For hen_chou = 2 and true the (y, z) pairs
		/// come out (-1,1), (-1,-1), (1,-1), (1,1); for false they are (-1,-1), (-1,1), (1,1),
		/// (1,-1). The counter is reset to 0 and ends at 12.
		/// </summary>
		public static bool get_peaks_yz_square(float hen_chou, float x_point, int i_begin_point, ref float[][] square_peaks_xyz, ref int square_peaks_xyz_count, bool unti_watch_rotation)
		{
			float const_hankei = (float)(hen_chou / 2.0);

			int i;
			square_peaks_xyz_count = 0;


			// Only the table differs between the two loops; x is x_point for every corner in both.
			if (unti_watch_rotation == true)
			{
				for (i = 0; i < 4; i++)
				{
					square_peaks_xyz[i_begin_point + i] = new float[3];

					square_peaks_xyz[i_begin_point + i][0] = x_point;
					square_peaks_xyz[i_begin_point + i][1] = (float)(const_hankei * (float)yz_square_pointer[i][0]);
					square_peaks_xyz[i_begin_point + i][2] = (float)(const_hankei * (float)yz_square_pointer[i][1]);

					square_peaks_xyz_count = square_peaks_xyz_count + 3;
				}
			}
			else
			{
				for (i = 0; i < 4; i++)
				{
					square_peaks_xyz[i_begin_point + i] = new float[3];

					square_peaks_xyz[i_begin_point + i][0] = x_point;
					square_peaks_xyz[i_begin_point + i][1] = (float)(const_hankei * (float)yz_square_pointer_rev[i][0]);
					square_peaks_xyz[i_begin_point + i][2] = (float)(const_hankei * (float)yz_square_pointer_rev[i][1]);

					square_peaks_xyz_count = square_peaks_xyz_count + 3;
				}
			}
			return true;
		}
		/// <summary>
		/// Writes three points at height y_point into slots i_begin_point to i_begin_point + 2. The
		/// first lies on the -z axis at distance const_hankei from the y axis. The other two mirror
		/// each other in x and share z = 0.5 × const_hankei, so all three sit on one circle of
		/// radius const_hankei around the y axis. The counter is reset and then set to 9.
		/// </summary>
		public static bool get_peaks_flat_triangle(float hen_chou, float y_point, int i_begin_point, ref float[][] triangle_peaks_xyz, ref int triangle_peaks_xyz_count)
		{
			// const_hankei is hen_chou divided by this constant and serves as the distance of
			// every vertex from the y axis.
			float const_hankei = (float)(hen_chou / 1.7320507764816284);

			triangle_peaks_xyz_count = 0;


			triangle_peaks_xyz[i_begin_point] = new float[3];
			triangle_peaks_xyz[i_begin_point][0] = 0;
			triangle_peaks_xyz[i_begin_point][1] = y_point;
			triangle_peaks_xyz[i_begin_point][2] = (float)(-const_hankei);

			triangle_peaks_xyz[i_begin_point + 1] = new float[3];
			triangle_peaks_xyz[i_begin_point + 1][0] = (float)(-0.8660253882408142 * const_hankei);
			triangle_peaks_xyz[i_begin_point + 1][1] = y_point;
			triangle_peaks_xyz[i_begin_point + 1][2] = (float)(0.5 * const_hankei);

			triangle_peaks_xyz[i_begin_point + 2] = new float[3];
			triangle_peaks_xyz[i_begin_point + 2][0] = (float)(0.8660253882408142 * const_hankei);
			triangle_peaks_xyz[i_begin_point + 2][1] = y_point;
			triangle_peaks_xyz[i_begin_point + 2][2] = (float)(0.5 * const_hankei);


			// Added once for all three points rather than per point, so the counter ends at 9.
			triangle_peaks_xyz_count = triangle_peaks_xyz_count + 9;

			return true;
		}
		/// <summary>
		/// Writes six points at height y_point. Slot i_begin_point holds the center (0, y_point,
		/// 0), and the next five slots hold rim points at distance const_hankei from the y axis.
		/// The rim starts on the -z axis, and the four rim points after it form two pairs mirrored
		/// in x. The counter is reset and ends at 18, and the array needs i_begin_point + 6 slots.
		/// </summary>
		public static bool get_peaks_flat_pentagon_with_center(float hen_chou, float y_point, int i_begin_point, ref float[][] pentagon_peaks_xyz, ref int pentagon_peaks_xyz_count)
		{
			float const_hankei = (float)(hen_chou / 1.1755704879760742);

			pentagon_peaks_xyz_count = 0;


			pentagon_peaks_xyz[i_begin_point] = new float[3];
			pentagon_peaks_xyz[i_begin_point][0] = 0;
			pentagon_peaks_xyz[i_begin_point][1] = y_point;
			pentagon_peaks_xyz[i_begin_point][2] = 0;
			pentagon_peaks_xyz_count = pentagon_peaks_xyz_count + 3;

			pentagon_peaks_xyz[i_begin_point + 1] = new float[3];
			pentagon_peaks_xyz[i_begin_point + 1][0] = 0;
			pentagon_peaks_xyz[i_begin_point + 1][1] = y_point;
			pentagon_peaks_xyz[i_begin_point + 1][2] = (float)(-const_hankei);
			pentagon_peaks_xyz_count = pentagon_peaks_xyz_count + 3;

			pentagon_peaks_xyz[i_begin_point + 2] = new float[3];
			pentagon_peaks_xyz[i_begin_point + 2][0] = (float)(-const_hankei * 0.9510565400123596);
			pentagon_peaks_xyz[i_begin_point + 2][1] = y_point;
			pentagon_peaks_xyz[i_begin_point + 2][2] = (float)(-const_hankei * 0.30901700258255005);
			pentagon_peaks_xyz_count = pentagon_peaks_xyz_count + 3;

			pentagon_peaks_xyz[i_begin_point + 3] = new float[3];
			pentagon_peaks_xyz[i_begin_point + 3][0] = (float)(-const_hankei * 0.5877852439880371);
			pentagon_peaks_xyz[i_begin_point + 3][1] = y_point;
			pentagon_peaks_xyz[i_begin_point + 3][2] = (float)(const_hankei * 0.8090170025825500);
			pentagon_peaks_xyz_count = pentagon_peaks_xyz_count + 3;

			pentagon_peaks_xyz[i_begin_point + 4] = new float[3];
			pentagon_peaks_xyz[i_begin_point + 4][0] = (float)(const_hankei * 0.5877852439880371);
			pentagon_peaks_xyz[i_begin_point + 4][1] = y_point;
			pentagon_peaks_xyz[i_begin_point + 4][2] = (float)(const_hankei * 0.8090170025825500);
			pentagon_peaks_xyz_count = pentagon_peaks_xyz_count + 3;

			pentagon_peaks_xyz[i_begin_point + 5] = new float[3];
			pentagon_peaks_xyz[i_begin_point + 5][0] = (float)(const_hankei * 0.9510565400123596);
			pentagon_peaks_xyz[i_begin_point + 5][1] = y_point;
			pentagon_peaks_xyz[i_begin_point + 5][2] = (float)(-const_hankei * 0.30901700258255005);
			pentagon_peaks_xyz_count = pentagon_peaks_xyz_count + 3;

			return true;
		}
		/// <summary>
		/// Builds a flat disk at height y_point. Slot begin_point gets a one-point center, and slot
		/// begin_point + 1 gets i_en_count concentric rings of i_circle_count points, smallest ring
		/// first. Ring i has radius r_rotate × (i + 1) / i_en_count, so the last ring reaches
		/// r_rotate. The counter is added to, not reset: it grows by 3 for the center and by 3 per
		/// ring point.
		/// </summary>
		public static bool get_peaks_flat_circle_center_to_outside(float r_rotate, float y_point, int i_circle_count, int i_en_count, int begin_point, ref float[][][][] peaks_xyz, ref int peaks_count)
		{
			// Only the outer length is checked, so begin_point + 1 must also be in range; with
			// fewer than two slots nothing is written and false is returned.
			if (peaks_xyz.Length < 2)
			{
				return false;
			}
			// Center point first, in its own one-element ring, so its layout matches the ring slot
			// that follows.
			peaks_xyz[begin_point] = new float[1][][];
			peaks_xyz[begin_point][0] = new float[1][];
			peaks_xyz[begin_point][0][0] = new float[3];
			peaks_xyz[begin_point][0][0][0] = 0;
			peaks_xyz[begin_point][0][0][1] = y_point;
			peaks_xyz[begin_point][0][0][2] = 0;
			peaks_count = peaks_count + 3;

			peaks_xyz[begin_point + 1] = new float[i_en_count][][];

			float r;

			// Radial step between rings. Example: r_rotate = 3 and i_en_count = 3 give step 1 and
			// rings of radius 1, 2 and 3. With i_circle_count = 4 each ring has points on +z, +x,
			// -z and -x, and the counter grows by 3 + 3 × 12 = 39.
			float r_divide = (float)(r_rotate / i_en_count);

			float theta_divide = (float)(2 * Math.PI / i_circle_count);

			float sin_theta;
			float cos_theta;

			int i_en;
			int i_circle;
			for (i_en = 0; i_en < i_en_count; i_en++)
			{
				peaks_xyz[begin_point + 1][i_en] = new float[i_circle_count][];

				r = (float)(r_divide * (i_en + 1));

				for (i_circle = 0; i_circle < i_circle_count; i_circle++)
				{
					peaks_xyz[begin_point + 1][i_en][i_circle] = new float[3];

					cos_theta = (float)Math.Cos(theta_divide * i_circle);
					sin_theta = (float)Math.Sin(theta_divide * i_circle);

					// Angle is measured from +z toward +x: the sine feeds x and the cosine feeds
					// z, so point 0 of each ring is on +z.
					peaks_xyz[begin_point + 1][i_en][i_circle][0] = (float)(r * sin_theta);
					peaks_xyz[begin_point + 1][i_en][i_circle][1] = y_point;
					peaks_xyz[begin_point + 1][i_en][i_circle][2] = (float)(r * cos_theta);

					peaks_count = peaks_count + 3;
				}
			}

			return true;
		}
		/// <summary>
		/// Builds the same center-plus-rings disk as the flat version, centered on the origin, but
		/// tilted by rotating it about the z axis by theta (radians). Each ring point is first
		/// placed in the flat plane as (r·sinφ, 0, r·cosφ). The x part is then split into x =
		/// r·sinφ·cosθ and y = r·sinφ·sinθ, while z stays r·cosφ. theta = 0 reproduces the flat
		/// disk at y = 0, and theta = π/2 stands it up in the y–z plane. The counter is added to.
		/// </summary>
		public static bool get_flat_circle_peaks_starting_point_z_theta_center_to_outside(float r_rotate, float theta, int i_circle_count, int i_en_count, int begin_point, ref float[][][][] peaks_xyz, ref int peaks_count)
		{
			if (peaks_xyz.Length < 2)
			{
				return false;
			}
			peaks_xyz[begin_point] = new float[1][][];
			peaks_xyz[begin_point][0] = new float[1][];
			peaks_xyz[begin_point][0][0] = new float[3];
			peaks_xyz[begin_point][0][0][0] = 0;
			peaks_xyz[begin_point][0][0][1] = 0;
			peaks_xyz[begin_point][0][0][2] = 0;
			peaks_count = peaks_count + 3;

			peaks_xyz[begin_point + 1] = new float[i_en_count][][];

			float r;

			float r_divide = (float)(r_rotate / i_en_count);

			float theta_divide = (float)(2 * Math.PI / i_circle_count);

			float r_sin_theta;
			float r_cos_theta;

			int i_en;
			int i_circle;
			for (i_en = 0; i_en < i_en_count; i_en++)
			{
				peaks_xyz[begin_point + 1][i_en] = new float[i_circle_count][];

				r = (float)(r_divide * (i_en + 1));

				for (i_circle = 0; i_circle < i_circle_count; i_circle++)
				{
					r_sin_theta = (float)(r * Math.Sin(theta_divide * i_circle));
					r_cos_theta = (float)(r * Math.Cos(theta_divide * i_circle));

					peaks_xyz[begin_point + 1][i_en][i_circle] = new float[3];
					
					// Rotation about z: the in-plane x offset is swung toward +y by theta and z is
					// left untouched, so every point keeps its distance r from the origin.
					peaks_xyz[begin_point + 1][i_en][i_circle][0] = (float)(r_sin_theta * Math.Cos(theta));
					peaks_xyz[begin_point + 1][i_en][i_circle][1] = (float)(r_sin_theta * Math.Sin(theta));
					peaks_xyz[begin_point + 1][i_en][i_circle][2] = r_cos_theta;

					peaks_count = peaks_count + 3;
				}
			}

			return true;
		}
		/// <summary>
		/// Same as get_peaks_flat_circle_center_to_outside with the height fixed at 0: a center
		/// point in slot begin_point, then i_en_count rings of growing radius in slot begin_point +
		/// 1, each starting on +z. The counter is added to, not reset.
		/// </summary>
		public static bool get_flat_circle_peaks_starting_point_center_to_outside(float r_rotate, int i_circle_count, int i_en_count, int begin_point, ref float[][][][] peaks_xyz, ref int peaks_count)
		{
			if (peaks_xyz.Length < 2)
			{
				return false;
			}

			peaks_xyz[begin_point] = new float[1][][];
			peaks_xyz[begin_point][0] = new float[1][];
			peaks_xyz[begin_point][0][0] = new float[3];
			peaks_xyz[begin_point][0][0][0] = 0;
			peaks_xyz[begin_point][0][0][1] = 0;
			peaks_xyz[begin_point][0][0][2] = 0;
			peaks_count = peaks_count + 3;


			peaks_xyz[begin_point + 1] = new float[i_en_count][][];

			float r;

			float r_divide = (float)(r_rotate / i_en_count);

			float theta_divide = (float)(2 * Math.PI / i_circle_count);

			float sin_theta;
			float cos_theta;

			int i_en;
			int i_circle;
			for (i_en = 0; i_en < i_en_count; i_en++)
			{
				peaks_xyz[begin_point + 1][i_en] = new float[i_circle_count][];

				r = (float)(r_divide * (i_en + 1));

				for (i_circle = 0; i_circle < i_circle_count; i_circle++)
				{
					peaks_xyz[begin_point + 1][i_en][i_circle] = new float[3];

					cos_theta = (float)Math.Cos(theta_divide * i_circle);
					sin_theta = (float)Math.Sin(theta_divide * i_circle);

					peaks_xyz[begin_point + 1][i_en][i_circle][0] = (float)(r * sin_theta);
					peaks_xyz[begin_point + 1][i_en][i_circle][1] = 0;
					peaks_xyz[begin_point + 1][i_en][i_circle][2] = (float)(r * cos_theta);

					peaks_count = peaks_count + 3;
				}
			}

			return true;
		}
		/// <summary>
		/// Reverses the order of the flat disk: slot begin_point holds the rings from the outermost
		/// inward, and slot begin_point + 1 holds the center last. Ring i has radius r_rotate − i ×
		/// r_rotate / i_en_count, so r_rotate = 3 and i_en_count = 3 give radii 3, 2, 1. Points
		/// start on +z and turn toward +x, and the counter is added to.
		/// </summary>
		public static bool get_flat_circle_peaks_outside_to_center(float r_rotate, float y_point, int i_circle_count, int i_en_count, int begin_point, ref float[][][][] peaks_xyz, ref int peaks_count)
		{
			if (peaks_xyz.Length < 2)
			{
				return false;
			}
			// The rings now occupy begin_point, the slot that holds the center in the
			// center-to-outside versions.
			peaks_xyz[begin_point] = new float[i_en_count][][];

			float r;

			float r_divide = (float)(r_rotate / i_en_count);

			float theta_divide = (float)(2 * Math.PI / i_circle_count);

			float sin_theta;
			float cos_theta;

			int i_en;
			int i_circle;
			for (i_en = 0; i_en < i_en_count; i_en++)
			{
				// Largest radius first; the smallest ring has a radius of one step, not zero,
				// because i stops at i_en_count − 1.
				r = (float)(r_rotate - r_divide * i_en);

				peaks_xyz[begin_point][i_en] = new float[i_circle_count][];

				for (i_circle = 0; i_circle < i_circle_count; i_circle++)
				{
					peaks_xyz[begin_point][i_en][i_circle] = new float[3];

					cos_theta = (float)Math.Cos(theta_divide * i_circle);
					sin_theta = (float)Math.Sin(theta_divide * i_circle);

					peaks_xyz[begin_point][i_en][i_circle][0] = (float)(r * sin_theta);
					peaks_xyz[begin_point][i_en][i_circle][1] = y_point;
					peaks_xyz[begin_point][i_en][i_circle][2] = (float)(r * cos_theta);

					peaks_count = peaks_count + 3;
				}
			}

			peaks_xyz[begin_point + 1] = new float[1][][];
			peaks_xyz[begin_point + 1][0] = new float[1][];
			peaks_xyz[begin_point + 1][0][0] = new float[3];
			peaks_xyz[begin_point + 1][0][0][0] = 0;
			peaks_xyz[begin_point + 1][0][0][1] = y_point;
			peaks_xyz[begin_point + 1][0][0][2] = 0;
			peaks_count = peaks_count + 3;

			return true;
		}
		/// <summary>
		/// Builds the side of a cylinder of radius r_rotate around the y axis in the single slot
		/// i_begin_point, as i_tate_count + 1 rings from tate_top down to tate_bottom. Both ends
		/// are included, so tate_top = 2, tate_bottom = 0 and i_tate_count = 2 give rings at y = 2,
		/// 1, 0. Each ring has i_circle_count points starting on +z. Nothing is checked, and the
		/// counter is added to.
		/// </summary>
		public static bool get_peaks_pillar_up_to_down(float r_rotate, float tate_top, float tate_bottom, int i_circle_count, int i_tate_count, int i_begin_point, ref float[][][][] peaks_xyz, ref int peaks_xyz_count)
		{
			peaks_xyz[i_begin_point] = new float[i_tate_count + 1][][];


			// Height span; if tate_bottom is above tate_top the span is negative and the rings run
			// upward instead.
			float my_tate_base = (float)(tate_top - tate_bottom);

			float tate_divide = (float)(my_tate_base / i_tate_count);
			float theta_divide = (float)(2 * Math.PI / i_circle_count);

			int i_hashigo; int x;
			float temp_tate;
			// The inclusive bound gives the extra ring at the bottom, which is why the slot was
			// sized i_tate_count + 1.
			for (x = 0; x <= i_tate_count; x++)
			{
				temp_tate = (float)(tate_top - tate_divide * x);

				peaks_xyz[i_begin_point][x] = new float[i_circle_count][];

				for (i_hashigo = 0; i_hashigo < i_circle_count; i_hashigo++)
				{
					peaks_xyz[i_begin_point][x][i_hashigo] = new float[3];


					peaks_xyz[i_begin_point][x][i_hashigo][0] = (float)(r_rotate * (float)Math.Sin(theta_divide * (float)i_hashigo));
					peaks_xyz[i_begin_point][x][i_hashigo][1] = temp_tate;
					peaks_xyz[i_begin_point][x][i_hashigo][2] = (float)(r_rotate * (float)Math.Cos(theta_divide * (float)i_hashigo));

					peaks_xyz_count = peaks_xyz_count + 3;
				}
			}

			return true;
		}
		/// <summary>
		/// Builds a cone with its apex on top. Slot i_begin_point holds the apex at
		/// wide_bottom_y_point + height, and slot i_begin_point + 1 holds i_updown_count rings
		/// going down to the base. Ring k, counting from 1, lies at height × (1 − k /
		/// i_updown_count) above the base with radius r_rotate × k / i_updown_count, so the last
		/// ring is the base circle of radius r_rotate. The counter is added to, and false means the
		/// array has fewer than i_begin_point + 2 slots.
		/// </summary>
		public static bool get_peaks_cone_upper_narrow_unti_watch_rotate(float r_rotate, float height, float wide_bottom_y_point, int i_circle_count, int i_updown_count, int i_begin_point, ref float[][][][] peaks_xyz, ref int peaks_xyz_count)
		{
			if (peaks_xyz.Length < (i_begin_point + 2))
			{
				return false;
			}


			float y;
			float rho;
			float x;
			float z;
			float myr_rho_divide;
			float theta_divide;


			// Slant length from apex to base rim; each ring radius is recovered from a fraction of
			// it below by Pythagoras.
			float r = (float)Math.Sqrt(r_rotate * r_rotate + height * height);
			myr_rho_divide = (float)(r / i_updown_count);
			theta_divide = (float)(2 * Math.PI / i_circle_count);

			float myr_divide_y = (float)(height / i_updown_count);
			


			peaks_xyz[i_begin_point] = new float[1][][];
			peaks_xyz[i_begin_point][0] = new float[1][];
			peaks_xyz[i_begin_point][0][0] = new float[3];
			peaks_xyz[i_begin_point][0][0][0] = 0;
			// Apex height is absolute: the cone height plus the base offset.
			peaks_xyz[i_begin_point][0][0][1] = (float)(height + wide_bottom_y_point);
			peaks_xyz[i_begin_point][0][0][2] = 0;

			peaks_xyz_count = peaks_xyz_count + 3;


			peaks_xyz[i_begin_point + 1] = new float[i_updown_count][][];

			int i;
			int c;
			for (i = 0; i < i_updown_count; i++)
			{
				peaks_xyz[i_begin_point + 1][i] = new float[i_circle_count][];

				// Heights are relative to the base here and are shifted by wide_bottom_y_point
				// when stored.
				y = (float)(height - (myr_divide_y * (i + 1)));
				rho = (float)(myr_rho_divide * (i + 1));

				float sut_r = (float)(myr_divide_y * (i + 1));

				// Subtracting the squared height step from the squared slant step leaves the
				// horizontal radius. Example: r_rotate = 3, height = 4 and i_updown_count = 2 give
				// slant 5 and steps 2.5 and 2. Ring 1 then sits at y = 2 with radius √(6.25 − 4) =
				// 1.5, and ring 2 at y = 0 with radius √(25 − 16) = 3.
				rho = (float)Math.Sqrt(rho * rho - sut_r * sut_r);
				
				for (c = 0; c < i_circle_count; c++)
				{
					z = (float)(theta_divide * c);

					x = (float)(rho * Math.Sin(z));
					z = (float)(rho * Math.Cos(z));


					peaks_xyz[i_begin_point + 1][i][c] = new float[3];

					peaks_xyz[i_begin_point + 1][i][c][0] = x;
					peaks_xyz[i_begin_point + 1][i][c][1] = (float)(y + wide_bottom_y_point);
					peaks_xyz[i_begin_point + 1][i][c][2] = z;

					peaks_xyz_count = peaks_xyz_count + 3;
				}
			}


			return true;
		}
		/// <summary>
		/// Builds an inverted cone. Slot i_begin_point holds i_updown_count rings from the wide top
		/// at narrow_bottom_y_point + height downward, and slot i_begin_point + 1 holds the tip at
		/// narrow_bottom_y_point. Ring i, from 0, lies at height × (1 − i / i_updown_count) with
		/// radius r_rotate × (i_updown_count − i) / i_updown_count. With r_rotate = 3, height = 4
		/// and i_updown_count = 2 the rings are radius 3 at y = 4 and radius 1.5 at y = 2, then the
		/// tip at y = 0. The counter is added to.
		/// </summary>
		public static bool get_peaks_cone_lower_narrow_unti_watch_rotate(float r_rotate, float height, float narrow_bottom_y_point, int i_circle_count, int i_updown_count, int i_begin_point, ref float[][][][] peaks_xyz, ref int peaks_xyz_count)
		{
			if (peaks_xyz.Length < (i_begin_point + 2))
			{
				return false;
			}


			float y;
			float rho;
			float x;
			float z;
			float myr_rho_divide;
			float theta_divide;


			float r = (float)Math.Sqrt(r_rotate * r_rotate + height * height);
			myr_rho_divide = (float)(r / i_updown_count);
			theta_divide = (float)(2 * Math.PI / i_circle_count);

			float myr_divide_y = (float)(height / i_updown_count);


			// Rings come first here and the tip goes in the following slot, the opposite of the
			// upper-narrow cone.
			peaks_xyz[i_begin_point] = new float[i_updown_count][][];

			int i;
			int c;
			for (i = 0; i < i_updown_count; i++)
			{
				peaks_xyz[i_begin_point][i] = new float[i_circle_count][];

				// i starts at 0, so the first ring is the full-size rim at the top, and the tip
				// itself is never a ring.
				y = (float)(height - (myr_divide_y * i));
				rho = (float)(myr_rho_divide * (i_updown_count - i));

				float sut_r = (float)(myr_divide_y * (i_updown_count - i));

				rho = (float)Math.Sqrt(rho * rho - sut_r * sut_r);

				for (c = 0; c < i_circle_count; c++)
				{
					z = (float)(theta_divide * c);

					x = (float)(rho * Math.Sin(z));
					z = (float)(rho * Math.Cos(z));


					peaks_xyz[i_begin_point][i][c] = new float[3];

					peaks_xyz[i_begin_point][i][c][0] = x;
					peaks_xyz[i_begin_point][i][c][1] = (float)(y + narrow_bottom_y_point);
					peaks_xyz[i_begin_point][i][c][2] = z;

					peaks_xyz_count = peaks_xyz_count + 3;
				}
			}

			// Tip at the base height, in its own one-point slot after the rings.
			peaks_xyz[i_begin_point + 1] = new float[1][][];
			peaks_xyz[i_begin_point + 1][0] = new float[1][];
			peaks_xyz[i_begin_point + 1][0][0] = new float[3];
			peaks_xyz[i_begin_point + 1][0][0][0] = 0;
			peaks_xyz[i_begin_point + 1][0][0][1] = narrow_bottom_y_point;
			peaks_xyz[i_begin_point + 1][0][0][2] = 0;

			peaks_xyz_count = peaks_xyz_count + 3;


			return true;
		}
		
		/// <summary>
		/// Builds a sphere of radius r centered on the origin across three slots: the top pole (0,
		/// r, 0), then ido_count − 1 latitude rings of keido_count points, then the bottom pole (0,
		/// −r, 0). Returns false without writing anything when the start index is negative, the
		/// array is null or shorter than i_begin_point + 3, or r, ido_count or keido_count is not
		/// positive. The counter is reset, so it ends at 3 × (2 + (ido_count − 1) × keido_count).
		/// </summary>
		public static bool get_peaks_sphere_at_starting_point(float r, int ido_count, int keido_count, int i_begin_point, ref float[][][][] sphere_peaks_xyz, ref int sphere_peaks_xyz_count)
		{
			if (i_begin_point < 0 || sphere_peaks_xyz == null || sphere_peaks_xyz.Length < (i_begin_point + 3) || r <= 0 || ido_count <= 0 || keido_count <= 0)
			{
				return false;
			}

			// ido_divide is the step around each ring (2π / keido_count), and keido_divide is the
			// step from pole to pole (π / ido_count), as the loops below use them.
			float ido_divide = (float)(2 * Math.PI / keido_count);
			float keido_divide = (float)(Math.PI / ido_count);

			sphere_peaks_xyz_count = 0;

			int i;
			i = i_begin_point;
			{
				//1point
				sphere_peaks_xyz[i] = new float[1][][];
				sphere_peaks_xyz[i][0] = new float[1][];
				sphere_peaks_xyz[i][0][0] = new float[3];
				sphere_peaks_xyz[i][0][0][0] = 0;
				sphere_peaks_xyz[i][0][0][1] = r;
				sphere_peaks_xyz[i][0][0][2] = 0;
				sphere_peaks_xyz_count = sphere_peaks_xyz_count + 3;
			}
			{
				i = i_begin_point + 1;

				// ido_count = 1 makes this an empty ring list, leaving only the two poles.
				sphere_peaks_xyz[i] = new float[ido_count - 1][][];

				int half_ido;
				int keido;
				float half_y;
				float mini_r;
				for (half_ido = 0; half_ido <= ido_count - 2; half_ido++)
				{
					sphere_peaks_xyz[i][half_ido] = new float[keido_count][];

					// Ring h sits at polar angle (h + 1) × keido_divide from the top. Example: r =
					// 1, ido_count = 4 and keido_count = 4 give angles 45°, 90° and 135°, so the
					// rings are at y ≈ 0.707, 0, −0.707 with radii ≈ 0.707, 1, 0.707. The final
					// count is 3 × (2 + 12) = 42.
					half_y = (float)(r * Math.Cos((float)(half_ido + 1) * keido_divide));
					mini_r = (float)(r * Math.Sin((float)(half_ido + 1) * keido_divide));

					float z, x;

					for (keido = 0; keido < keido_count; keido++)
					{
						z = (float)(mini_r * Math.Cos((float)keido * ido_divide));
						x = (float)(mini_r * Math.Sin((float)keido * ido_divide));

						sphere_peaks_xyz[i][half_ido][keido] = new float[3];
						sphere_peaks_xyz[i][half_ido][keido][0] = x;
						sphere_peaks_xyz[i][half_ido][keido][1] = half_y;
						sphere_peaks_xyz[i][half_ido][keido][2] = z;

						sphere_peaks_xyz_count = sphere_peaks_xyz_count + 3;
					}
				}
			}
			{
				// Bottom pole, the mirror of the top pole through the center.
				i = i_begin_point + 2;
				//1point
				sphere_peaks_xyz[i] = new float[1][][];
				sphere_peaks_xyz[i][0] = new float[1][];
				sphere_peaks_xyz[i][0][0] = new float[3];
				sphere_peaks_xyz[i][0][0][0] = 0;
				sphere_peaks_xyz[i][0][0][1] = (float)(-r);
				sphere_peaks_xyz[i][0][0][2] = 0;
				sphere_peaks_xyz_count = sphere_peaks_xyz_count + 3;
			}
			return true;
		}
        /// <summary>
        /// Same sphere layout and checks as get_peaks_sphere_at_starting_point, with every point
        /// shifted by (x, y, z). The top pole is at (x, y + r, z), the rings circle the vertical
        /// line through the center, and the bottom pole is at (x, y − r, z). The counter is reset.
        /// </summary>
        public static bool get_peaks_sphere_at_random_point(float x, float y, float z, float r, int ido_count, int keido_count, int i_begin_point, ref float[][][][] sphere_peaks_xyz, ref int sphere_peaks_xyz_count)
        {
            if (i_begin_point < 0 || sphere_peaks_xyz == null || sphere_peaks_xyz.Length < (i_begin_point + 3) || r <= 0 || ido_count <= 0 || keido_count <= 0)
            {
                return false;
            }

            float ido_divide = (float)(2 * Math.PI / keido_count);
            float keido_divide = (float)(Math.PI / ido_count);

            sphere_peaks_xyz_count = 0;

            int i;
            i = i_begin_point;
            {
                //1point
                sphere_peaks_xyz[i] = new float[1][][];
                sphere_peaks_xyz[i][0] = new float[1][];
                sphere_peaks_xyz[i][0][0] = new float[3];
                sphere_peaks_xyz[i][0][0][0] = (float)(0 + x);
                sphere_peaks_xyz[i][0][0][1] = (float)(r + y);
                sphere_peaks_xyz[i][0][0][2] = (float)(0 + z);
                sphere_peaks_xyz_count = sphere_peaks_xyz_count + 3;
            }
            {
                i = i_begin_point + 1;

                sphere_peaks_xyz[i] = new float[ido_count - 1][][];

                int half_ido;
                int keido;
                float half_y;
                float mini_r;
                for (half_ido = 0; half_ido <= ido_count - 2; half_ido++)
                {
                    sphere_peaks_xyz[i][half_ido] = new float[keido_count][];

                    half_y = (float)(r * Math.Cos((float)(half_ido + 1) * keido_divide));
                    mini_r = (float)(r * Math.Sin((float)(half_ido + 1) * keido_divide));

                    // Named z1 and x1 because x and z are the center parameters, which every point
                    // adds back.
                    float z1, x1;

                    for (keido = 0; keido < keido_count; keido++)
                    {
                        z1 = (float)(mini_r * Math.Cos((float)keido * ido_divide));
                        x1 = (float)(mini_r * Math.Sin((float)keido * ido_divide));

                        sphere_peaks_xyz[i][half_ido][keido] = new float[3];
                        sphere_peaks_xyz[i][half_ido][keido][0] = (float)(x + x1);
                        sphere_peaks_xyz[i][half_ido][keido][1] = (float)(y + half_y);
                        sphere_peaks_xyz[i][half_ido][keido][2] = (float)(z + z1);

                        sphere_peaks_xyz_count = sphere_peaks_xyz_count + 3;
                    }
                }
            }
            {
                i = i_begin_point + 2;
                //1point
                sphere_peaks_xyz[i] = new float[1][][];
                sphere_peaks_xyz[i][0] = new float[1][];
                sphere_peaks_xyz[i][0][0] = new float[3];
                sphere_peaks_xyz[i][0][0][0] = (float)(x + 0);
                sphere_peaks_xyz[i][0][0][1] = (float)(y + 0 - r);
                sphere_peaks_xyz[i][0][0][2] = (float)(z + 0);
                sphere_peaks_xyz_count = sphere_peaks_xyz_count + 3;
            }
            return true;
        }
        /// <summary>
        /// Builds a dome. Slot i_begin_point holds the top (0, wide_bottom_y_point + r, 0), and
        /// slot i_begin_point + 1 holds i_halfspherebowl_updown_count rings going down to the
        /// widest one at the base. Ring k is at angle (k + 1) × π / (2 × updown count) from the
        /// top, at height r·cos above the base with radius r·sin, so the last ring has radius r at
        /// the base height. Example: r = 2 and two rings give radius ≈ 1.414 at height ≈ 1.414,
        /// then radius 2 at height 0. The counter is added to.
        /// </summary>
        public static bool get_peaks_halfspherebowl_upper_narrow(float r, float wide_bottom_y_point, int i_halfspherebowl_circle_count, int i_halfspherebowl_updown_count, int i_begin_point, ref float[][][][] halfspherebowl_peaks_xyz, ref int halfspherebowl_peaks_xyz_count)
        {
            // Only r, the start index and the array are checked; the ring and point counts are
            // used as given.
            if (r <= 0 || i_begin_point < 0 || halfspherebowl_peaks_xyz == null || halfspherebowl_peaks_xyz.Length < (i_begin_point + 2))
            {
                return false;
            }

            int i;
            int j;
            float x;
            float y;
            float z;
            float abc;

            float theta;
            float theta_p;

            i = 0;
            {
                halfspherebowl_peaks_xyz[i_begin_point + i] = new float[1][][];
                halfspherebowl_peaks_xyz[i_begin_point + i][0] = new float[1][];
                halfspherebowl_peaks_xyz[i_begin_point + i][0][0] = new float[3];

                halfspherebowl_peaks_xyz[i_begin_point + i][0][0][0] = 0.0F;
                // Top of the dome, r above the base.
                halfspherebowl_peaks_xyz[i_begin_point + i][0][0][1] = (float)(wide_bottom_y_point + r);
                halfspherebowl_peaks_xyz[i_begin_point + i][0][0][2] = 0.0F;

                halfspherebowl_peaks_xyz_count = halfspherebowl_peaks_xyz_count + 3;
            }

            {
                theta = (float)(2 * Math.PI / i_halfspherebowl_circle_count);
                // theta steps around each ring, and theta_p steps the quarter turn from the top
                // down to the equator.
                theta_p = (float)(Math.PI / 2 / i_halfspherebowl_updown_count);

                i = 1;
                halfspherebowl_peaks_xyz[i_begin_point + i] = new float[i_halfspherebowl_updown_count][][];

                int k;
                for (k = 0; k <= i_halfspherebowl_updown_count - 1; k++)
                {
                    halfspherebowl_peaks_xyz[i_begin_point + i][k] = new float[i_halfspherebowl_circle_count][];

                    y = (float)(r * Math.Cos((float)(k + 1) * theta_p));
                    abc = (float)(r * Math.Sin((float)(k + 1) * theta_p));

                    for (j = 0; j < i_halfspherebowl_circle_count; j++)
                    {

                        z = (float)(abc * Math.Cos(j * theta));
                        x = (float)(abc * Math.Sin(j * theta));

                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j] = new float[3];
                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j][0] = x;
                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j][1] = (float)(wide_bottom_y_point + y);
                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j][2] = z;

                        halfspherebowl_peaks_xyz_count = halfspherebowl_peaks_xyz_count + 3;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Builds a bowl. Slot i_begin_point holds the rings, starting with the rim of radius r at
        /// narrow_bottom_y_point + r, and slot i_begin_point + 1 holds the bottom point at
        /// narrow_bottom_y_point. Ring k sits at height r − r·sin(k·step) with radius
        /// r·cos(k·step), where step is π / (2 × updown count). With r = 2 and two rings these are
        /// radius 2 at height 2 and radius ≈ 1.414 at height ≈ 0.586, followed by the bottom point.
        /// The counter is added to.
        /// </summary>
        public static bool get_peaks_halfspherebowl_lower_narrow(float r, float narrow_bottom_y_point, int i_halfspherebowl_circle_count, int i_halfspherebowl_updown_count, int i_begin_point, ref float[][][][] halfspherebowl_peaks_xyz, ref int halfspherebowl_peaks_xyz_count)
        {
            if (r <= 0 || i_begin_point < 0 || halfspherebowl_peaks_xyz == null || halfspherebowl_peaks_xyz.Length < (i_begin_point + 2))
            {
                return false;
            }

            int i;
            int j;
            float x;
            float y;
            float z;
            float abc;

            float theta;
            float theta_p;


            {
                theta = (float)(2 * Math.PI / i_halfspherebowl_circle_count);
                theta_p = (float)(Math.PI / 2 / i_halfspherebowl_updown_count);

                i = 0;
                halfspherebowl_peaks_xyz[i_begin_point + i] = new float[i_halfspherebowl_updown_count][][];

                int k;
                for (k = 0; k <= i_halfspherebowl_updown_count - 1; k++)
                {
                    halfspherebowl_peaks_xyz[i_begin_point + i][k] = new float[i_halfspherebowl_circle_count][];

                    // k starts at 0, so the first ring is the full rim. The last ring stops one
                    // step short of the bottom, which the next slot supplies as a single point.
                    y = (float)(r - r * Math.Sin(k * theta_p));
                    abc = (float)(r * Math.Cos((float)k * theta_p));

                    for (j = 0; j < i_halfspherebowl_circle_count; j++)
                    {

                        z = (float)(abc * Math.Cos(j * theta));
                        x = (float)(abc * Math.Sin(j * theta));

                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j] = new float[3];
                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j][0] = x;
                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j][1] = (float)(narrow_bottom_y_point + y);
                        halfspherebowl_peaks_xyz[i_begin_point + i][k][j][2] = z;

                        halfspherebowl_peaks_xyz_count = halfspherebowl_peaks_xyz_count + 3;
                    }
                }
            }

            // Bottom point after the rings, at narrow_bottom_y_point itself.
            i = 1;
            {
                halfspherebowl_peaks_xyz[i_begin_point + i] = new float[1][][];
                halfspherebowl_peaks_xyz[i_begin_point + i][0] = new float[1][];
                halfspherebowl_peaks_xyz[i_begin_point + i][0][0] = new float[3];

                halfspherebowl_peaks_xyz[i_begin_point + i][0][0][0] = (float)(0.0F);
                halfspherebowl_peaks_xyz[i_begin_point + i][0][0][1] = (float)(narrow_bottom_y_point + 0.0F);
                halfspherebowl_peaks_xyz[i_begin_point + i][0][0][2] = 0.0F;

                halfspherebowl_peaks_xyz_count = halfspherebowl_peaks_xyz_count + 3;
            }

            return true;
        }
        /// <summary>
        /// Writes one ring of i_circle_count points at radius r around Center, all at Center's y,
        /// into a new one-slot array that replaces the caller's. Point i is at angle 2π·i /
        /// i_circle_count measured from +z toward +x, so four points with r = 1 have offsets +z,
        /// +x, −z, −x. Center must hold at least three values. The counter is reset and ends at 3 ×
        /// i_circle_count.
        /// </summary>
        public static bool get_peaks_random_point_flat_circle_unti_watch_rotation(float[] Center, float r, int i_circle_count, ref float[][][] circle_rotation_xyz, ref int circle_rotation_xyz_count)
        {
            float x1 = Center[0];
            float y1 = Center[1];
            float z1 = Center[2];
            float theta = (float)(2 * Math.PI / i_circle_count);

            float myr_theta;
            int i_teiten;

            circle_rotation_xyz_count = 0;
            // The ref array is replaced, not filled, so the array the caller passed in is not
            // written to and is no longer referenced through this variable.
            circle_rotation_xyz = new float[1][][];


            i_teiten = 0;
            {
                circle_rotation_xyz[i_teiten] = new float[i_circle_count][];

                for (int i_circle = 0; i_circle < i_circle_count; i_circle++)
                {
                    myr_theta = (float)(theta * i_circle);

                    circle_rotation_xyz[i_teiten][i_circle] = new float[3];

                    circle_rotation_xyz[i_teiten][i_circle][0] = (float)(x1 + r * Math.Sin(myr_theta));
                    circle_rotation_xyz[i_teiten][i_circle][1] = (float)(y1 + 0);
                    circle_rotation_xyz[i_teiten][i_circle][2] = (float)(z1 + r * Math.Cos(myr_theta));

                    circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
                }
            }

            return true;
        }
        /// <summary>
        /// Same as the unti_watch_rotation version except that sine and cosine swap. Point 0 is on
        /// +x and the ring turns toward +z, so four points give +x, +z, −x, −z, the opposite
        /// direction around the y axis.
        /// </summary>
        public static bool get_peaks_random_point_flat_circle_watch_rotation(float[] Center, float r, int i_circle_count, ref float[][][] circle_rotation_xyz, ref int circle_rotation_xyz_count)
        {
            float x1 = Center[0];
            float y1 = Center[1];
            float z1 = Center[2];
            float theta = (float)(2 * Math.PI / i_circle_count);

            float myr_theta;
            int i_teiten;

            circle_rotation_xyz_count = 0;
            circle_rotation_xyz = new float[1][][];


            i_teiten = 0;
            {
                circle_rotation_xyz[i_teiten] = new float[i_circle_count][];

                for (int i_circle = 0; i_circle < i_circle_count; i_circle++)
                {
                    myr_theta = (float)(theta * i_circle);

                    circle_rotation_xyz[i_teiten][i_circle] = new float[3];

                    circle_rotation_xyz[i_teiten][i_circle][0] = (float)(x1 + r * Math.Cos(myr_theta));
                    circle_rotation_xyz[i_teiten][i_circle][1] = (float)(y1 + 0);
                    circle_rotation_xyz[i_teiten][i_circle][2] = (float)(z1 + r * Math.Sin(myr_theta));

                    circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
                }
            }

            return true;
        }
        /// <summary>
        /// Puts a ring in slot 0 as in the watch_rotation version, starting on +x and turning
        /// toward +z, and the center itself as a one-point slot 1. The output array is newly
        /// allocated with two slots, and the counter ends at 3 × (i_circle_count + 1).
        /// </summary>
        public static bool get_peaks_random_point_flat_circle_watch_rotation_with_center(float center_x, float center_y, float center_z, float r, int i_circle_count, ref float[][][] circle_rotation_xyz, ref int circle_rotation_xyz_count)
        {
            float theta = (float)(2 * Math.PI / i_circle_count);

            float myr_theta;
            int i_teiten;

            circle_rotation_xyz_count = 0;
            circle_rotation_xyz = new float[2][][];

            i_teiten = 0;
            {
                circle_rotation_xyz[i_teiten] = new float[i_circle_count][];

                for (int i_circle = 0; i_circle < i_circle_count; i_circle++)
                {
                    myr_theta = (float)(theta * i_circle);

                    circle_rotation_xyz[i_teiten][i_circle] = new float[3];

                    circle_rotation_xyz[i_teiten][i_circle][0] = (float)(center_x + r * Math.Cos(myr_theta));
                    circle_rotation_xyz[i_teiten][i_circle][1] = (float)(center_y + 0);
                    circle_rotation_xyz[i_teiten][i_circle][2] = (float)(center_z + r * Math.Sin(myr_theta));

                    circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
                }
            }


            // The center goes after the ring here, the reverse of the slot order in the
            // _with_center circle built from a lean direction further down.
            i_teiten = 1;
            {
                circle_rotation_xyz[i_teiten] = new float[1][];

                {
                    circle_rotation_xyz[i_teiten][0] = new float[3];
                    circle_rotation_xyz[i_teiten][0][0] = center_x;
                    circle_rotation_xyz[i_teiten][0][1] = center_y ;
                    circle_rotation_xyz[i_teiten][0][2] = center_z ;

                    circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
                }
            }

            return true;
        }
        /// <summary>
        /// Counterpart of the method above with the unti_watch_rotation ring, which starts on +z
        /// and turns toward +x. Slot 0 is the ring and slot 1 is the center.
        /// </summary>
        public static bool get_peaks_random_point_flat_circle_unti_watch_rotation_with_center(float center_x, float center_y, float center_z, float r, int i_circle_count, ref float[][][] circle_rotation_xyz, ref int circle_rotation_xyz_count)
        {
            float theta = (float)(2 * Math.PI / i_circle_count);

            float myr_theta;
            int i_teiten;

            circle_rotation_xyz_count = 0;
            circle_rotation_xyz = new float[2][][];

            i_teiten = 0;
            {
                circle_rotation_xyz[i_teiten] = new float[i_circle_count][];

                for (int i_circle = 0; i_circle < i_circle_count; i_circle++)
                {
                    myr_theta = (float)(theta * i_circle);

                    circle_rotation_xyz[i_teiten][i_circle] = new float[3];

                    circle_rotation_xyz[i_teiten][i_circle][0] = (float)(center_x + r * Math.Sin(myr_theta));
                    circle_rotation_xyz[i_teiten][i_circle][1] = (float)(center_y + 0);
                    circle_rotation_xyz[i_teiten][i_circle][2] = (float)(center_z + r * Math.Cos(myr_theta));

                    circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
                }
            }

            i_teiten = 1;
            {
                circle_rotation_xyz[i_teiten] = new float[1][];

                {
                    circle_rotation_xyz[i_teiten][0] = new float[3];
                    circle_rotation_xyz[i_teiten][0][0] = center_x;
                    circle_rotation_xyz[i_teiten][0][1] = center_y;
                    circle_rotation_xyz[i_teiten][0][2] = center_z;

                    circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes a single ring of radius r at y = 0 around the origin into a new array of
        /// i_circle_count points, indexed [point][xyz] with no ring level. Point 0 is on +z and the
        /// ring turns toward +x, the same order the unti_watch_rotation methods above use. The
        /// counter is reset and ends at 3 × i_circle_count.
        /// </summary>
        public static bool get_peaks_starting_point_flat_circle_watch_rotation(float r, int i_circle_count, ref float[][] circle_rotation_xyz, ref int circle_rotation_xyz_count)
        {
            float theta = (float)(2 * Math.PI / i_circle_count);

            float myr_theta;
            int i_en;

            circle_rotation_xyz_count = 0;
            circle_rotation_xyz = new float[i_circle_count][];

            for (i_en = 0; i_en < i_circle_count; i_en++)
            {
                myr_theta = (float)(theta * i_en);

                circle_rotation_xyz[i_en] = new float[3];

                circle_rotation_xyz[i_en][0] = (float)(r * Math.Sin(myr_theta));
                circle_rotation_xyz[i_en][1] = 0;
                circle_rotation_xyz[i_en][2] = (float)(r * Math.Cos(myr_theta));

                circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
            }

            return true;
        }
        /// <summary>
        /// Writes a circle of radius tube_circle around the given center, in the vertical plane
        /// that contains both the y axis and that center, like one cross-section of a ring-shaped
        /// tube around the y axis. Each point's distance from the y axis is rho + tube_circle·cosφ,
        /// and its height is center_y + tube_circle·sinφ. Example: center (0, 0, 5), tube_circle 1
        /// and i_tube 4 give (0, 0, 6), (0, 1, 5), (0, 0, 4), (0, −1, 5). The output array is
        /// replaced and the counter reset.
        /// </summary>
        public static bool get_peaks_tube_starting_point_circle_rotation(float center_x, float center_y, float center_z, float tube_circle, int i_tube, ref float[][] circle_rotation_xyz, ref int circle_rotation_xyz_count)
        {
            circle_rotation_xyz_count = 0;

            float theta = (float)(2 * Math.PI / i_tube);

            float myr_theta;
            int i_en;

            // Horizontal distance of the center from the y axis, the radius the circle is built
            // around.
            float rho = (float)Math.Sqrt(center_x * center_x + center_z * center_z);
            // Holds the azimuth angle returned by atan2, measured from +z toward +x, not a sine.
            float sin_theta = (float)Math.Atan2(center_x, center_z);

            circle_rotation_xyz = new float[i_tube][];

            float temp_rho;
            for (i_en = 0; i_en < i_tube; i_en++)
            {
                myr_theta = (float)(theta * i_en);

                // φ = 0 gives the point farthest from the y axis, and φ = π gives the nearest.
                temp_rho = (float)(rho + tube_circle * Math.Cos(myr_theta));

                circle_rotation_xyz[i_en] = new float[3];

                circle_rotation_xyz[i_en][1] = (float)(center_y + tube_circle * Math.Sin(myr_theta));

                circle_rotation_xyz[i_en][0] = (float)(temp_rho * Math.Sin(sin_theta));
                circle_rotation_xyz[i_en][2] = (float)(temp_rho * Math.Cos(sin_theta));

                circle_rotation_xyz_count = circle_rotation_xyz_count + 3;
            }

            return true;
        }
        /// <summary>
        /// Writes i_tube points on a circle of radius tube_circle_r centered at center_point, in
        /// the plane perpendicular to the direction from the origin to lean_point. The direction's
        /// azimuth a (from +x toward +z) and elevation e give u = (−sin a, 0, cos a) and v = (−sin
        /// e·cos a, cos e, −sin e·sin a), both unit length and perpendicular to it; point i is
        /// center + r·cosφ·u + r·sinφ·v. Example: lean (0, 1, 0) gives a = 0 and e = π/2, so the
        /// circle lies flat in the x–z plane, with point 0 on +z and the next quarter on −x. A zero
        /// lean gives a = e = 0, the same as a lean along +x.
        /// </summary>
        public static bool get_peaks_circle_from_starting_point_random_rotation_inner(float[] center_point, float[] lean_point, float tube_circle_r, int i_tube, ref float[][] spiral_point_xyz, ref int spiral_point_xyz_count)
        {
            // Reset before validation, so a false return leaves the counter at 0 and
            // spiral_point_xyz untouched.
            spiral_point_xyz_count = 0;

            if (center_point.Length != 3)
            {
                return false;
            }
            if (tube_circle_r <= 0)
            {
                return false;
            }
            // At least three points are required, so counts of 1 and 2 are rejected.
            if (i_tube <= 2)
            {
                return false;
            }

            float center_x = center_point[0];
            float center_y = center_point[1];
            float center_z = center_point[2];


            float lean_x = lean_point[0];
            float lean_y = lean_point[1];
            float lean_z = lean_point[2];



            float w_theta = (float)(2 * Math.PI / i_tube);

            // Horizontal length of the lean direction, used only for the elevation angle.
            float temp_theta = (float)(Math.Sqrt(lean_x * lean_x + lean_z * lean_z));

            // Azimuth a of the lean direction, from +x toward +z; the next line takes its
            // elevation e above the x–z plane.
            float first_rotate_theta = (float)(Math.Atan2(lean_z, lean_x));
            float second_rotate_theta = (float)(Math.Atan2(lean_y, temp_theta));



            float[][] tube_point_xyz = new float[i_tube][];

            int i_cnt;

            for (i_cnt = 0; i_cnt < i_tube; i_cnt++)
            {

                //'同心円→xz平面への投影

                float tempx0 = (float)(tube_circle_r * Math.Sin(w_theta * i_cnt));
                float tempz0 = (float)(tube_circle_r * Math.Cos(w_theta * i_cnt));
                // First stage: the cosine part goes along u, which lies in the x–z plane, while
                // the sine part is kept in yy for the tilt below.
                float xx = (float)(0 - tempz0 * Math.Sin(first_rotate_theta));
                float yy = (float)(tempx0);
                float zz = (float)(tempz0 * Math.Cos(first_rotate_theta));



                tube_point_xyz[i_cnt] = new float[3];

                tube_point_xyz[i_cnt][0] = xx;
                tube_point_xyz[i_cnt][1] = yy;
                tube_point_xyz[i_cnt][2] = zz;
            }

            // The result array is replaced; tube_point_xyz holds the first-stage coordinates only
            // for the length of this call.
            spiral_point_xyz = new float[i_tube][];

            for (i_cnt = 0; i_cnt < i_tube; i_cnt++)
            {
                float xx = tube_point_xyz[i_cnt][0];
                float yy = tube_point_xyz[i_cnt][1];
                float zz = tube_point_xyz[i_cnt][2];

                // Second stage: the sine part is tilted by the elevation. cos e goes to y, and
                // −sin e is spread along the horizontal direction (cos a, sin a); the center is
                // then added.
                float temp_xx2 = (float)(yy * Math.Cos(second_rotate_theta));
                float temp_yy = (float)(0 - yy * Math.Sin(second_rotate_theta));

                float temp_xx3 = (float)(temp_yy * Math.Cos(first_rotate_theta) + xx);
                float temp_zz = (float)(temp_yy * Math.Sin(first_rotate_theta) + zz);


                spiral_point_xyz[i_cnt] = new float[3];

                spiral_point_xyz[i_cnt][0] = (float)(temp_xx3 + center_x);
                spiral_point_xyz[i_cnt][1] = (float)(temp_xx2 + center_y);
                spiral_point_xyz[i_cnt][2] = (float)(temp_zz + center_z);

                spiral_point_xyz_count = spiral_point_xyz_count + 3;
            }

            return true;

        }
        /// <summary>
        /// Builds the same circle as the _inner helper but also requires lean_point to have three
        /// values. It stores the ring one level deeper, as circle_point_xyz[0][point][xyz] in a
        /// newly allocated one-slot array. Validation runs before the counter is reset, so on a
        /// false return both the counter and circle_point_xyz keep the caller's values. The counter
        /// ends at 3 × circle_count.
        /// </summary>
        public static bool get_peaks_circle_from_starting_point_random_rotation(float[] center_point, float[] lean_point, float circle_r, int circle_count, ref float[][][] circle_point_xyz, ref int circle_point_xyz_count)
        {
            if (center_point.Length != 3)
            {
                return false;
            }
            if (lean_point.Length != 3)
            {
                return false;
            }
            if (circle_r <= 0)
            {
                return false;
            }
            if (circle_count <= 2)
            {
                return false;
            }

            // Counter reset only after every check has passed.
            circle_point_xyz_count = 0;

            float lean_x = lean_point[0];
            float lean_y = lean_point[1];
            float lean_z = lean_point[2];

            float rho = (float)(Math.Sqrt(lean_x * lean_x + lean_z * lean_z));

            float w_theta = (float)((float)((float)2.0 * (float)Math.PI) / (float)circle_count);

            float first_rotate_theta = (float)(Math.Atan2(lean_z, lean_x));
            float second_rotate_theta = (float)(Math.Atan2(lean_y, rho));


            // New one-slot outer array; the ring sits one level deeper than in the helper's
            // output.
            circle_point_xyz = new float[1][][];


            int i_cnt = 0;

            float[][] temp_circle_point_xyz = new float[circle_count][];

            {
                for (int i_circle = 0; i_circle < circle_count; i_circle++)
                {
                    float tempx0 = (float)(circle_r * Math.Sin(w_theta * i_circle));
                    float tempz0 = (float)(circle_r * Math.Cos(w_theta * i_circle));
                    float tempx1 = (float)(0 - tempz0 * Math.Sin(first_rotate_theta));
                    float tempy1 = (float)(tempx0);
                    float tempz1 = (float)(tempz0 * Math.Cos(first_rotate_theta));



                    temp_circle_point_xyz[i_circle] = new float[3];

                    temp_circle_point_xyz[i_circle][0] = (float)(tempx1);
                    temp_circle_point_xyz[i_circle][1] = (float)(tempy1);
                    temp_circle_point_xyz[i_circle][2] = (float)(tempz1);
                }
            }

            circle_point_xyz[i_cnt] = new float[circle_count][];

            for (int k = 0; k < circle_count; k++)
            {
                float xx = temp_circle_point_xyz[k][0];
                float yy = temp_circle_point_xyz[k][1];
                float zz = temp_circle_point_xyz[k][2];

                // Same two-stage tilt as the helper: y receives yy·cos e, the horizontal −yy·sin e
                // follows the azimuth, and the center is added.
                float temp_xx2 = (float)(yy * Math.Cos(second_rotate_theta));
                float temp_yy = (float)(0 - yy * Math.Sin(second_rotate_theta));

                float temp_xx3 = (float)(temp_yy * Math.Cos(first_rotate_theta) + xx);
                float temp_zz = (float)(temp_yy * Math.Sin(first_rotate_theta) + zz);




                circle_point_xyz[i_cnt][k] = new float[3];


                circle_point_xyz[i_cnt][k][0] = (float)(temp_xx3 + center_point[0]);
                circle_point_xyz[i_cnt][k][1] = (float)(temp_xx2 + center_point[1]);
                circle_point_xyz[i_cnt][k][2] = (float)(temp_zz + center_point[2]);

                circle_point_xyz_count = circle_point_xyz_count + 3;

            }


            return true;
        }

        /// <summary>
        /// Like get_peaks_circle_from_starting_point_random_rotation, but with a two-slot result:
        /// slot 0 holds the center as a single point and slot 1 holds the ring. The counter ends at
        /// 3 × (circle_count + 1), and a failed check returns false before the counter or the array
        /// is touched.
        /// </summary>
        public static bool get_peaks_circle_from_starting_point_random_rotation_with_center(
            float[] center_point,
            float[] lean_point,
            float circle_r,
            int circle_count,
            ref float[][][] circle_point_xyz,
            ref int circle_point_xyz_count)
        {
            int i_cnt;
            float[][] temp_circle_point_xyz = null;

            if (center_point.Length != 3)
            {
                return false;
            }
            if (lean_point.Length != 3)
            {
                return false;
            }
            if (circle_r <= 0)
            {
                return false;
            }
            if (circle_count <= 2)
            {
                return false;
            }

            circle_point_xyz_count = 0;

            float x0 = center_point[0];
            float y0 = center_point[1];
            float z0 = center_point[2];


            float lean_x = lean_point[0];
            float lean_y = lean_point[1];
            float lean_z = lean_point[2];

            float rho = (float)(Math.Sqrt(lean_x * lean_x + lean_z * lean_z));

            float w_theta = (float)(2 * Math.PI / circle_count);

            float first_rotate_theta = (float)(Math.Atan2(lean_z, lean_x));
            float second_rotate_theta = (float)(Math.Atan2(lean_y, rho));


            // Two slots: the center in slot 0 and the ring in slot 1.
            circle_point_xyz = new float[2][][];

            i_cnt = 0;

            // Center point first, in a one-point slot, so callers can treat slot 0 as the hub and
            // slot 1 as the rim.
            circle_point_xyz[i_cnt] = new float[1][];
            {
                float[] temon_float = new float[3];
                temon_float[0] = x0;
                temon_float[1] = y0;
                temon_float[2] = z0;

                circle_point_xyz[i_cnt][0] = temon_float;

                circle_point_xyz_count = circle_point_xyz_count + 3;
            }


            i_cnt = 1;

            {
                temp_circle_point_xyz = new float[circle_count][];

                {
                    for (int i_circle = 0; i_circle < circle_count; i_circle++)
                    {
                        float tempx0 = (float)(circle_r * Math.Sin(w_theta * i_circle));
                        float tempz0 = (float)(circle_r * Math.Cos(w_theta * i_circle));
                        float tempx1 = (float)(0 - tempz0 * Math.Sin(first_rotate_theta));
                        float tempy1 = (float)(tempx0);
                        float tempz1 = (float)(tempz0 * Math.Cos(first_rotate_theta));


                        {
                            float[] temon_float = new float[3];
                            temon_float[0] = (float)(tempx1);
                            temon_float[1] = (float)(tempy1);
                            temon_float[2] = (float)(tempz1);

                            temp_circle_point_xyz[i_circle] = temon_float;
                        }
                    }
                }

                circle_point_xyz[i_cnt] = new float[circle_count][];

                for (int k = 0; k < circle_count; k++)
                {
                    float xx = temp_circle_point_xyz[k][0];
                    float yy = temp_circle_point_xyz[k][1];
                    float zz = temp_circle_point_xyz[k][2];

                    float temp_xx2 = (float)(yy * Math.Cos(second_rotate_theta));
                    float temp_yy = (float)(0 - yy * Math.Sin(second_rotate_theta));

                    float temp_xx3 = (float)(temp_yy * Math.Cos(first_rotate_theta) + xx);
                    float temp_zz = (float)(temp_yy * Math.Sin(first_rotate_theta) + zz);




                    circle_point_xyz[i_cnt][k] = new float[3];


                    circle_point_xyz[i_cnt][k][0] = (float)(temp_xx3 + center_point[0]);
                    circle_point_xyz[i_cnt][k][1] = (float)(temp_xx2 + center_point[1]);
                    circle_point_xyz[i_cnt][k][2] = (float)(temp_zz + center_point[2]);

                    circle_point_xyz_count = circle_point_xyz_count + 3;

                }
            }

            return true;
        }
        /// <summary>
        /// Moves a point away from the origin by move_r along the line through it, so the result is
        /// p × (|p| + move_r) / |p|; a negative move_r moves it toward the origin. A point at the
        /// origin returns false and leaves the results unchanged. Points on an axis take a shortcut
        /// that adds or subtracts move_r on that axis; all others are turned into a length, an
        /// elevation and an azimuth and rebuilt. Example: (3, 4, 0) with move_r = 5 has length 5,
        /// becomes length 10 and comes out as (6, 8, 0).
        /// </summary>
        public static bool get_points_from_starting_point_move_leng(
            float center_x_parm, float center_y_parm, float center_z_parm,
            float move_r,
            ref float result_x, ref float result_y, ref float result_z)
        {

            float rho;


            float center_x = center_x_parm;
            float center_y = center_y_parm;
            float center_z = center_z_parm;

            float r;
            float r_theta;
            float xz_theta;


            {
                // Components within 1.1920928955078125e-07 of zero are snapped to zero, so the
                // axis tests below catch points that are on an axis up to rounding.
                if (Math.Abs(center_x) <= 1.1920928955078125e-07)
                {
                    center_x = 0f;
                }
                if (Math.Abs(center_y) <= 1.1920928955078125e-07)
                {
                    center_y = 0f;
                }
                if (Math.Abs(center_z) <= 1.1920928955078125e-07)
                {
                    center_z = 0f;
                }
            }
            // The origin has no direction to move along.
            if ((center_x == 0f && center_y == 0f && center_z == 0f))
            {
                return false;
            }

            // The results start as the snapped input, so each axis shortcut only has to change one
            // component.
            result_x = (float)(center_x);
            result_y = (float)(center_y);
            result_z = (float)(center_z);

            // On the y axis, move_r is added when y ≥ 0 and subtracted when y < 0, so a positive
            // move_r lengthens the vector either way.
            if (center_x == 0 && center_z == 0)
            {
                if (result_y >= 0)
                {
                    result_y = (float)(center_y + move_r);
                }
                else
                {
                    result_y = (float)(center_y - move_r);
                }

                return true;

            }
            else if (center_x == 0 && center_y == 0)
            {
                if (center_z >= 0)
                {
                    result_z = (float)(center_z + move_r);
                }
                else
                {
                    result_z = (float)(center_z - move_r);
                }
                return true;
            }
            else if (center_z == 0 && center_y == 0)
            {
                if (center_x >= 0)
                {
                    result_x = (float)(center_x + move_r);
                }
                else
                {
                    result_x = (float)(center_x - move_r);
                }

                return true;
            }



            // General case: the full length of the point, then its horizontal length for the
            // elevation angle.
            rho = (float)(Math.Sqrt(Math.Pow((double)center_x, 2) + Math.Pow((double)center_z, 2) + Math.Pow((double)center_y, 2)));

            float rho_xz = (float)(Math.Sqrt(Math.Pow((double)center_x, 2) + Math.Pow((double)center_z, 2)));

            // Each quadrant takes its angles from absolute values, so atan2 stays in the first
            // quadrant, and puts the signs back when the result is written.
            if (center_y >= 0)
            {
                if (center_x >= 0 && center_z >= 0)
                {
                    r_theta = (float)Math.Atan2(center_y, rho_xz);
                    xz_theta = (float)Math.Atan2(center_z, center_x);


                    // Only the length changes; the same angles rebuild the point, so its direction
                    // is kept.
                    rho = (float)(rho + move_r);

                    result_y = (float)(rho * Math.Sin(r_theta));

                    r = (float)(rho * Math.Cos(r_theta));

                    result_x = (float)(r * Math.Cos(xz_theta));
                    result_z = (float)(r * Math.Sin(xz_theta));


                }
                else if (center_x < 0 && center_z >= 0)
                {
                    r_theta = (float)Math.Atan2(center_y, rho_xz);
                    xz_theta = (float)Math.Atan2(center_z, 0 - center_x);


                    rho = (float)(rho + move_r);

                    result_y = (float)(rho * Math.Sin(r_theta));

                    r = (float)(rho * Math.Cos(r_theta));

                    result_x = (float)(0 - r * Math.Cos(xz_theta));
                    result_z = (float)(r * Math.Sin(xz_theta));


                }
                else if (center_x < 0 && center_z < 0)
                {
                    r_theta = (float)Math.Atan2(center_y, rho_xz);
                    xz_theta = (float)Math.Atan2(0 - center_z, 0 - center_x);


                    rho = (float)(rho + move_r);

                    result_y = (float)(rho * Math.Sin(r_theta));

                    r = (float)(rho * Math.Cos(r_theta));

                    result_x = (float)(0 - r * Math.Cos(xz_theta));
                    result_z = (float)(0 - r * Math.Sin(xz_theta));



                }
                else if (center_x >= 0 && center_z < 0)
                {
                    r_theta = (float)Math.Atan2(center_y, rho_xz);
                    xz_theta = (float)Math.Atan2(0 - center_z, center_x);


                    rho = (float)(rho + move_r);

                    result_y = (float)(rho * Math.Sin(r_theta));

                    r = (float)(rho * Math.Cos(r_theta));

                    result_x = (float)(r * Math.Cos(xz_theta));
                    result_z = (float)(0 - r * Math.Sin(xz_theta));




                }
                else
                {
                    // Reached only when center_x or center_z is NaN, since the four tests above
                    // cover every other pair; the results then equal the input.
                    return true;
                }
            }
            else
            {
                // With y below zero the elevation is taken from −center_y, and the sign is put
                // back on result_y.
                if (center_y < 0)
                {
                    if (center_x >= 0 && center_z >= 0)
                    {
                        r_theta = (float)Math.Atan2(0 - center_y, rho_xz);
                        xz_theta = (float)Math.Atan2(center_z, center_x);


                        rho = (float)(rho + move_r);

                        result_y = (float)(0 - rho * Math.Sin(r_theta));

                        r = (float)(rho * Math.Cos(r_theta));

                        result_x = (float)(r * Math.Cos(xz_theta));
                        result_z = (float)(r * Math.Sin(xz_theta));
                    }
                    else if (center_x < 0 && center_z >= 0)
                    {
                        r_theta = (float)Math.Atan2(0 - center_y, rho_xz);
                        xz_theta = (float)Math.Atan2(center_z, 0 - center_x);


                        rho = (float)(rho + move_r);

                        result_y = (float)(0 - rho * Math.Sin(r_theta));

                        r = (float)(rho * Math.Cos(r_theta));

                        result_x = (float)(0 - r * Math.Cos(xz_theta));
                        result_z = (float)(r * Math.Sin(xz_theta));
                    }
                    else if (center_x < 0 && center_z < 0)
                    {
                        r_theta = (float)Math.Atan2(0 - center_y, rho_xz);
                        xz_theta = (float)Math.Atan2(0 - center_z, 0 - center_x);


                        rho = (float)(rho + move_r);

                        result_y = (float)(0 - rho * Math.Sin(r_theta));

                        r = (float)(rho * Math.Cos(r_theta));

                        result_x = (float)(0 - r * Math.Cos(xz_theta));
                        result_z = (float)(0 - r * Math.Sin(xz_theta));
                    }
                    else if (center_x >= 0 && center_z < 0)
                    {
                        r_theta = (float)Math.Atan2(0 - center_y, rho_xz);
                        xz_theta = (float)Math.Atan2(0 - center_z, center_x);


                        rho = (float)(rho + move_r);

                        result_y = (float)(0 - rho * Math.Sin(r_theta));

                        r = (float)(rho * Math.Cos(r_theta));

                        result_x = (float)(r * Math.Cos(xz_theta));
                        result_z = (float)(0 - r * Math.Sin(xz_theta));
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a sphere of radius circle_r whose center lies at lean_point, with its poles on
        /// the line from the origin through lean_point. Slot 0 is the near pole at distance |lean|
        /// − circle_r from the origin, slot 1 holds circle_ido − 1 rings built by
        /// get_peaks_circle_from_starting_point_random_rotation_inner, and slot 2 is the far pole
        /// at |lean| + circle_r. Each ring is centered on that line and lies perpendicular to it.
        /// Example: lean (0, 5, 0), circle_r = 1 and circle_ido = 2 give poles (0, 4, 0) and (0, 6,
        /// 0) and one ring of radius 1 around (0, 5, 0). The output array is replaced and the
        /// counter reset.
        /// </summary>
        public static bool get_peaks_sphere_from_starting_point_random_rotation(
            float[] lean_point,
            float circle_r,
            int circle_ido,
            int circle_keido,
            ref float[][][][] spheres_peaks_xyz,
            ref int spheres_peaks_xyz_count)
        {
            if (lean_point.Length != 3)
            {
                return false;
            }

            spheres_peaks_xyz_count = 0;

            float lean_x = lean_point[0];
            float lean_y = lean_point[1];
            float lean_z = lean_point[2];

            // Distance from the origin to the sphere's center.
            float lean_length = (float)(Math.Sqrt(lean_x * lean_x + lean_y * lean_y + lean_z * lean_z));

            float sphere_r = (float)(lean_length + circle_r);

            float temp_sphere_r;

            temp_sphere_r = (float)(lean_length - circle_r);

            float rho = (float)(Math.Sqrt(lean_x * lean_x + lean_z * lean_z));

            // Here first_rotate_theta is the elevation and second_rotate_theta the azimuth, the
            // reverse of how the circle methods use these names.
            float first_rotate_theta = (float)(Math.Atan2(lean_y, rho));

            float second_rotate_theta = (float)(Math.Atan2(lean_z, lean_x));



            int i_cnt;
            float mini_r;
            float ur_y;

            // Three slots: near pole, rings, far pole.
            spheres_peaks_xyz = new float[3][][][];
            i_cnt = 0;
            spheres_peaks_xyz[i_cnt] = new float[1][][];
            spheres_peaks_xyz[i_cnt][0] = new float[1][];
            spheres_peaks_xyz[i_cnt][0][0] = new float[3];

            // Polar to Cartesian: the elevation splits the distance into a height and a horizontal
            // radius, and the azimuth then splits the horizontal radius into x and z.
            ur_y = (float)(temp_sphere_r * Math.Sin(first_rotate_theta));
            mini_r = (float)(temp_sphere_r * Math.Cos(first_rotate_theta));

            spheres_peaks_xyz[i_cnt][0][0][0] = (float)(mini_r * Math.Cos(second_rotate_theta));
            spheres_peaks_xyz[i_cnt][0][0][1] = (float)(ur_y);
            spheres_peaks_xyz[i_cnt][0][0][2] = (float)(mini_r * Math.Sin(second_rotate_theta));

            spheres_peaks_xyz_count = spheres_peaks_xyz_count + 3;


            i_cnt = 1;
            // One buffer is reused as each ring's center and direction. The helper copies its
            // values into locals and writes new point arrays, so overwriting the buffer for the
            // next ring leaves earlier rings intact.
            float[] temp_spheres_peaks_xyz_cnt_0_0_0 = new float[3];

            spheres_peaks_xyz[i_cnt] = new float[(int)(circle_ido - 1)][][];




            float half_y;
            float r;
            int circle_peaks_count = 0;


            for (int half_ido = 0; half_ido <= circle_ido - 2; half_ido++)
            {
                // Distance of ring h's center from the origin, |lean| − circle_r × cos((h + 1)π /
                // circle_ido), running from near the near pole to near the far pole.
                half_y = (float)((float)temp_sphere_r + (float)circle_r - (float)(circle_r * Math.Cos((float)(((float)((float)Math.PI) / (float)circle_ido) * ((float)half_ido + (float)1.0)))));
                temp_spheres_peaks_xyz_cnt_0_0_0[1] = (float)((float)half_y * (float)Math.Sin((float)first_rotate_theta));

                mini_r = (float)((float)half_y * (float)Math.Cos((float)first_rotate_theta));
                temp_spheres_peaks_xyz_cnt_0_0_0[0] = (float)((float)mini_r * (float)Math.Cos((float)second_rotate_theta));
                temp_spheres_peaks_xyz_cnt_0_0_0[2] = (float)((float)mini_r * (float)Math.Sin((float)second_rotate_theta));


                // Ring radius circle_r × sin of the same angle, largest at the middle of the
                // sphere.
                r = (float)((float)circle_r * (float)Math.Sin((float)(((float)((float)Math.PI) / (float)circle_ido) * ((float)half_ido + (float)1.0))));

                // Passing the center as its own lean point makes the ring perpendicular to the
                // line from the origin. When circle_keido is 2 or less, the helper returns false
                // with a count of 0 and leaves this ring slot null.
                bool temp = get_peaks_circle_from_starting_point_random_rotation_inner(temp_spheres_peaks_xyz_cnt_0_0_0, temp_spheres_peaks_xyz_cnt_0_0_0, r, circle_keido, ref spheres_peaks_xyz[i_cnt][half_ido], ref circle_peaks_count);
                spheres_peaks_xyz_count = spheres_peaks_xyz_count + circle_peaks_count;
            }




            i_cnt = 2;
            spheres_peaks_xyz[i_cnt] = new float[1][][];
            spheres_peaks_xyz[i_cnt][0] = new float[1][];
            spheres_peaks_xyz[i_cnt][0][0] = new float[3];

            // Far pole, built with the same angles as the near pole but the larger distance.
            ur_y = (float)(sphere_r * Math.Sin(first_rotate_theta));
            mini_r = (float)(sphere_r * Math.Cos(first_rotate_theta));

            spheres_peaks_xyz[i_cnt][0][0][0] = (float)(mini_r * Math.Cos(second_rotate_theta));
            spheres_peaks_xyz[i_cnt][0][0][1] = (float)(ur_y);
            spheres_peaks_xyz[i_cnt][0][0][2] = (float)(mini_r * Math.Sin(second_rotate_theta));

            spheres_peaks_xyz_count = spheres_peaks_xyz_count + 3;

            return true;

        }
        /// <summary>
        /// Slot i_begin_point is the top, b above narrow_bottom_y_point. The next slot holds
        /// ido_count rings whose height y above it runs from b - b/ido_count down to 0. The radius
        /// is a·√(1 - y²/b²), so the last ring has radius a.
        /// </summary>
        public static bool get_peaks_halfellipticalball_upper_narrow_tatenaga(float a, float b, float narrow_bottom_y_point, int keido_count, int ido_count, int i_begin_point, ref float[][][][] halfellipticalball_peaks_xyz, ref int halfellipticalball_peaks_xyz_count)
        {
            int i; int j;
            float y;

            float[] temp_point_xyz = null;
            float fi_r;
            float x;

            // Height step between rings. Example: a = 2, b = 4 and ido_count = 4 give heights 3,
            // 2, 1, 0 with radii ≈ 1.32, 1.73, 1.94, 2. The counter is reset here; nothing is
            // validated, and the array needs i_begin_point + 2 slots.
            float teiten_y_abs_divide = (float)(b / ido_count);


            float keido_divide = (float)(2 * Math.PI / keido_count);

            halfellipticalball_peaks_xyz_count = 0;

            {
                i = i_begin_point;
                {
                    halfellipticalball_peaks_xyz[i] = new float[1][][];
                    halfellipticalball_peaks_xyz[i][0] = new float[1][];

                    temp_point_xyz = new float[3];
                    temp_point_xyz[0] = 0;
                    temp_point_xyz[1] = (float)(narrow_bottom_y_point + b);
                    temp_point_xyz[2] = 0;

                    halfellipticalball_peaks_xyz[i][0][0] = temp_point_xyz;

                    halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                }
            }
            {
                i = i_begin_point + 1;

                // The top point is already in the previous slot, so the first ring starts one step
                // below it.
                y = (float)(b - teiten_y_abs_divide);

                halfellipticalball_peaks_xyz[i] = new float[ido_count][][];

                for (j = 0; j < ido_count; j++)
                {
                    // Ellipse relation for the ring radius; y stays within 0 to b − b / ido_count,
                    // so the value under the root is not negative.
                    fi_r = (float)(a * Math.Sqrt(1 - y * y / b / b));

                    halfellipticalball_peaks_xyz[i][j] = new float[keido_count][];

                    int k;

                    for (k = 0; k < keido_count; k++)
                    {
                        temp_point_xyz = new float[3];

                        x = (float)(fi_r * Math.Sin(keido_divide * k));
                        temp_point_xyz[0] = x;
                        temp_point_xyz[1] = (float)(narrow_bottom_y_point + y);
                        temp_point_xyz[2] = (float)(fi_r * Math.Cos(keido_divide * k));

                        halfellipticalball_peaks_xyz[i][j][k] = temp_point_xyz;

                        halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                    }

                    // Repeated subtraction, so the last ring's height can differ from exactly 0 by
                    // rounding.
                    y = (float)(y - teiten_y_abs_divide);

                }
            }

            return true;

        }
        /// <summary>
        /// Builds the lower half of an ellipse with horizontal semi-axis a and vertical semi-axis
        /// b, centered b above narrow_bottom_y_point. Slot i_begin_point holds ido_count rings from
        /// the rim at height b downward, and slot i_begin_point + 1 holds the bottom point at
        /// narrow_bottom_y_point. Ring j sits at height b − j·b / ido_count with radius a·√(1 − (y
        /// − b)² / b²). Example: a = 2, b = 4 and ido_count = 4 give heights 4, 3, 2, 1 with radii
        /// 2, ≈1.94, ≈1.73, ≈1.32. The counter is reset; nothing is validated.
        /// </summary>
        public static bool get_peaks_halfellipticalball_lower_narrow_tatenaga(float a, float b, float narrow_bottom_y_point, int keido_count, int ido_count, int i_begin_point, ref float[][][][] halfellipticalball_peaks_xyz, ref int halfellipticalball_peaks_xyz_count)
        {
            int i; int j;
            float y;

            float[] temp_point_xyz = null;
            float fi_r;
            float x;

            float teiten_y_abs_divide = (float)(b / ido_count);


            float keido_divide = (float)(2 * Math.PI / keido_count);

            halfellipticalball_peaks_xyz_count = 0;


            {
                i = i_begin_point;

                // The top ring starts at the rim, where y − b = 0 and the radius is a.
                y = b;

                halfellipticalball_peaks_xyz[i] = new float[ido_count][][];

                for (j = 0; j < ido_count; j++)
                {
                    fi_r = (float)(a * Math.Sqrt(1 - (y - b) * (y - b) / b / b));

                    halfellipticalball_peaks_xyz[i][j] = new float[keido_count][];

                    int k;

                    for (k = 0; k < keido_count; k++)
                    {
                        temp_point_xyz = new float[3];

                        x = (float)(fi_r * Math.Sin(keido_divide * k));
                        temp_point_xyz[0] = x;
                        temp_point_xyz[1] = (float)(narrow_bottom_y_point + y);
                        temp_point_xyz[2] = (float)(fi_r * Math.Cos(keido_divide * k));

                        halfellipticalball_peaks_xyz[i][j][k] = temp_point_xyz;

                        halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                    }

                    y = (float)(y - teiten_y_abs_divide);
                }

            }

            {
                // Bottom point after the rings, at the base height itself.
                i = i_begin_point + 1;

                halfellipticalball_peaks_xyz[i] = new float[1][][];
                halfellipticalball_peaks_xyz[i][0] = new float[1][];

                temp_point_xyz = new float[3];
                temp_point_xyz[0] = 0;
                temp_point_xyz[1] = narrow_bottom_y_point;
                temp_point_xyz[2] = 0;

                halfellipticalball_peaks_xyz[i][0][0] = temp_point_xyz;

                halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;

            }

            return true;

        }
        /// <summary>
        /// Dome with horizontal semi-axis a and vertical semi-axis b, built by stepping the radius
        /// rather than the height: here y holds the ring radius and fi_r the height above
        /// wide_bottom_y_point. Slot i_begin_point is the top at wide_bottom_y_point + b, and slot
        /// i_begin_point + 1 holds ido_count rings whose radius grows by a / ido_count each time.
        /// Example: a = 4, b = 2 and ido_count = 4 give radii 1, 2, 3, 4 at heights ≈1.94, ≈1.73,
        /// ≈1.32, 0. The counter is reset; nothing is validated.
        /// </summary>
        public static bool get_peaks_halfellipticalball_upper_narrow_yokonaga(float a, float b, float wide_bottom_y_point, int keido_count, int ido_count, int i_begin_point, ref float[][][][] halfellipticalball_peaks_xyz, ref int halfellipticalball_peaks_xyz_count)
        {
            int i; int j;
            float y;

            float[] temp_point_xyz = null;
            float fi_r;
            float x;

            float teiten_y_abs_divide = (float)(a / ido_count);


            float keido_divide = (float)(2 * Math.PI / keido_count);

            halfellipticalball_peaks_xyz_count = 0;


            {
                i = i_begin_point;
                {
                    halfellipticalball_peaks_xyz[i] = new float[1][][];
                    halfellipticalball_peaks_xyz[i][0] = new float[1][];

                    temp_point_xyz = new float[3];
                    temp_point_xyz[0] = 0;
                    temp_point_xyz[1] = (float)(wide_bottom_y_point + b);
                    temp_point_xyz[2] = 0;

                    halfellipticalball_peaks_xyz[i][0][0] = temp_point_xyz;

                    halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                }
            }
            {
                i = i_begin_point + 1;

                // The first ring's radius is one step, not zero, since the top point already
                // covers radius zero.
                y = teiten_y_abs_divide;

                halfellipticalball_peaks_xyz[i] = new float[ido_count][][];

                for (j = 0; j < ido_count - 1; j++)
                {
                    // Height from the ellipse relation for the current radius y.
                    fi_r = (float)(b * Math.Sqrt(1 - y * y / a / a));

                    halfellipticalball_peaks_xyz[i][j] = new float[keido_count][];

                    int k;

                    for (k = 0; k < keido_count; k++)
                    {
                        temp_point_xyz = new float[3];

                        // In this variant the radius y, not fi_r, feeds x and z.
                        x = (float)(y * Math.Sin(keido_divide * k));
                        temp_point_xyz[0] = x;
                        temp_point_xyz[1] = (float)(wide_bottom_y_point + fi_r);
                        temp_point_xyz[2] = (float)(y * Math.Cos(keido_divide * k));

                        halfellipticalball_peaks_xyz[i][j][k] = temp_point_xyz;

                        halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                    }
                    y = (float)(y + teiten_y_abs_divide);

                }
                // The last ring is written outside the loop with height 0, so the rim lies exactly
                // on the base. Taking the square root at the summed y instead could meet a
                // slightly negative value, since rounding can carry y past a.
                j = ido_count - 1;
                fi_r = (float)(0);

                halfellipticalball_peaks_xyz[i][j] = new float[keido_count][];

                int k1;
                for (k1 = 0; k1 < keido_count; k1++)
                {
                    temp_point_xyz = new float[3];

                    x = (float)(y * Math.Sin(keido_divide * k1));
                    temp_point_xyz[0] = x;
                    temp_point_xyz[1] = (float)(wide_bottom_y_point + fi_r);
                    temp_point_xyz[2] = (float)(y * Math.Cos(keido_divide * k1));

                    halfellipticalball_peaks_xyz[i][j][k1] = temp_point_xyz;

                    halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                }
            }

            return true;

        }
        /// <summary>
        /// Bowl counterpart of the yokonaga dome. Slot i_begin_point holds ido_count rings whose
        /// radius shrinks by a / ido_count each time, starting from a, and slot i_begin_point + 1
        /// holds the bottom point at wide_bottom_y_point. The first ring is the rim at height b;
        /// each later ring has height b − b·√(1 − y² / a²) for its radius y. Example: a = 4, b = 2
        /// and ido_count = 4 give radius 4 at height 2, then radii 3, 2, 1 at heights ≈0.68, ≈0.27,
        /// ≈0.06. The counter is reset; nothing is validated.
        /// </summary>
        public static bool get_peaks_halfellipticalball_lower_narrow_yokonaga(float a, float b, float wide_bottom_y_point, int keido_count, int ido_count, int i_begin_point, ref float[][][][] halfellipticalball_peaks_xyz, ref int halfellipticalball_peaks_xyz_count)
        {
            int i; int j;
            float y;

            float[] temp_point_xyz = null;
            float fi_r;
            float x;

            float teiten_y_abs_divide = (float)(a / ido_count);


            float keido_divide = (float)(2 * Math.PI / keido_count);

            halfellipticalball_peaks_xyz_count = 0;

            {
                int k1;

                i = i_begin_point;

                halfellipticalball_peaks_xyz[i] = new float[ido_count][][];

                // The rim ring is written before the loop with radius a and height b set directly,
                // so no square root is taken at y = a.
                y = a;

                fi_r = b;

                halfellipticalball_peaks_xyz[i][0] = new float[keido_count][];

                for (k1 = 0; k1 < keido_count; k1++)
                {
                    temp_point_xyz = new float[3];

                    x = (float)(y * Math.Sin(keido_divide * k1));
                    temp_point_xyz[0] = x;
                    temp_point_xyz[1] = (float)(wide_bottom_y_point + fi_r);
                    temp_point_xyz[2] = (float)(y * Math.Cos(keido_divide * k1));

                    halfellipticalball_peaks_xyz[i][0][k1] = temp_point_xyz;

                    halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                }
                // Step inward once before the loop, since ring 0 was written above.
                y = (float)(y - teiten_y_abs_divide);

                for (j = 1; j < ido_count; j++)
                {
                    // Height above the base for radius y, measured down from the rim.
                    fi_r = (float)(b - b * Math.Sqrt(1 - y * y / a / a));

                    halfellipticalball_peaks_xyz[i][j] = new float[keido_count][];

                    int k;

                    for (k = 0; k < keido_count; k++)
                    {
                        temp_point_xyz = new float[3];

                        x = (float)(y * Math.Sin(keido_divide * k));
                        temp_point_xyz[0] = x;
                        temp_point_xyz[1] = (float)(wide_bottom_y_point + fi_r);
                        temp_point_xyz[2] = (float)(y * Math.Cos(keido_divide * k));

                        halfellipticalball_peaks_xyz[i][j][k] = temp_point_xyz;

                        halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;
                    }

                    y = (float)(y - teiten_y_abs_divide);

                }
            }



            {
                // The bottom point follows the rings, at the base height itself.
                i = i_begin_point + 1;

                halfellipticalball_peaks_xyz[i] = new float[1][][];
                halfellipticalball_peaks_xyz[i][0] = new float[1][];

                temp_point_xyz = new float[3];
                temp_point_xyz[0] = 0;
                temp_point_xyz[1] = wide_bottom_y_point;
                temp_point_xyz[2] = 0;

                halfellipticalball_peaks_xyz[i][0][0] = temp_point_xyz;

                halfellipticalball_peaks_xyz_count = halfellipticalball_peaks_xyz_count + 3;

            }

            return true;

        }

        /// <summary>
        /// Takes the centroid of triangle A, B, C and returns the point at distance
        /// current_gaisetsu_r from the origin in the centroid's direction, written into
        /// target_point_xyz[0..2], which must hold three values. The elevation and azimuth are
        /// found from absolute values in each sign case, and the signs are restored on output.
        /// Example: A = (3, 0, 0), B = (0, 3, 0) and C = (0, 0, 3) give centroid (1, 1, 1), and
        /// with current_gaisetsu_r = 3 the result is about (1.732, 1.732, 1.732). A centroid at the
        /// origin falls into the zero cases and yields (0, 0, current_gaisetsu_r).
        /// </summary>
        public static bool sentan_point_get(
              float pointA_X, float pointB_X, float pointC_X,
              float pointA_Y, float pointB_Y, float pointC_Y,
              float pointA_Z, float pointB_Z, float pointC_Z,
              float current_gaisetsu_r,
              ref float[] target_point_xyz)
        {
            // Arguments are grouped by axis, all three x values first, not by point.
            float cent_x = (float)((pointA_X + pointB_X + pointC_X) / 3.0);

            float cent_y = (float)((pointA_Y + pointB_Y + pointC_Y) / 3.0);

            float cent_z = (float)((pointA_Z + pointB_Z + pointC_Z) / 3.0);


            // Horizontal distance of the centroid from the y axis, the adjacent side for the
            // elevation angle.
            float rho_xz = (float)(Math.Sqrt(cent_x * cent_x + cent_z * cent_z));

            float my_r;
            // The y > 0, y = 0 and y < 0 cases are split so the angle is always taken from a
            // non-negative height; my_r is the horizontal share of the radius.
            if (cent_y > 0)
            {

                float r_theta = (float)Math.Atan2(cent_y, rho_xz);
                target_point_xyz[1] = (float)(current_gaisetsu_r * Math.Sin(r_theta));

                my_r = (float)(current_gaisetsu_r * Math.Cos(r_theta));
            }
            else if (cent_y == 0)
            {
                target_point_xyz[1] = 0;
                my_r = current_gaisetsu_r;
            }
            else
            {
                float temp_theta = (float)(0 - cent_y);
                float r_theta = (float)Math.Atan2(temp_theta, rho_xz);
                target_point_xyz[1] = (float)(0 - current_gaisetsu_r * Math.Sin(r_theta));

                my_r = (float)(current_gaisetsu_r * Math.Cos(r_theta));
            }



            // Sign cases in the x–z plane: the angle is taken from absolute values and the signs
            // re-applied, and centroids on an axis get my_r directly on that axis.
            if (cent_x > 0)
            {
                if (cent_z > 0)
                {
                    float xz_theta = (float)Math.Atan2(cent_z, cent_x);
                    target_point_xyz[0] = (float)(my_r * Math.Cos(xz_theta));
                    target_point_xyz[2] = (float)(my_r * Math.Sin(xz_theta));
                }
                else if (cent_z == 0)
                {
                    target_point_xyz[0] = my_r;
                    target_point_xyz[2] = 0;
                }
                else
                {
                    float temp_z = (float)(0 - cent_z);
                    float xz_theta = (float)Math.Atan2(temp_z, cent_x);
                    target_point_xyz[0] = (float)(my_r * Math.Cos(xz_theta));
                    target_point_xyz[2] = (float)(0 - my_r * Math.Sin(xz_theta));
                }
            }
            else if (cent_x == 0)
            {
                // Also reached when the centroid lies on the y axis, where cent_z is 0 too, so
                // that case lands on +z.
                if (cent_z >= 0)
                {
                    target_point_xyz[0] = 0;
                    target_point_xyz[2] = my_r;
                }
                else
                {
                    target_point_xyz[0] = 0;
                    target_point_xyz[2] = (float)(0 - my_r);
                }
            }
            else if (cent_z > 0)
            {
                float temp_x = (float)(0 - cent_x);
                float xz_theta = (float)Math.Atan2(cent_z, temp_x);
                target_point_xyz[0] = (float)(0 - my_r * Math.Cos(xz_theta));
                target_point_xyz[2] = (float)(my_r * Math.Sin(xz_theta));
            }
            else if (cent_z == 0)
            {
                target_point_xyz[0] = (float)(0 - my_r);
                target_point_xyz[2] = 0;
            }
            else
            {
                float temp_x = (float)(0 - cent_x);
                float temp_z = (float)(0 - cent_z);
                float xz_theta = (float)Math.Atan2(temp_z, temp_x);
                target_point_xyz[0] = (float)(0 - my_r * Math.Cos(xz_theta));
                target_point_xyz[2] = (float)(0 - my_r * Math.Sin(xz_theta));
            }

            return true;
        }

        /// <summary>
        /// Same computation as the overload above, but the three coordinates go to separate ref
        /// floats rather than an array, so the caller needs no three-element array. Example: A =
        /// (2, 0, 0), B = (0, 0, 2) and C = (1, 0, 1) give centroid (1, 0, 1); cent_y = 0 makes
        /// my_r equal the radius, and with current_gaisetsu_r = 2 the result is about (1.414, 0,
        /// 1.414).
        /// </summary>
        public static bool sentan_point_get(
            float pointA_X, float pointB_X, float pointC_X,
            float pointA_Y, float pointB_Y, float pointC_Y,
            float pointA_Z, float pointB_Z, float pointC_Z,
            float current_gaisetsu_r,
            ref float target_point_X, ref float target_point_Y, ref float target_point_Z)
        {
            float cent_x = (float)((pointA_X + pointB_X + pointC_X) / 3.0);
            float cent_y = (float)((pointA_Y + pointB_Y + pointC_Y) / 3.0);
            float cent_z = (float)((pointA_Z + pointB_Z + pointC_Z) / 3.0);

            float rho_xz = (float)(Math.Sqrt(cent_x * cent_x + cent_z * cent_z));

            float my_r;
            // Same three height cases as the array overload, writing straight into target_point_Y.
            if (cent_y > 0)
            {
                float r_theta = (float)Math.Atan2(cent_y, rho_xz);
                target_point_Y = (float)(current_gaisetsu_r * Math.Sin(r_theta));
                my_r = (float)(current_gaisetsu_r * Math.Cos(r_theta));
            }
            else if (cent_y == 0)
            {
                target_point_Y = 0;
                my_r = current_gaisetsu_r;
            }
            else
            {
                float temp_theta = (float)(0 - cent_y);
                float r_theta = (float)Math.Atan2(temp_theta, rho_xz);
                target_point_Y = (float)(0 - current_gaisetsu_r * Math.Sin(r_theta));
                my_r = (float)(current_gaisetsu_r * Math.Cos(r_theta));
            }



            if (cent_x > 0)
            {
                if (cent_z > 0)
                {
                    float xz_theta = (float)Math.Atan2(cent_z, cent_x);
                    target_point_X = (float)(my_r * Math.Cos(xz_theta));
                    target_point_Z = (float)(my_r * Math.Sin(xz_theta));
                }
                else if (cent_z == 0)
                {
                    target_point_X = my_r;
                    target_point_Z = 0;
                }
                else
                {
                    float temp_z = (float)(0 - cent_z);
                    float xz_theta = (float)Math.Atan2(temp_z, cent_x);
                    target_point_X = (float)(my_r * Math.Cos(xz_theta));
                    target_point_Z = (float)(0 - my_r * Math.Sin(xz_theta));
                }
            }
            else if (cent_x == 0)
            {
                if (cent_z >= 0)
                {
                    target_point_X = 0;
                    target_point_Z = my_r;
                }
                else
                {
                    target_point_X = 0;
                    target_point_Z = (float)(0 - my_r);
                }
            }
            else if (cent_z > 0)
            {
                float temp_x = (float)(0 - cent_x);
                float xz_theta = (float)Math.Atan2(cent_z, temp_x);
                target_point_X = (float)(0 - my_r * Math.Cos(xz_theta));
                target_point_Z = (float)(my_r * Math.Sin(xz_theta));
            }
            else if (cent_z == 0)
            {
                target_point_X = (float)(0 - my_r);
                target_point_Z = 0;
            }
            else
            {
                float temp_x = (float)(0 - cent_x);
                float temp_z = (float)(0 - cent_z);
                float xz_theta = (float)Math.Atan2(temp_z, temp_x);
                target_point_X = (float)(0 - my_r * Math.Cos(xz_theta));
                target_point_Z = (float)(0 - my_r * Math.Sin(xz_theta));
            }

            return true;
        }

		/// <summary>
		/// Signs of the x and z offsets for the four corners of get_peaks_flat_square, in the order
		/// the corners are written. The table is public and mutable, so changing an entry changes
		/// every square built afterwards.
		/// </summary>
		public static float[][] xz_square_pointer = new float[][]
		{
			new float[] { 1f, 1f },
			new float[] { 1f, -1f },
			new float[] { -1f, -1f },
			new float[] { -1f, 1f }
		};
		/// <summary>
		/// Signs of the y and z offsets for get_peaks_yz_square when unti_watch_rotation is true.
		/// </summary>
		public static float[][] yz_square_pointer = new float[][]
		{
			new float[] { -1f, 1f },
			new float[] { -1f, -1f },
			new float[] { 1f, -1f },
			new float[] { 1f, 1f }
		};
		/// <summary>
		/// The same four corners as yz_square_pointer, visited in the reverse direction starting at
		/// (−1, −1); used when unti_watch_rotation is false.
		/// </summary>
		public static float[][] yz_square_pointer_rev = new float[][]
		{
			new float[] { -1f, -1f },
			new float[] { -1f, 1f },
			new float[] { 1f, 1f },
			new float[] { 1f, -1f }
		};
	}
}
