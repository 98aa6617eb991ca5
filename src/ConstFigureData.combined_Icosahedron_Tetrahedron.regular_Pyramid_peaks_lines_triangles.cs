/*
 * Builds coordinate arrays for two solids. The first is a 32-point figure: the 12 vertices of the
 * icosa_peaks_values table plus 20 more points, each computed from a triple of those vertices. The
 * second is a five-point pyramid whose apex points either up or down. Each solid has a peaks
 * method that produces the scaled vertices and reports radii through ref parameters. Separate line
 * and triangle methods then copy those vertices into per-segment and per-triangle arrays through
 * fixed index tables on ConstFigureData, so the peaks method must run first and its array is their
 * input. Every method also returns a running float count next to its array.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
	internal sealed partial class ConstFigureData
	{
		/// <summary>
		/// Builds the 32 vertices of the combined solid and reports both radii. parm_a is read as
		/// an edge length when LengthIsGaisetsu is false, and as the outer radius soto_gaisetsu_r
		/// when it is true. The work runs in a fixed order: copy the table vertices at table scale,
		/// derive the 20 extra points at that same scale, then scale everything once. The U1 return
		/// marshalling makes the bool cross interop as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool combined_icosahedron_tetrahedron_peaks_xyz_generate(ref float[][] combined_icosahedron_tetrahedron_peaks_xyz, float parm_a, ref float soto_gaisetsu_r, ref float naisetsu_r, [MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, ref int combined_icosahedron_tetrahedron_peaks_xyz_count)
		{
			// A single three-element buffer is passed by ref to all 20 sentan_point_get calls.
			// Each result is handed to its own peaks slot right after the call that produced it,
			// before the buffer is used again.
			float[] points = null;
			// Reference edge length used to compute unit-scale measures with the same formulas the
			// branches below apply to the requested edge.
			float unitEdge = 3.46410155f;
			// Computed with the same expression as circumRadius, so the ratio circumRadius /
			// unitCircumRadius reduces to edge / unitEdge.
			float unitCircumRadius = (float)(unitEdge / 4.0 * (float)Math.Sqrt(14.472135543823242));
			float unitInRadius = (float)(unitEdge / 2.0 * (float)Math.Sqrt(2.284700632095337));
			float unitTetraHeight = (float)(unitEdge / 4.0 * 2.4494898319244385 + unitEdge / 12.0 * 2.4494898319244385);
			// Distance handed to sentan_point_get for every extra point. It is built from unit
			// values because those points are computed from unscaled table vertices, before the
			// final scaling loop runs.
			float apexDistance = (float)((double)unitTetraHeight + (double)unitInRadius);
			points = new float[3];
			float edge;
			float circumRadius;
			float scale;
			float tetraLower;
			float tetraUpper;
			// In edge mode, all radii follow from parm_a. In radius mode, the edge is first
			// recovered from parm_a and then the same formulas are applied.
			if (!LengthIsGaisetsu)
			{
				edge = parm_a;
				circumRadius = (float)(edge / 4.0 * (float)Math.Sqrt(14.472135543823242));
				// Works out to edge / 3.46410155. For example, edge 6.9282031 gives circumRadius
				// twice unitCircumRadius, so scale is 2 and every coordinate is doubled at the
				// end.
				scale = (float)((double)circumRadius / (double)unitCircumRadius);
				// Inner radius reported to the caller, in the caller's units.
				naisetsu_r = (float)(edge / 2.0 * (float)Math.Sqrt(2.284700632095337));
				tetraLower = (float)(edge / 12.0 * 2.4494898319244385);
				tetraUpper = (float)(edge / 4.0 * 2.4494898319244385);
				// Adds up to edge × (0.5 × sqrt(2.2847006) + 2.4494898 / 3), because tetraLower
				// plus tetraUpper equals edge × 2.4494898 × (1/12 + 1/4).
				soto_gaisetsu_r = (float)((double)naisetsu_r + (double)tetraLower + tetraUpper);
			}
			else
			{
				// In this mode the caller's value is written back unchanged as the outer radius;
				// only the inner radius is derived.
				soto_gaisetsu_r = parm_a;
				// Inverts the edge-mode sum: 2.4494898 / 3 ≈ 0.8164966, so dividing the radius by
				// the same bracket returns the edge that would have produced it. For example, a
				// radius equal to that bracket gives edge 1.
				edge = (float)(soto_gaisetsu_r / (0.5 * (float)Math.Sqrt(2.284700632095337) + 0.8164966106414795));
				circumRadius = (float)(edge / 4.0 * (float)Math.Sqrt(14.472135543823242));
				scale = (float)((double)circumRadius / (double)unitCircumRadius);
				naisetsu_r = (float)(edge / 2.0 * (float)Math.Sqrt(2.284700632095337));
				tetraLower = (float)(edge / 12.0 * 2.4494898319244385);
				tetraUpper = (float)(edge / 4.0 * 2.4494898319244385);
			}
			// Slots 0–11 receive the table vertices and slots 12–31 receive the 20 derived points.
			// The line and triangle index tables address this layout.
			combined_icosahedron_tetrahedron_peaks_xyz = new float[32][];
			// Table vertices enter unscaled. The loop at the end scales them together with the
			// derived points.
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[0], ConstFigureData.icosa_peaks_values[0]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[1], ConstFigureData.icosa_peaks_values[1]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[2], ConstFigureData.icosa_peaks_values[2]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[3], ConstFigureData.icosa_peaks_values[3]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[4], ConstFigureData.icosa_peaks_values[4]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[5], ConstFigureData.icosa_peaks_values[5]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[6], ConstFigureData.icosa_peaks_values[6]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[7], ConstFigureData.icosa_peaks_values[7]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[8], ConstFigureData.icosa_peaks_values[8]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[9], ConstFigureData.icosa_peaks_values[9]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[10], ConstFigureData.icosa_peaks_values[10]);
			FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[11], ConstFigureData.icosa_peaks_values[11]);
			// Each call passes the x values, then the y values, then the z values of three table
			// vertices, plus apexDistance. The resulting point lands in the next slot; this first
			// triple, 0, 1, 2, fills slot 12.
			bool flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[0][0], combined_icosahedron_tetrahedron_peaks_xyz[1][0], combined_icosahedron_tetrahedron_peaks_xyz[2][0], combined_icosahedron_tetrahedron_peaks_xyz[0][1], combined_icosahedron_tetrahedron_peaks_xyz[1][1], combined_icosahedron_tetrahedron_peaks_xyz[2][1], combined_icosahedron_tetrahedron_peaks_xyz[0][2], combined_icosahedron_tetrahedron_peaks_xyz[1][2], combined_icosahedron_tetrahedron_peaks_xyz[2][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[12], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[1][0], combined_icosahedron_tetrahedron_peaks_xyz[0][0], combined_icosahedron_tetrahedron_peaks_xyz[5][0], combined_icosahedron_tetrahedron_peaks_xyz[1][1], combined_icosahedron_tetrahedron_peaks_xyz[0][1], combined_icosahedron_tetrahedron_peaks_xyz[5][1], combined_icosahedron_tetrahedron_peaks_xyz[1][2], combined_icosahedron_tetrahedron_peaks_xyz[0][2], combined_icosahedron_tetrahedron_peaks_xyz[5][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[13], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[2][0], combined_icosahedron_tetrahedron_peaks_xyz[1][0], combined_icosahedron_tetrahedron_peaks_xyz[3][0], combined_icosahedron_tetrahedron_peaks_xyz[2][1], combined_icosahedron_tetrahedron_peaks_xyz[1][1], combined_icosahedron_tetrahedron_peaks_xyz[3][1], combined_icosahedron_tetrahedron_peaks_xyz[2][2], combined_icosahedron_tetrahedron_peaks_xyz[1][2], combined_icosahedron_tetrahedron_peaks_xyz[3][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[14], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[0][0], combined_icosahedron_tetrahedron_peaks_xyz[2][0], combined_icosahedron_tetrahedron_peaks_xyz[4][0], combined_icosahedron_tetrahedron_peaks_xyz[0][1], combined_icosahedron_tetrahedron_peaks_xyz[2][1], combined_icosahedron_tetrahedron_peaks_xyz[4][1], combined_icosahedron_tetrahedron_peaks_xyz[0][2], combined_icosahedron_tetrahedron_peaks_xyz[2][2], combined_icosahedron_tetrahedron_peaks_xyz[4][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[15], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[0][0], combined_icosahedron_tetrahedron_peaks_xyz[4][0], combined_icosahedron_tetrahedron_peaks_xyz[6][0], combined_icosahedron_tetrahedron_peaks_xyz[0][1], combined_icosahedron_tetrahedron_peaks_xyz[4][1], combined_icosahedron_tetrahedron_peaks_xyz[6][1], combined_icosahedron_tetrahedron_peaks_xyz[0][2], combined_icosahedron_tetrahedron_peaks_xyz[4][2], combined_icosahedron_tetrahedron_peaks_xyz[6][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[16], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[0][0], combined_icosahedron_tetrahedron_peaks_xyz[6][0], combined_icosahedron_tetrahedron_peaks_xyz[5][0], combined_icosahedron_tetrahedron_peaks_xyz[0][1], combined_icosahedron_tetrahedron_peaks_xyz[6][1], combined_icosahedron_tetrahedron_peaks_xyz[5][1], combined_icosahedron_tetrahedron_peaks_xyz[0][2], combined_icosahedron_tetrahedron_peaks_xyz[6][2], combined_icosahedron_tetrahedron_peaks_xyz[5][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[17], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[1][0], combined_icosahedron_tetrahedron_peaks_xyz[5][0], combined_icosahedron_tetrahedron_peaks_xyz[7][0], combined_icosahedron_tetrahedron_peaks_xyz[1][1], combined_icosahedron_tetrahedron_peaks_xyz[5][1], combined_icosahedron_tetrahedron_peaks_xyz[7][1], combined_icosahedron_tetrahedron_peaks_xyz[1][2], combined_icosahedron_tetrahedron_peaks_xyz[5][2], combined_icosahedron_tetrahedron_peaks_xyz[7][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[18], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[1][0], combined_icosahedron_tetrahedron_peaks_xyz[7][0], combined_icosahedron_tetrahedron_peaks_xyz[3][0], combined_icosahedron_tetrahedron_peaks_xyz[1][1], combined_icosahedron_tetrahedron_peaks_xyz[7][1], combined_icosahedron_tetrahedron_peaks_xyz[3][1], combined_icosahedron_tetrahedron_peaks_xyz[1][2], combined_icosahedron_tetrahedron_peaks_xyz[7][2], combined_icosahedron_tetrahedron_peaks_xyz[3][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[19], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[8][0], combined_icosahedron_tetrahedron_peaks_xyz[2][0], combined_icosahedron_tetrahedron_peaks_xyz[3][0], combined_icosahedron_tetrahedron_peaks_xyz[8][1], combined_icosahedron_tetrahedron_peaks_xyz[2][1], combined_icosahedron_tetrahedron_peaks_xyz[3][1], combined_icosahedron_tetrahedron_peaks_xyz[8][2], combined_icosahedron_tetrahedron_peaks_xyz[2][2], combined_icosahedron_tetrahedron_peaks_xyz[3][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[20], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[8][0], combined_icosahedron_tetrahedron_peaks_xyz[4][0], combined_icosahedron_tetrahedron_peaks_xyz[2][0], combined_icosahedron_tetrahedron_peaks_xyz[8][1], combined_icosahedron_tetrahedron_peaks_xyz[4][1], combined_icosahedron_tetrahedron_peaks_xyz[2][1], combined_icosahedron_tetrahedron_peaks_xyz[8][2], combined_icosahedron_tetrahedron_peaks_xyz[4][2], combined_icosahedron_tetrahedron_peaks_xyz[2][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[21], points);
			// Triples now take in the vertices at indices 9, 10 and 11. Reordering any triple, or
			// the calls, changes which slot the point lands in and breaks the index tables used
			// later.
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[6][0], combined_icosahedron_tetrahedron_peaks_xyz[10][0], combined_icosahedron_tetrahedron_peaks_xyz[11][0], combined_icosahedron_tetrahedron_peaks_xyz[6][1], combined_icosahedron_tetrahedron_peaks_xyz[10][1], combined_icosahedron_tetrahedron_peaks_xyz[11][1], combined_icosahedron_tetrahedron_peaks_xyz[6][2], combined_icosahedron_tetrahedron_peaks_xyz[10][2], combined_icosahedron_tetrahedron_peaks_xyz[11][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[22], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[11][0], combined_icosahedron_tetrahedron_peaks_xyz[5][0], combined_icosahedron_tetrahedron_peaks_xyz[6][0], combined_icosahedron_tetrahedron_peaks_xyz[11][1], combined_icosahedron_tetrahedron_peaks_xyz[5][1], combined_icosahedron_tetrahedron_peaks_xyz[6][1], combined_icosahedron_tetrahedron_peaks_xyz[11][2], combined_icosahedron_tetrahedron_peaks_xyz[5][2], combined_icosahedron_tetrahedron_peaks_xyz[6][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[23], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[11][0], combined_icosahedron_tetrahedron_peaks_xyz[7][0], combined_icosahedron_tetrahedron_peaks_xyz[5][0], combined_icosahedron_tetrahedron_peaks_xyz[11][1], combined_icosahedron_tetrahedron_peaks_xyz[7][1], combined_icosahedron_tetrahedron_peaks_xyz[5][1], combined_icosahedron_tetrahedron_peaks_xyz[11][2], combined_icosahedron_tetrahedron_peaks_xyz[7][2], combined_icosahedron_tetrahedron_peaks_xyz[5][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[24], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[11][0], combined_icosahedron_tetrahedron_peaks_xyz[9][0], combined_icosahedron_tetrahedron_peaks_xyz[7][0], combined_icosahedron_tetrahedron_peaks_xyz[11][1], combined_icosahedron_tetrahedron_peaks_xyz[9][1], combined_icosahedron_tetrahedron_peaks_xyz[7][1], combined_icosahedron_tetrahedron_peaks_xyz[11][2], combined_icosahedron_tetrahedron_peaks_xyz[9][2], combined_icosahedron_tetrahedron_peaks_xyz[7][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[25], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[9][0], combined_icosahedron_tetrahedron_peaks_xyz[3][0], combined_icosahedron_tetrahedron_peaks_xyz[7][0], combined_icosahedron_tetrahedron_peaks_xyz[9][1], combined_icosahedron_tetrahedron_peaks_xyz[3][1], combined_icosahedron_tetrahedron_peaks_xyz[7][1], combined_icosahedron_tetrahedron_peaks_xyz[9][2], combined_icosahedron_tetrahedron_peaks_xyz[3][2], combined_icosahedron_tetrahedron_peaks_xyz[7][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[26], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[9][0], combined_icosahedron_tetrahedron_peaks_xyz[8][0], combined_icosahedron_tetrahedron_peaks_xyz[3][0], combined_icosahedron_tetrahedron_peaks_xyz[9][1], combined_icosahedron_tetrahedron_peaks_xyz[8][1], combined_icosahedron_tetrahedron_peaks_xyz[3][1], combined_icosahedron_tetrahedron_peaks_xyz[9][2], combined_icosahedron_tetrahedron_peaks_xyz[8][2], combined_icosahedron_tetrahedron_peaks_xyz[3][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[27], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[9][0], combined_icosahedron_tetrahedron_peaks_xyz[10][0], combined_icosahedron_tetrahedron_peaks_xyz[8][0], combined_icosahedron_tetrahedron_peaks_xyz[9][1], combined_icosahedron_tetrahedron_peaks_xyz[10][1], combined_icosahedron_tetrahedron_peaks_xyz[8][1], combined_icosahedron_tetrahedron_peaks_xyz[9][2], combined_icosahedron_tetrahedron_peaks_xyz[10][2], combined_icosahedron_tetrahedron_peaks_xyz[8][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[28], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[10][0], combined_icosahedron_tetrahedron_peaks_xyz[4][0], combined_icosahedron_tetrahedron_peaks_xyz[8][0], combined_icosahedron_tetrahedron_peaks_xyz[10][1], combined_icosahedron_tetrahedron_peaks_xyz[4][1], combined_icosahedron_tetrahedron_peaks_xyz[8][1], combined_icosahedron_tetrahedron_peaks_xyz[10][2], combined_icosahedron_tetrahedron_peaks_xyz[4][2], combined_icosahedron_tetrahedron_peaks_xyz[8][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[29], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[10][0], combined_icosahedron_tetrahedron_peaks_xyz[6][0], combined_icosahedron_tetrahedron_peaks_xyz[4][0], combined_icosahedron_tetrahedron_peaks_xyz[10][1], combined_icosahedron_tetrahedron_peaks_xyz[6][1], combined_icosahedron_tetrahedron_peaks_xyz[4][1], combined_icosahedron_tetrahedron_peaks_xyz[10][2], combined_icosahedron_tetrahedron_peaks_xyz[6][2], combined_icosahedron_tetrahedron_peaks_xyz[4][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[30], points);
			flag = ConstFigureCommon.sentan_point_get(combined_icosahedron_tetrahedron_peaks_xyz[10][0], combined_icosahedron_tetrahedron_peaks_xyz[9][0], combined_icosahedron_tetrahedron_peaks_xyz[11][0], combined_icosahedron_tetrahedron_peaks_xyz[10][1], combined_icosahedron_tetrahedron_peaks_xyz[9][1], combined_icosahedron_tetrahedron_peaks_xyz[11][1], combined_icosahedron_tetrahedron_peaks_xyz[10][2], combined_icosahedron_tetrahedron_peaks_xyz[9][2], combined_icosahedron_tetrahedron_peaks_xyz[11][2], apexDistance, ref points);
			flag = FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_peaks_xyz[31], points);
			// The count restarts at zero and grows by one for each float that is scaled. With 32
			// three-element points it ends at 96.
			combined_icosahedron_tetrahedron_peaks_xyz_count = 0;
			// Scaling runs only after every derived point exists. All 32 points then receive the
			// same factor, so the derived points keep their position relative to the table
			// vertices.
			for (int i = 0; i < combined_icosahedron_tetrahedron_peaks_xyz.Length; i++)
			{
				for (int j = 0; j < combined_icosahedron_tetrahedron_peaks_xyz[i].Length; j++)
				{
					combined_icosahedron_tetrahedron_peaks_xyz[i][j] = (float)((double)combined_icosahedron_tetrahedron_peaks_xyz[i][j] * (double)scale);
					combined_icosahedron_tetrahedron_peaks_xyz_count++;
				}
			}
			// Results from the copy and sentan_point_get calls go into flag but are overwritten
			// here, so the method returns true once it gets this far.
			flag = true;
			return flag;
		}

		/// <summary>
		/// Turns the 32 vertices into 90 segments. Each row of combined_icosa_tetra_line_pointer
		/// supplies two vertex indices, so every index must fall in 0–31. Each segment holds its
		/// own copies of the two endpoints, laid out as [segment][end][xyz].
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool combined_icosahedron_tetrahedron_lines_xyz_generate(float[][] combined_icosahedron_tetrahedron_peaks_xyz, ref float[][][] combined_icosahedron_tetrahedron_lines_xyz, ref int combined_icosahedron_tetrahedron_lines_xyz_count)
		{
			combined_icosahedron_tetrahedron_lines_xyz_count = 0;
			combined_icosahedron_tetrahedron_lines_xyz = new float[90][][];
			for (int i = 0; i < 90; i++)
			{
				combined_icosahedron_tetrahedron_lines_xyz[i] = new float[2][];
				// The first table column picks the segment's start vertex and the second its end
				// vertex.
				FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_lines_xyz[i][0], combined_icosahedron_tetrahedron_peaks_xyz[ConstFigureData.combined_icosa_tetra_line_pointer[i][0]]);
				FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_lines_xyz[i][1], combined_icosahedron_tetrahedron_peaks_xyz[ConstFigureData.combined_icosa_tetra_line_pointer[i][1]]);
				// Adds six floats per segment, two endpoints of three coordinates, giving 540
				// after 90 segments.
				combined_icosahedron_tetrahedron_lines_xyz_count += 6;
			}
			return true;
		}

		/// <summary>
		/// Builds 60 triangles from the 32 vertices, using three indices per row of
		/// combined_icosa_tetra_triangle_pointer. The corner order follows the table row exactly.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool combined_icosahedron_tetrahedron_triangles_xyz_generate(float[][] combined_icosahedron_tetrahedron_peaks_xyz, ref float[][][] combined_icosahedron_tetrahedron_polygons_xyz, ref int combined_icosahedron_tetrahedron_polygons_xyz_count)
		{
			combined_icosahedron_tetrahedron_polygons_xyz = new float[60][][];
			combined_icosahedron_tetrahedron_polygons_xyz_count = 0;
			for (int i = 0; i < 60; i++)
			{
				combined_icosahedron_tetrahedron_polygons_xyz[i] = new float[3][];
				for (int j = 0; j < 3; j++)
				{
					combined_icosahedron_tetrahedron_polygons_xyz[i][j] = new float[3];
					FigureUtilCommon.ArrayNewCopyFloat3(ref combined_icosahedron_tetrahedron_polygons_xyz[i][j], combined_icosahedron_tetrahedron_peaks_xyz[ConstFigureData.combined_icosa_tetra_triangle_pointer[i][j]]);
				}
				// Adds nine floats per triangle, three corners of three coordinates, for a total
				// of 540.
				combined_icosahedron_tetrahedron_polygons_xyz_count += 9;
			}
			return true;
		}

		/// <summary>
		/// Fills 60 entries, the same number as the combined solid's triangles, each copied from
		/// the one six-float table tetra_float_pointer. Every entry therefore holds identical
		/// values, and the peaks array is not used.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool combined_icosahedron_tetrahedron_coord_xy_generate(ref float[][] combined_icosahedron_tetrahedron_coord_xy, ref int combined_icosahedron_tetrahedron_coord_xy_count)
		{
			combined_icosahedron_tetrahedron_coord_xy_count = 0;
			combined_icosahedron_tetrahedron_coord_xy = new float[60][];
			for (int i = 0; i < 60; i++)
			{
				FigureUtilCommon.ArrayNewCopyFloat6(ref combined_icosahedron_tetrahedron_coord_xy[i], ConstFigureData.tetra_float_pointer);
				// The count grows by the source table's length each pass, so it ends at 60 times
				// that length, for example 360 for a six-element table.
				combined_icosahedron_tetrahedron_coord_xy_count += ConstFigureData.tetra_float_pointer.Length;
			}
			return true;
		}

		/// <summary>
		/// Builds five pyramid vertices: index 0 is the apex and indices 1–4 are the corners of a
		/// square base. When upper is true the apex sits above the base; when false the figure is
		/// flipped. parm_r is taken as gaisetsu_r directly when LengthIsGaisetsu is true and is
		/// divided by 1.41421354 otherwise. naisetsu_r is not written by this method.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_pyramid_peaks_xyz_generate([MarshalAs(UnmanagedType.U1)] bool upper, ref float[][] regular_pyramid_peaks_xyz, float parm_r, ref float gaisetsu_r, ref float naisetsu_r, [MarshalAs(UnmanagedType.U1)] bool LengthIsGaisetsu, ref int regular_pyramid_peaks_xyz_count)
		{
			regular_pyramid_peaks_xyz = new float[5][];
			if (!LengthIsGaisetsu)
			{
				// For example, parm_r 2 gives gaisetsu_r ≈ 1.41421, which later yields offset ≈ 1.
				gaisetsu_r = (float)((double)parm_r / 1.4142135381698608);
			}
			else
			{
				gaisetsu_r = parm_r;
			}
			// Each corner lies at (±offset, ±offset) in x and z, so its distance from the y axis
			// is offset × 1.41421354, which equals gaisetsu_r. The square's side is 2 × offset, so
			// gaisetsu_r 1.41421 gives a side of 2.
			float offset = (float)((double)gaisetsu_r / 1.4142135381698608);
			// In the upward form the base lies on y = 0 and the apex is at height gaisetsu_r. The
			// corners run from (−x, +z) to (+x, +z), (+x, −z) and (−x, −z).
			if (upper)
			{
				regular_pyramid_peaks_xyz[0] = new float[] { 0f, gaisetsu_r, 0f };
				regular_pyramid_peaks_xyz[1] = new float[] { -offset, 0f, offset };
				regular_pyramid_peaks_xyz[2] = new float[] { offset, 0f, offset };
				regular_pyramid_peaks_xyz[3] = new float[] { offset, 0f, -offset };
				regular_pyramid_peaks_xyz[4] = new float[] { -offset, 0f, -offset };
			}
			else
			{
				// In the downward form the apex is at the origin and the base is raised to y =
				// gaisetsu_r. The corners keep the same x/z order as in the upward form.
				regular_pyramid_peaks_xyz[0] = new float[] { 0f, 0f, 0f };
				regular_pyramid_peaks_xyz[1] = new float[] { -offset, gaisetsu_r, offset };
				regular_pyramid_peaks_xyz[2] = new float[] { offset, gaisetsu_r, offset };
				regular_pyramid_peaks_xyz[3] = new float[] { offset, gaisetsu_r, -offset };
				regular_pyramid_peaks_xyz[4] = new float[] { -offset, gaisetsu_r, -offset };
			}
			// Fixed at five points of three floats each, rather than counted in a loop.
			regular_pyramid_peaks_xyz_count = 15;
			return true;
		}

		/// <summary>
		/// Copies the five pyramid vertices into eight segments, using index pairs from
		/// pyramid_line_pointer, which must stay within 0–4. The same table serves both
		/// orientations, because only the y values differ between them. The count ends at 8 × 6 =
		/// 48 floats.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_pyramid_lines_xyz_generate(float[][] regular_pyramid_peaks_xyz, ref float[][][] regular_pyramid_lines_xyz, ref int regular_pyramid_lines_xyz_count)
		{
			regular_pyramid_lines_xyz_count = 0;
			regular_pyramid_lines_xyz = new float[8][][];
			for (int i = 0; i < 8; i++)
			{
				regular_pyramid_lines_xyz[i] = new float[2][];
				FigureUtilCommon.ArrayNewCopyFloat3(ref regular_pyramid_lines_xyz[i][0], regular_pyramid_peaks_xyz[ConstFigureData.pyramid_line_pointer[i][0]]);
				FigureUtilCommon.ArrayNewCopyFloat3(ref regular_pyramid_lines_xyz[i][1], regular_pyramid_peaks_xyz[ConstFigureData.pyramid_line_pointer[i][1]]);
				regular_pyramid_lines_xyz_count += 6;
			}
			return true;
		}

		/// <summary>
		/// Builds six triangles from the five pyramid vertices. upper selects which index table is
		/// used, so callers should pass the same upper value they gave
		/// regular_pyramid_peaks_xyz_generate for the array they hand in.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool regular_pyramid_triangles_xyz_generate([MarshalAs(UnmanagedType.U1)] bool upper, float[][] regular_pyramid_peaks_xyz, ref float[][][] regular_pyramid_polygons_xyz, ref int regular_pyramid_polygons_xyz_count)
		{
			regular_pyramid_polygons_xyz_count = 0;
			regular_pyramid_polygons_xyz = new float[6][][];
			if (upper)
			{
				for (int i = 0; i < 6; i++)
				{
					regular_pyramid_polygons_xyz[i] = new float[3][];
					for (int j = 0; j < 3; j++)
					{
						FigureUtilCommon.ArrayNewCopyFloat3(ref regular_pyramid_polygons_xyz[i][j], regular_pyramid_peaks_xyz[ConstFigureData.pyramid_polygon_pointer_upper[i][j]]);
					}
					// Nine floats per triangle, giving 54 after six triangles. The lower branch
					// below keeps the same count.
					regular_pyramid_polygons_xyz_count += 9;
				}
			}
			else
			{
				for (int i = 0; i < 6; i++)
				{
					regular_pyramid_polygons_xyz[i] = new float[3][];
					for (int j = 0; j < 3; j++)
					{
						// Only the index table differs from the upper branch; the allocation and
						// copy steps are the same.
						FigureUtilCommon.ArrayNewCopyFloat3(ref regular_pyramid_polygons_xyz[i][j], regular_pyramid_peaks_xyz[ConstFigureData.pyramid_polygon_pointer_lower[i][j]]);
					}
					regular_pyramid_polygons_xyz_count += 9;
				}
			}
			return true;
		}
	}
}
