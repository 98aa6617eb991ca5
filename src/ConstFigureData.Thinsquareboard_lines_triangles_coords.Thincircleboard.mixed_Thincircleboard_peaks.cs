/*
 * Builds fixed geometry for two flat figures, a square board and a circular board, as nested float
 * arrays: 3D points for line segments and triangles, and 2D coordinates centered on (0.5, 0.5).
 * The square board's line and triangle generators pick points out of a supplied peak array through
 * index tables on the class. The circle board's generators read peaks made by a ConstFigureCommon
 * helper, with the center at [0][0][0] and point k of ring j at [1][j][k]. Peaks must therefore be
 * generated first and then passed, with the same i_circle and i_en, to the line, triangle and
 * coordinate generators. Each generator replaces its output, resets a by-ref count of floats
 * written and returns true.
 */
using System;
using System.Runtime.InteropServices;


using GameScreenCommon;



// This file has 
// 	ConstFigureData	constant define of figure test model
namespace GraphicFigureTest
{
	internal sealed partial class ConstFigureData
	{
		/// <summary>
		/// Copies four line segments out of the peak array, taking the two endpoint indices of
		/// segment i from thinsquareboard_line_pointer[i]. The count grows by 6 per segment (two
		/// points of three floats), so it ends at 24. The U1 return marshalling makes the bool a
		/// single byte when the method is called through interop.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool  thinsquareboard_lines_xyz_generate(float[][] thinsquareboard_peaks_xyz, ref float[][][] thinsquareboard_lines_xyz, ref int thinsquareboard_lines_xyz_count)
		{
			int	i;
			int	j;

			thinsquareboard_lines_xyz_count = 0;
			thinsquareboard_lines_xyz = new float[4][][];
			for (i = 0; i < 4; i++)
			{
				thinsquareboard_lines_xyz[i] = new float[2][];
				for (j = 0; j < 2; j++)
				{
					// The peak index comes straight from the pointer table, so every index in that
					// table must be valid for the peak array passed in.
					FigureUtilCommon.ArrayNewCopyFloat3(ref thinsquareboard_lines_xyz[i][j], thinsquareboard_peaks_xyz[thinsquareboard_line_pointer[i][j]]);
				}
				thinsquareboard_lines_xyz_count += 6;
			}

			return true;
		}


		/// <summary>
		/// Builds two groups of two triangles, each vertex being the peak chosen by
		/// thinsquareboard_triangles_pointer[i][j][k]. Nine floats are counted per triangle, so the
		/// count ends at 36 for the four triangles.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool  thinsquareboard_triangles_xyz_generate(float[][] thinsquareboard_peaks_xyz, ref float[][][][] thinsquareboard_polygons_xyz, ref int thinsquareboard_polygons_xyz_count)
		{
			int	i;
			int	j;
			int	k;

			thinsquareboard_polygons_xyz_count = 0;
			thinsquareboard_polygons_xyz = new float[2][][][];
			for (i = 0; i < 2; i++)
			{
				thinsquareboard_polygons_xyz[i] = new float[2][][];
				for (j = 0; j < 2; j++)
				{
					thinsquareboard_polygons_xyz[i][j] = new float[3][];
					for (k = 0; k < 3; k++)
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref thinsquareboard_polygons_xyz[i][j][k], thinsquareboard_peaks_xyz[thinsquareboard_triangles_pointer[i][j][k]]);
					}
					thinsquareboard_polygons_xyz_count += 9;
				}
			}

			return true;
		}


		/// <summary>
		/// Takes no peaks: each of the 2 by 2 entries, the same layout as the triangle output, gets
		/// six floats copied from thinsquareboard_coord_values, and the count ends at 24.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool  thinsquareboard_coord_xy_generate(ref float[][][] thinsquareboard_coord_xy, ref int thinsquareboard_coord_xy_count)
		{
			int	i;
			int	j;

			thinsquareboard_coord_xy_count = 0;
			thinsquareboard_coord_xy = new float[2][][];
			for (i = 0; i < 2; i++)
			{
				thinsquareboard_coord_xy[i] = new float[2][];
				for (j = 0; j < 2; j++)
				{
					thinsquareboard_coord_xy[i][j] = new float[6];
					FigureUtilCommon.ArrayNewCopyFloat6(ref thinsquareboard_coord_xy[i][j], thinsquareboard_coord_values[i][j]);
					thinsquareboard_coord_xy_count += 6;
				}
			}

			return true;
		}

		/// <summary>
		/// Fills the circle board's peaks through the shared helper, passing r_length, i_circle and
		/// i_en on with 0 as the extra argument. The helper's result is kept in rv, and the value
		/// returned here is true whatever rv holds.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool  thincircleboard_peaks_xyz_generate(float r_length, int i_circle, int i_en, ref float[][][][] thincircleboard_peaks_xyz, ref int thincircleboard_peaks_xyz_count)
		{
			bool	rv;

			thincircleboard_peaks_xyz_count = 0;
			// Two top-level entries: the other circle-board generators read [0] as the center
			// point and [1] as the rings.
			thincircleboard_peaks_xyz = new float[2][][][];
			rv = ConstFigureCommon.get_flat_circle_peaks_starting_point_center_to_outside(r_length, i_circle, i_en, 0, ref thincircleboard_peaks_xyz, ref thincircleboard_peaks_xyz_count);

			return true;
		}

		/// <summary>
		/// Produces three groups of segments from the circle peaks, counting 6 floats per segment.
		/// Group 0 has i_circle spokes from the center, group 1 has i_en - 1 bands of i_circle
		/// segments joining ring j to ring j + 1, and group 2 has i_en closed rings of i_circle
		/// segments. For i_circle = 8 and i_en = 3 that is 8 + 16 + 24 = 48 segments and a count of
		/// 288. i_en must be at least 1, since i_en - 1 is used as an array length.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool  thincircleboard_lines_xyz_generate(float[][][][] thincircleboard_peaks_xyz, int i_circle, int i_en, ref float[][][][][] thincircleboard_lines_xyz, ref int thincircleboard_lines_xyz_count)
		{
			bool rv;
			int	i;
			int	j;
			int	k;
			int	test;

			thincircleboard_lines_xyz_count = 0;
			thincircleboard_lines_xyz = new float[3][][][][];

			test = 0;
			// Each spoke starts at the single center peak [0][0][0] and ends at point i of ring 0,
			// the ring the center is joined to.
			thincircleboard_lines_xyz[test] = new float[1][][][];
			thincircleboard_lines_xyz[test][0] = new float[i_circle][][];
			for (i = 0; i < i_circle; i++)
			{
				thincircleboard_lines_xyz[test][0][i] = new float[2][];
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][0][i][0], thincircleboard_peaks_xyz[0][0][0]);
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][0][i][1], thincircleboard_peaks_xyz[1][0][i]);
				thincircleboard_lines_xyz_count += 6;
			}

			test = 1;
			thincircleboard_lines_xyz[test] = new float[i_en - 1][][][];
			// j stops at i_en - 2 so that j + 1 still names an existing ring.
			for (j = 0;j <= (i_en - 2); j++)
			{
				thincircleboard_lines_xyz[test][j] = new float[i_circle][][];
				for (k = 0; k < i_circle; k++)
				{
					thincircleboard_lines_xyz[test][j][k] = new float[2][];
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][j][k][0], thincircleboard_peaks_xyz[1][j][k]);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][j][k][1], thincircleboard_peaks_xyz[1][j + 1][k]);
					thincircleboard_lines_xyz_count += 6;
				}
			}

			test = 2;
			thincircleboard_lines_xyz[test] = new float[i_en][][][];
			for (j = 0; j < i_en; j++)
			{
				thincircleboard_lines_xyz[test][j] = new float[i_circle][][];
				for (k = 0; k < i_circle; k++)
				{
					// The last point of each ring joins back to point 0 so the ring closes; with
					// i_circle = 8, point 7 is linked to point 0 rather than to a point 8 that
					// does not exist.
					if (k == (i_circle - 1))
					{
						thincircleboard_lines_xyz[test][j][k] = new float[2][];
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][j][k][0], thincircleboard_peaks_xyz[1][j][k]);
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][j][k][1], thincircleboard_peaks_xyz[1][j][0]);
						thincircleboard_lines_xyz_count += 6;
					}
					else
					{
						thincircleboard_lines_xyz[test][j][k] = new float[2][];
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][j][k][0], thincircleboard_peaks_xyz[1][j][k]);
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_lines_xyz[test][j][k][1], thincircleboard_peaks_xyz[1][j][k + 1]);
						thincircleboard_lines_xyz_count += 6;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Builds four groups of triangles, counting 9 floats per triangle and 18 per quad of two
		/// triangles. Groups 0 and 1 are a fan around the center and quads between neighbouring
		/// rings; groups 2 and 3 repeat the same vertices in the opposite winding order. For
		/// i_circle = 8 and i_en = 3 the count is 72 + 288 + 72 + 288 = 720.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool thincircleboard_triangles_xyz_generate(float[][][][] thincircleboard_peaks_xyz, float r_rotate, int i_circle, int i_en, ref float[][][][][] thincircleboard_polygons_xyz, ref int thincircleboard_polygons_xyz_count)
		{
			bool	rv;
			int	i;
			int	j;
			int	k;
			int	test;
			float[]	x = null;
			float[]	y = null;
			float[]	z = null;
			float[]	w = null;
			float[]	v = null;

			thincircleboard_polygons_xyz_count = 0;
			thincircleboard_polygons_xyz = new float[4][][][][];

			test = 0;
			thincircleboard_polygons_xyz[test] = new float[1][][][];
			thincircleboard_polygons_xyz[test][0] = new float[i_circle][][];
			// x stays the center peak for the whole fan, while y and v take point i of ring 0 and
			// the next point, wrapping to point 0 after the last.
			rv = FigureUtilCommon.ArrayNewCopyFloat3(ref x, thincircleboard_peaks_xyz[0][0][0]);
			for (i = 0; i < i_circle; i++)
			{
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref y, thincircleboard_peaks_xyz[1][0][i]);
				thincircleboard_polygons_xyz[test][0][i] = new float[3][];
				if (i == (i_circle - 1))
				{
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref v, thincircleboard_peaks_xyz[1][0][0]);
				}
				else
				{
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref v, thincircleboard_peaks_xyz[1][0][i + 1]);
				}
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][0][i][0], x);
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][0][i][1], y);
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][0][i][2], v);
				thincircleboard_polygons_xyz_count += 9;
			}

			test = 1;
			thincircleboard_polygons_xyz[test] = new float[i_en - 1][][][];
			for (j = 0;j <= (i_en - 2); j++)
			{
				thincircleboard_polygons_xyz[test][j] = new float[i_circle][][];
				for (k = 0; k < i_circle; k++)
				{
					// x and y are point k on rings j and j + 1, and z and w the next point on
					// those rings, wrapping at k = i_circle - 1. The quad is split into (x, y, w)
					// and (w, z, x), which share the x-w diagonal.
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref x, thincircleboard_peaks_xyz[1][j][k]);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref y, thincircleboard_peaks_xyz[1][j + 1][k]);
					if (k == (i_circle - 1))
					{
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref z, thincircleboard_peaks_xyz[1][j][0]);
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref w, thincircleboard_peaks_xyz[1][j + 1][0]);
					}
					else
					{
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref z, thincircleboard_peaks_xyz[1][j][k + 1]);
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref w, thincircleboard_peaks_xyz[1][j + 1][k + 1]);
					}
					thincircleboard_polygons_xyz[test][j][k] = new float[6][];
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][0], x);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][1], y);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][2], w);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][3], w);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][4], z);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][5], x);
					thincircleboard_polygons_xyz_count += 18;
				}
			}

			test = 2;
			thincircleboard_polygons_xyz[test] = new float[1][][][];
			thincircleboard_polygons_xyz[test][0] = new float[i_circle][][];
			rv = FigureUtilCommon.ArrayNewCopyFloat3(ref x, thincircleboard_peaks_xyz[0][0][0]);
			for (i = 0; i < i_circle; i++)
			{
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref y, thincircleboard_peaks_xyz[1][0][i]);
				thincircleboard_polygons_xyz[test][0][i] = new float[3][];
				if (i == (i_circle - 1))
				{
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref v, thincircleboard_peaks_xyz[1][0][0]);
				}
				else
				{
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref v, thincircleboard_peaks_xyz[1][0][i + 1]);
				}
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][0][i][0], x);
				// Center, next point, current point: the reverse of group 0's order, so this fan
				// faces the other way.
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][0][i][1], v);
				rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][0][i][2], y);
				thincircleboard_polygons_xyz_count += 9;
			}

			test = 3;
			thincircleboard_polygons_xyz[test] = new float[i_en - 1][][][];
			for (j = 0;j <= (i_en - 2); j++)
			{
				thincircleboard_polygons_xyz[test][j] = new float[i_circle][][];
				for (k = 0; k < i_circle; k++)
				{
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref x, thincircleboard_peaks_xyz[1][j][k]);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref y, thincircleboard_peaks_xyz[1][j + 1][k]);
					if (k == (i_circle - 1))
					{
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref z, thincircleboard_peaks_xyz[1][j][0]);
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref w, thincircleboard_peaks_xyz[1][j + 1][0]);
					}
					else
					{
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref z, thincircleboard_peaks_xyz[1][j][k + 1]);
						rv = FigureUtilCommon.ArrayNewCopyFloat3(ref w, thincircleboard_peaks_xyz[1][j + 1][k + 1]);
					}
					thincircleboard_polygons_xyz[test][j][k] = new float[6][];
					// (w, y, x) and (x, z, w) are the two triangles of group 1 over the same
					// diagonal with their order reversed.
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][0], w);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][1], y);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][2], x);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][3], x);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][4], z);
					rv = FigureUtilCommon.ArrayNewCopyFloat3(ref thincircleboard_polygons_xyz[test][j][k][5], w);
					thincircleboard_polygons_xyz_count += 18;
				}
			}

			return true;
		}

		/// <summary>
		/// Computes a 2D point for every triangle vertex made by
		/// thincircleboard_triangles_xyz_generate, in the same group, cell and vertex order,
		/// counting 2 floats per vertex. Only peak components 0 and 2 are used, so the board is
		/// projected onto that plane and scaled by r about (0.5, 0.5).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool thincircleboard_coord_xy_generate(float[][][][] thincircleboard_peaks_xyz, float r_rotate, int i_circle, int i_en, ref float[][][][][] thincircleboard_coord_xy, ref int thincircleboard_coord_xy_count)
		{
			float	r = 0.0f;
			int	i;
			int	j;
			int	k;
			int	test;
			float[]	centerXg = null;
			float[]	o = null;
			float[]	x = null;
			float[]	y = null;
			float[]	z = null;
			float[]	w = null;
			float[]	v = null;
			float[]	center = { 0.5f, 0.5f };

			thincircleboard_coord_xy_count = 0;
			// A component equal to r_rotate maps to 1.0 and its negative to 0.0; with r_rotate =
			// 2, r = 0.25 and a component of 2 gives 0.5 + 2 * 0.25 = 1.0. A zero r_rotate makes r
			// infinite.
			r = (float)(0.5 / r_rotate);
			thincircleboard_coord_xy = new float[4][][][][];

			test = 0;
			thincircleboard_coord_xy[test] = new float[1][][][];
			thincircleboard_coord_xy[test][0] = new float[i_circle][][];
			for (i = 0; i < i_circle; i++)
			{
				// The fan's center vertex is the fixed point (0.5, 0.5), not a mapping of peak
				// [0][0][0]; o is point i of ring 0 and v the next point, wrapping to 0.
				centerXg = new float[2];
				centerXg[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][i][0] * r);
				centerXg[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][i][2] * r);
				o = centerXg;
				thincircleboard_coord_xy[test][0][i] = new float[3][];
				if (i == (i_circle - 1))
				{
					x = new float[2];
					x[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][0][0] * r);
					x[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][0][2] * r);
					v = x;
				}
				else
				{
					y = new float[2];
					y[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][i + 1][0] * r);
					y[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][i + 1][2] * r);
					v = y;
				}
				FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][0][i][0], center);
				FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][0][i][1], o);
				FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][0][i][2], v);
				thincircleboard_coord_xy_count += 6;
			}

			test = 1;
			thincircleboard_coord_xy[test] = new float[i_en - 1][][][];
			for (j = 0;j <= (i_en - 2); j++)
			{
				thincircleboard_coord_xy[test][j] = new float[i_circle][][];
				for (k = 0; k < i_circle; k++)
				{
					// x and y are taken from z and w before those two are reassigned. Because each
					// point gets a fresh array, x and y keep column k while z and w end up holding
					// column k + 1, or column 0 at the last k.
					z = new float[2];
					z[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][k][0] * r);
					z[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][k][2] * r);
					x = z;
					w = new float[2];
					w[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][k][0] * r);
					w[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][k][2] * r);
					y = w;
					if (k == (i_circle - 1))
					{
						o = new float[2];
						o[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][0][0] * r);
						o[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][0][2] * r);
						z = o;
						v = new float[2];
						v[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][0][0] * r);
						v[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][0][2] * r);
						w = v;
					}
					else
					{
						o = new float[2];
						o[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][k + 1][0] * r);
						o[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][k + 1][2] * r);
						z = o;
						v = new float[2];
						v[0] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][k + 1][0] * r);
						v[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][k + 1][2] * r);
						w = v;
					}
					// Order x, y, w, w, z, x matches group 1 of the triangle output; 12 floats are
					// counted per cell.
					thincircleboard_coord_xy[test][j][k] = new float[6][];
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][0], x);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][1], y);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][2], w);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][3], w);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][4], z);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][5], x);
					thincircleboard_coord_xy_count += 12;
				}
			}

			test = 2;
			thincircleboard_coord_xy[test] = new float[1][][][];
			thincircleboard_coord_xy[test][0] = new float[i_circle][][];
			for (i = 0; i < i_circle; i++)
			{
				x = new float[2];
				// Groups 2 and 3 use 0.5 minus the component-0 term, mirroring the horizontal
				// coordinate for the reversed faces; a component of 2 with r = 0.25 now gives 0.0
				// instead of 1.0.
				x[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][0][i][0] * r);
				x[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][i][2] * r);
				o = x;
				thincircleboard_coord_xy[test][0][i] = new float[3][];
				if (i == (i_circle - 1))
				{
					y = new float[2];
					y[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][0][0][0] * r);
					y[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][0][2] * r);
					v = y;
				}
				else
				{
					w = new float[2];
					w[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][0][i + 1][0] * r);
					w[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][0][i + 1][2] * r);
					v = w;
				}
				// Center, v, o follows the center, next, current order of triangle group 2.
				FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][0][i][0], center);
				FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][0][i][1], v);
				FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][0][i][2], o);
				thincircleboard_coord_xy_count += 6;
			}

			test = 3;
			thincircleboard_coord_xy[test] = new float[i_en - 1][][][];
			for (j = 0;j <= (i_en - 2); j++)
			{
				thincircleboard_coord_xy[test][j] = new float[i_circle][][];
				for (k = 0; k < i_circle; k++)
				{
					z = new float[2];
					z[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][j][k][0] * r);
					z[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][k][2] * r);
					x = z;
					w = new float[2];
					w[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][j + 1][k][0] * r);
					w[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][k][2] * r);
					y = w;
					if (k == (i_circle - 1))
					{
						o = new float[2];
						o[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][j][0][0] * r);
						o[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][0][2] * r);
						z = o;
						v = new float[2];
						v[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][j + 1][0][0] * r);
						v[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][0][2] * r);
						w = v;
					}
					else
					{
						o = new float[2];
						o[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][j][k + 1][0] * r);
						o[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j][k + 1][2] * r);
						z = o;
						v = new float[2];
						v[0] = (float)(0.5 - (double)thincircleboard_peaks_xyz[1][j + 1][k + 1][0] * r);
						v[1] = (float)(0.5 + (double)thincircleboard_peaks_xyz[1][j + 1][k + 1][2] * r);
						w = v;
					}
					thincircleboard_coord_xy[test][j][k] = new float[6][];
					// w, y, x, x, z, w follows the vertex order of group 3 of the triangle output.
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][0], w);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][1], y);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][2], x);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][3], x);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][4], z);
					FigureUtilCommon.ArrayNewCopyFloat2(ref thincircleboard_coord_xy[test][j][k][5], w);
					thincircleboard_coord_xy_count += 12;
				}
			}

			return true;
		}


		/// <summary>
		/// Builds i_rot peak sets, set j made by the z-theta helper with the angle j * PI / i_rot,
		/// so the sets step through half a turn without reaching PI: for i_rot = 4 the angles are
		/// 0, PI/4, PI/2 and 3PI/4. The count is the sum of the counts the helper reports, and with
		/// i_rot = 0 the result is empty and the count 0.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool mixed_thincircleboard_peaks_xyz_generate(float r_length, int i_circle, int i_en, int i_rot, ref float[][][][][] mixed_thincircleboard_peaks_xyz, ref int mixed_thincircleboard_peaks_xyz_count)
		{
			bool	rv;
			int	j;
			float	r_zx;
			float	resolution_r;
			int	i_count;

			mixed_thincircleboard_peaks_xyz_count = 0;
			mixed_thincircleboard_peaks_xyz = new float[i_rot][][][][];
			// PI is cast to float before the division, so the angle step has float precision.
			resolution_r = (float)((double)(float)System.Math.PI / (float)i_rot);
			for (j = 0; j < i_rot; j++)
			{
				mixed_thincircleboard_peaks_xyz[j] = new float[2][][][];
				// i_count is cleared for each set so that only that set's count is added to the
				// total.
				i_count = 0;
				// r_zx means rotate radian
				r_zx = resolution_r * (float)j;
				rv = ConstFigureCommon.get_flat_circle_peaks_starting_point_z_theta_center_to_outside(r_length, r_zx, i_circle, i_en, 0, ref mixed_thincircleboard_peaks_xyz[j], ref i_count);

				mixed_thincircleboard_peaks_xyz_count += i_count;
			}

			return true;
		}



	}
}
