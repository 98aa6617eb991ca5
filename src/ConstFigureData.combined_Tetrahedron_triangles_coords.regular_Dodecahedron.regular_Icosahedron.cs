/*
 * Builds vertex, edge, triangle and texture-coordinate arrays for a combined tetrahedron, a
 * regular dodecahedron and a regular icosahedron from index and value tables held elsewhere in
 * ConstFigureData. A peaks method fills and scales the vertex array first; the lines and triangles
 * methods then copy vertices out of that array by table index, so they must run after it and read
 * its scaled values. Each method allocates its output afresh, stores the total number of floats it
 * wrote in the ref count, and returns true on every path that reaches its end.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
	internal sealed partial class ConstFigureData
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool combined_tetrahedron_triangles_xyz_generate(float[][] combined_tetrahedron_peaks_xyz, ref float[][][] combined_tetrahedron_polygons_xyz, ref int combined_tetrahedron_polygons_xyz_count)
		{
			// Reset before accumulating, so the count reflects only this call: 12 triangles of 9
			// floats each gives 108.
			combined_tetrahedron_polygons_xyz_count = 0;
			combined_tetrahedron_polygons_xyz = new float[12][][];
			for (int i = 0; i < 12; i++)
			{
				combined_tetrahedron_polygons_xyz[i] = new float[3][];
				for (int j = 0; j < 3; j++)
				{
					// Each corner is a fresh copy of the indexed peak, so later edits to a
					// triangle do not touch the peaks array.
					FigureUtilCommon.ArrayNewCopyFloat3(ref combined_tetrahedron_polygons_xyz[i][j], combined_tetrahedron_peaks_xyz[ConstFigureData.combined_tetrahedron_pointer[i][j]]);
				}
				combined_tetrahedron_polygons_xyz_count += 9;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool combined_tetrahedron_coord_xy_generate(ref float[][] combined_tetrahedron_coord_xy, ref int combined_tetrahedron_coord_xy_count)
		{
			combined_tetrahedron_coord_xy_count = 0;
			combined_tetrahedron_coord_xy = new float[12][];
			for (int i = 0; i < 12; i++)
			{
				combined_tetrahedron_coord_xy[i] = new float[6];
				// All 12 triangles get the same texture coordinates from tetra_float_pointer, and
				// the count adds that array's length once per triangle.
				FigureUtilCommon.ArrayNewCopyFloat6(ref combined_tetrahedron_coord_xy[i], ConstFigureData.tetra_float_pointer);
				combined_tetrahedron_coord_xy_count += ConstFigureData.tetra_float_pointer.Length;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_dodecahedron_peaks_xyz_generate(ref float[][] regular_dodecahedron_peaks_xyz, float parm_a, ref float gaisetsu_r, ref float naisetsu_r, [MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, ref int regular_dodecahedron_peaks_xyz_count)
		{
			regular_dodecahedron_peaks_xyz = new float[20][];
			// The vertex table is scaled relative to this base size; the same value reappears in
			// the denominator of scale below.
			float edge_base = 1.1755705f;
			for (int i = 0; i < 20; i++)
			{
				// The value table is written into slots chosen by
				// regular_dodecahedron_points_index, so that index table must fill all 20 slots;
				// the next loop reads every slot.
				FigureUtilCommon.ArrayNewCopyFloat3(ref regular_dodecahedron_peaks_xyz[ConstFigureData.regular_dodecahedron_points_index[i]], ConstFigureData.regular_dodecahedron_points_val[i]);
			}
			float z_offset = (float)((double)edge_base * 0.25 * (float)Math.Sqrt(19.838699340820312));
			for (int j = 0; j < regular_dodecahedron_peaks_xyz.Length; j++)
			{
				float[] peak = regular_dodecahedron_peaks_xyz[j];
				// The z shift is applied before scaling, so it is enlarged or shrunk along with
				// the rest of the figure.
				peak[2] += (float)((double)z_offset);
			}
			float edge_a;
			if (!LengthIsGaisetsu)
			{
				edge_a = parm_a;
				// Edge length given: circumradius is derived from it, e.g. edge 2 gives 2 / 4 ×
				// 3.236068 × 1.732051 ≈ 2.803.
				gaisetsu_r = (float)((double)edge_a / 4.0 * 3.2360680103302 * 1.7320507764816284);
			}
			else
			{
				gaisetsu_r = parm_a;
				// Circumradius given: this inverts the formula above, so 2.803 maps back to an
				// edge of about 2.
				edge_a = (float)(4.0 * (double)gaisetsu_r / 3.2360680103302 / 1.7320507764816284);
			}
			// The denominator is the circumradius the formula yields for an edge of edge_base
			// (about 1.6473), so scale is 1 when gaisetsu_r equals that value and grows linearly
			// with it.
			float scale = (float)((double)gaisetsu_r / (float)((double)edge_base * 0.25 * 3.2360680103302 * 1.7320507764816284));
			float[][] peaks = regular_dodecahedron_peaks_xyz;
			regular_dodecahedron_peaks_xyz_count = 0;
			for (int k = 0; k < peaks.Length; k++)
			{
				for (int l = 0; l < peaks[k].Length; l++)
				{
					peaks[k][l] *= scale;
					// Counts every scaled float, so 20 vertices of 3 values give 60.
					regular_dodecahedron_peaks_xyz_count++;
				}
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_dodecahedron_lines_xyz_generate(float[][] regular_dodecahedron_peaks_xyz, ref float[][][] regular_dodecahedron_lines_xyz, ref int regular_dodecahedron_lines_xyz_count)
		{
			regular_dodecahedron_lines_xyz_count = 0;
			regular_dodecahedron_lines_xyz = new float[30][][];
			for (int i = 0; i < 30; i++)
			{
				regular_dodecahedron_lines_xyz[i] = new float[2][];
				for (int j = 0; j < 2; j++)
				{
					// dodeca_line_pointer supplies the two peak indices of each of the 30 edges;
					// each edge adds 6 floats.
					FigureUtilCommon.ArrayNewCopyFloat3(ref regular_dodecahedron_lines_xyz[i][j], regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_line_pointer[i][j]]);
				}
				regular_dodecahedron_lines_xyz_count += 6;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_dodecahedron_triangles_xyz_generate(float[][] regular_dodecahedron_peaks_xyz, ref float[][][][] regular_dodecahedron_polygons_xyz, ref int regular_dodecahedron_polygons_xyz_count)
		{
			regular_dodecahedron_polygons_xyz_count = 0;
			regular_dodecahedron_polygons_xyz = new float[12][][][];
			float[] center = null;
			float[][] centers = new float[12][];
			// First pass: each face centre is the plain average of its five vertices listed in
			// dodeca_peaks_index.
			for (int i = 0; i < 12; i++)
			{
				float center_x = 0f;
				float center_y = 0f;
				float center_z = 0f;
				for (int j = 0; j < 5; j++)
				{
					center_x += regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_peaks_index[i][j]][0];
					center_y += regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_peaks_index[i][j]][1];
					center_z += regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_peaks_index[i][j]][2];
				}
				center_x = (float)((double)center_x / 5.0);
				center_y = (float)((double)center_y / 5.0);
				center_z = (float)((double)center_z / 5.0);
				// A new array per face, so each entry in centers is distinct even though the
				// variable is reused.
				center = new float[]
				{
					center_x,
					center_y,
					center_z
				};
				centers[i] = center;
			}
			// Second pass fans each pentagonal face into five triangles of vertex k, vertex k+1
			// and the face centre at slot 2, for 12 × 5 × 9 = 540 floats.
			for (int l = 0; l < 12; l++)
			{
				regular_dodecahedron_polygons_xyz[l] = new float[5][][];
				for (int k = 0; k < 5; k++)
				{
					regular_dodecahedron_polygons_xyz[l][k] = new float[3][];
					FigureUtilCommon.ArrayNewCopyFloat3(ref regular_dodecahedron_polygons_xyz[l][k][0], regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_peaks_index[l][k]]);
					FigureUtilCommon.ArrayNewCopyFloat3(ref regular_dodecahedron_polygons_xyz[l][k][2], centers[l]);
					if (k != 4)
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref regular_dodecahedron_polygons_xyz[l][k][1], regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_peaks_index[l][k + 1]]);
					}
					else
					{
						// The last triangle wraps from vertex 4 back to vertex 0, closing the
						// pentagon.
						FigureUtilCommon.ArrayNewCopyFloat3(ref regular_dodecahedron_polygons_xyz[l][k][1], regular_dodecahedron_peaks_xyz[ConstFigureData.dodeca_peaks_index[l][0]]);
					}
					regular_dodecahedron_polygons_xyz_count += 9;
				}
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_dodecahedron_coord_xy_generate(ref float[][][] regular_dodecahedron_coord_xy, ref int regular_dodecahedron_coord_xy_count)
		{
			regular_dodecahedron_coord_xy_count = 0;
			regular_dodecahedron_coord_xy = new float[12][][];
			for (int i = 0; i < 12; i++)
			{
				regular_dodecahedron_coord_xy[i] = new float[5][];
				for (int j = 0; j < 5; j++)
				{
					// Triangle j of every face reuses dodeca_coord_values[j], so all 12 faces
					// share one texture layout; total 12 × 5 × 6 = 360.
					FigureUtilCommon.ArrayNewCopyFloat6(ref regular_dodecahedron_coord_xy[i][j], ConstFigureData.dodeca_coord_values[j]);
					regular_dodecahedron_coord_xy_count += 6;
				}
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_icosahedron_peaks_xyz_generate(ref float[][] regular_icosahedron_peaks_xyz, float parm_a, ref float gaisetsu_r, ref float naisetsu_r, [MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, ref int regular_icosahedron_peaks_xyz_count)
		{
			regular_icosahedron_peaks_xyz = new float[12][];
			for (int i = 0; i < 12; i++)
			{
				// Vertices are copied in table order with no index remapping or z shift, unlike
				// the dodecahedron.
				FigureUtilCommon.ArrayNewCopyFloat3(ref regular_icosahedron_peaks_xyz[i], ConstFigureData.icosa_peaks_values[i]);
			}
			float edge_a;
			if (!LengthIsGaisetsu)
			{
				edge_a = parm_a;
				// Edge length given: e.g. edge 2 gives 2 / 4 × sqrt(14.472136) ≈ 1.902 as
				// circumradius.
				gaisetsu_r = (float)((double)edge_a / 4.0 * (float)Math.Sqrt(14.472135543823242));
			}
			else
			{
				gaisetsu_r = parm_a;
				// Circumradius given: inverts the formula above, so 1.902 yields an edge of about
				// 2.
				edge_a = (float)((double)gaisetsu_r * 4.0 / (float)Math.Sqrt(14.472135543823242));
			}
			// Unlike the dodecahedron, scale comes from the edge length: an edge_a of
			// 3.464101552963257 leaves the table values unchanged, and an edge of 2 scales them by
			// about 0.577.
			float scale = (float)((double)edge_a / 3.464101552963257);
			regular_icosahedron_peaks_xyz_count = 0;
			for (int j = 0; j < regular_icosahedron_peaks_xyz.Length; j++)
			{
				for (int k = 0; k < regular_icosahedron_peaks_xyz[j].Length; k++)
				{
					regular_icosahedron_peaks_xyz[j][k] *= scale;
					regular_icosahedron_peaks_xyz_count++;
				}
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_icosahedron_lines_xyz_generate(float[][] regular_icosahedron_peaks_xyz, ref float[][][] regular_icosahedron_lines_xyz, ref int regular_icosahedron_lines_xyz_count)
		{
			regular_icosahedron_lines_xyz_count = 0;
			regular_icosahedron_lines_xyz = new float[30][][];
			for (int i = 0; i < 30; i++)
			{
				regular_icosahedron_lines_xyz[i] = new float[2][];
				for (int j = 0; j < 2; j++)
				{
					// icosa_line_pointer lists the two peak indices of each of the 30 edges,
					// giving 180 floats in all.
					FigureUtilCommon.ArrayNewCopyFloat3(ref regular_icosahedron_lines_xyz[i][j], regular_icosahedron_peaks_xyz[ConstFigureData.icosa_line_pointer[i][j]]);
				}
				regular_icosahedron_lines_xyz_count += 6;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_icosahedron_triangles_xyz_generate(float[][] regular_icosahedron_peaks_xyz, ref float[][][] regular_icosahedron_polygons_xyz, ref int regular_icosahedron_polygons_xyz_count)
		{
			regular_icosahedron_polygons_xyz_count = 0;
			regular_icosahedron_polygons_xyz = new float[20][][];
			for (int i = 0; i < 20; i++)
			{
				regular_icosahedron_polygons_xyz[i] = new float[3][];
				for (int j = 0; j < 3; j++)
				{
					// icosa_triangle_pointer supplies the three peak indices of each of the 20
					// faces; each face adds 9 floats, 180 in total.
					FigureUtilCommon.ArrayNewCopyFloat3(ref regular_icosahedron_polygons_xyz[i][j], regular_icosahedron_peaks_xyz[ConstFigureData.icosa_triangle_pointer[i][j]]);
				}
				regular_icosahedron_polygons_xyz_count += 9;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_icosahedron_coord_xy_generate(ref float[][] regular_icosahedron_coord_xy, ref int regular_icosahedron_coord_xy_count)
		{
			regular_icosahedron_coord_xy_count = 0;
			regular_icosahedron_coord_xy = new float[20][];
			for (int i = 0; i < 20; i++)
			{
				regular_icosahedron_coord_xy[i] = new float[6];
				// The icosahedron reuses the tetrahedron's per-triangle coordinates, identical for
				// all 20 faces.
				FigureUtilCommon.ArrayNewCopyFloat6(ref regular_icosahedron_coord_xy[i], ConstFigureData.tetra_float_pointer);
				regular_icosahedron_coord_xy_count += ConstFigureData.tetra_float_pointer.Length;
			}
			return true;
		}
	}
}
