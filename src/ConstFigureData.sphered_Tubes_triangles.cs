/*
 * Builds triangle lists from a nested grid of 3D points for six parts of a figure. Parts 0 and 2
 * each read one cell of the input, and part 1 reads a grid of ido_mawari_count - 1 by
 * keido_mawari_count cells. In each cell, neighbouring points on two consecutive height rings form
 * a quad, which is split into two triangles, and the walk wraps so the last ring point pairs with
 * point 0. Parts 3, 4 and 5 then read back parts 0, 1 and 2 and store the same triangles with
 * their vertex order reversed, so the first three parts must be filled before the last three. The
 * nested triangles and a running float count are handed back through two ref parameters.
 */
using System.Runtime.InteropServices;

namespace GraphicFigureTest {
	/// <summary>
	/// 継続的に使用されるデータ群のクラスです。
	/// </summary>
	internal sealed partial class ConstFigureData {
		/// <summary>
		/// 関数「球状突筒組立模様.triangles_xyzを生成」に設定します。
		/// </summary>
		/// <param name="sphered_tubes_peaks_xyz">球状突筒組立模様.peaks_xyz</param>
		/// <param name="sphered_tubes_polygons_xyz">球状突筒組立模様.polygons_xyz</param>
		/// <param name="sphered_tubes_polygons_xyz_count">球状突筒組立模様.polygons_xyz_count</param>
		/// <returns>== ! False</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool sphered_tubes_triangles_xyz_generate(float[][][][][][][] sphered_tubes_peaks_xyz, int ido_mawari_count, int keido_mawari_count, int circle_count, int height_count, ref float[][][][][][][][] sphered_tubes_polygons_xyz, ref int sphered_tubes_polygons_xyz_count) {
			// part is the top-level output slot being filled; in the mirror blocks it also picks
			// the source slot, since parts 3, 4 and 5 read slot part - 3.
			int part;
			bool copied;
			// The four corners of the current quad: lower is the ring at height_index, upper is
			// the ring at height_index + 1, and each has a point at circle_index and a point at
			// the next index around the ring.
			float[] lower_peak, lower_next_peak, upper_peak, upper_next_peak;
			// Per-part scratch arrays, each a fresh three-float array filled one coordinate at a
			// time before it is assigned to one of the four corner references.
			float[] part0_lower, part0_lower_next, part0_lower_wrap, part0_upper_next, part0_upper_wrap;
			float[] part1_lower, part1_lower_next, part1_lower_wrap, part1_upper_next, part1_upper_wrap;
			float[] part2_lower, part2_lower_next, part2_lower_wrap, part2_upper, part2_upper_next, part2_upper_wrap;
			// Every scratch reference starts null, but each loop pass assigns all four corners
			// before reading them, so no corner value carries over from one quad to the next.
			lower_peak = null;
			lower_next_peak = null;
			upper_peak = null;
			upper_next_peak = null;
			part0_lower = null;
			part0_lower_next = null;
			part0_lower_wrap = null;
			part0_upper_next = null;
			part0_upper_wrap = null;
			part1_lower = null;
			part1_lower_next = null;
			part1_lower_wrap = null;
			part1_upper_next = null;
			part1_upper_wrap = null;
			part2_lower = null;
			part2_lower_next = null;
			part2_lower_wrap = null;
			part2_upper = null;
			part2_upper_next = null;
			part2_upper_wrap = null;
			// Both ref outputs are replaced outright: the count restarts at zero, and whatever
			// array the caller passed in is dropped in favour of a new six-slot array, one slot
			// per part.
			sphered_tubes_polygons_xyz_count = 0;
			sphered_tubes_polygons_xyz = new float[6][][][][][][][];
			part = 0;
			// Part 0 has a single ido entry and a single keido entry, so its first two levels have
			// length 1 and only peaks index [0][0][0] is read.
			sphered_tubes_polygons_xyz[part] = new float[1][][][][][][];
			sphered_tubes_polygons_xyz[part][0] = new float[1][][][][][];
			// n height rings give n - 1 bands between them. If height_count is 0 this size is
			// negative and the allocation throws, and if it is 1 the array is empty and this part
			// yields no triangles.
			sphered_tubes_polygons_xyz[part][0][0] = new float[height_count - 1][][][][];
			for (int height_index = 0; height_index <= height_count - 2; height_index++) {
				sphered_tubes_polygons_xyz[part][0][0][height_index] = new float[circle_count][][][];
				for (int circle_index = 0; circle_index < circle_count; circle_index++) {
					// Only slot 0 of the fifth peaks level is ever read. The lower corner at
					// (height_index, circle_index) is copied into a new three-float array.
					part0_lower = new float[3];
					part0_lower[0] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index][0];
					part0_lower[1] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index][1];
					part0_lower[2] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index][2];
					lower_peak = part0_lower;
					// Ring wrap: below the last index the next point is circle_index + 1, and at
					// the last index it is point 0, which closes the ring. For circle_count = 4
					// the quads pair points 0-1, 1-2, 2-3 and 3-0. With circle_count = 1 the next
					// point is the point itself.
					if (circle_index != circle_count - 1) {
						part0_lower_next = new float[3];
						part0_lower_next[0] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index + 1][0];
						part0_lower_next[1] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index + 1][1];
						part0_lower_next[2] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][circle_index + 1][2];
						lower_next_peak = part0_lower_next;
					} else {
						part0_lower_wrap = new float[3];
						part0_lower_wrap[0] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][0][0];
						part0_lower_wrap[1] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][0][1];
						part0_lower_wrap[2] = sphered_tubes_peaks_xyz[0][0][0][height_index][0][0][2];
						lower_next_peak = part0_lower_wrap;
					}
					// Unlike the other corners, upper_peak here is the input row itself and not a
					// new array. It is only read, through the calls below.
					upper_peak = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][circle_index];
					if (circle_index != circle_count - 1) {
						part0_upper_next = new float[3];
						part0_upper_next[0] = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][circle_index + 1][0];
						part0_upper_next[1] = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][circle_index + 1][1];
						part0_upper_next[2] = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][circle_index + 1][2];
						upper_next_peak = part0_upper_next;
					} else {
						part0_upper_wrap = new float[3];
						part0_upper_wrap[0] = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][0][0];
						part0_upper_wrap[1] = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][0][1];
						part0_upper_wrap[2] = sphered_tubes_peaks_xyz[0][0][0][height_index + 1][0][0][2];
						upper_next_peak = part0_upper_wrap;
					}
					// Each quad becomes two triangles. Triangle 0 is (lower_next, lower, upper)
					// and triangle 1 is (upper, upper_next, lower_next), and they share the
					// diagonal from lower_next to upper.
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index] = new float[2][][];
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0] = new float[3][];
					// Each output vertex slot is passed by ref to
					// FigureUtilCommon.ArrayNewCopyFloat3 together with the source corner, so the
					// helper sets that slot.
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][0], lower_next_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][1], lower_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][2], upper_peak);
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1] = new float[3][];
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][0], upper_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][1], upper_next_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][2], lower_next_peak);
					// 18 = 2 triangles × 3 vertices × 3 coordinates, so the count totals floats,
					// not triangles. With height_count = 3 and circle_count = 4, part 0 has 2 × 4
					// = 8 quads and adds 144.
					sphered_tubes_polygons_xyz_count = sphered_tubes_polygons_xyz_count + 18;
				}
			}
			part = 1;
			// Part 1 spans ido_mawari_count - 1 bands along ido, so ido_mawari_count must be at
			// least 1 or the allocation throws. It also spans keido_mawari_count entries along
			// keido, and these are the ranges read from peaks slot 1.
			sphered_tubes_polygons_xyz[part] = new float[ido_mawari_count - 1][][][][][][];
			// The ido loop stops at ido_mawari_count - 2, as the height loops do, while the keido
			// loop below covers every entry.
			for (int ido_index = 0; ido_index <= ido_mawari_count - 2; ido_index++) {
				sphered_tubes_polygons_xyz[part][ido_index] = new float[keido_mawari_count][][][][][];
				for (int keido_index = 0; keido_index < keido_mawari_count; keido_index++) {
					// Under each (ido_index, keido_index) cell sits the same height-band and ring
					// layout used in part 0.
					sphered_tubes_polygons_xyz[part][ido_index][keido_index] = new float[height_count - 1][][][][];
					for (int height_index = 0; height_index <= height_count - 2; height_index++) {
						sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index] = new float[circle_count][][][];
						for (int circle_index = 0; circle_index < circle_count; circle_index++) {
							// Peaks slot 1 must hold at least ido_mawari_count - 1 by
							// keido_mawari_count cells, each with height_count rings of
							// circle_count points, or the indexing throws.
							part1_lower = new float[3];
							part1_lower[0] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index][0];
							part1_lower[1] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index][1];
							part1_lower[2] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index][2];
							lower_peak = part1_lower;
							if (circle_index != circle_count - 1) {
								part1_lower_next = new float[3];
								part1_lower_next[0] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index + 1][0];
								part1_lower_next[1] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index + 1][1];
								part1_lower_next[2] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][circle_index + 1][2];
								lower_next_peak = part1_lower_next;
							} else {
								part1_lower_wrap = new float[3];
								part1_lower_wrap[0] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][0][0];
								part1_lower_wrap[1] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][0][1];
								part1_lower_wrap[2] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index][0][0][2];
								lower_next_peak = part1_lower_wrap;
							}
							// As in part 0, upper_peak is the input row itself rather than a new
							// array.
							upper_peak = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][circle_index];
							if (circle_index != circle_count - 1) {
								part1_upper_next = new float[3];
								part1_upper_next[0] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][circle_index + 1][0];
								part1_upper_next[1] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][circle_index + 1][1];
								part1_upper_next[2] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][circle_index + 1][2];
								upper_next_peak = part1_upper_next;
							} else {
								part1_upper_wrap = new float[3];
								part1_upper_wrap[0] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][0][0];
								part1_upper_wrap[1] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][0][1];
								part1_upper_wrap[2] = sphered_tubes_peaks_xyz[1][ido_index][keido_index][height_index + 1][0][0][2];
								upper_next_peak = part1_upper_wrap;
							}
							// Same split and vertex order as part 0, so triangles in parts 0 to 2
							// all share one winding.
							sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index] = new float[2][][];
							sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0] = new float[3][];
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0][0], lower_next_peak);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0][1], lower_peak);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0][2], upper_peak);
							sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1] = new float[3][];
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1][0], upper_peak);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1][1], upper_next_peak);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1][2], lower_next_peak);
							// Part 1 adds 18 for each of (ido_mawari_count - 1) ×
							// keido_mawari_count × (height_count - 1) × circle_count quads.
							sphered_tubes_polygons_xyz_count = sphered_tubes_polygons_xyz_count + 18;
						}
					}
				}
			}
			// Part 2 repeats part 0's layout on peaks slot 2, again with a single [0][0] cell.
			part = 2;
			sphered_tubes_polygons_xyz[part] = new float[1][][][][][][];
			sphered_tubes_polygons_xyz[part][0] = new float[1][][][][][];
			sphered_tubes_polygons_xyz[part][0][0] = new float[height_count - 1][][][][];
			for (int height_index = 0; height_index <= height_count - 2; height_index++) {
				sphered_tubes_polygons_xyz[part][0][0][height_index] = new float[circle_count][][][];
				for (int circle_index = 0; circle_index < circle_count; circle_index++) {
					part2_lower = new float[3];
					part2_lower[0] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index][0];
					part2_lower[1] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index][1];
					part2_lower[2] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index][2];
					lower_peak = part2_lower;
					if (circle_index != circle_count - 1) {
						part2_lower_next = new float[3];
						part2_lower_next[0] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index + 1][0];
						part2_lower_next[1] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index + 1][1];
						part2_lower_next[2] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][circle_index + 1][2];
						lower_next_peak = part2_lower_next;
					} else {
						part2_lower_wrap = new float[3];
						part2_lower_wrap[0] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][0][0];
						part2_lower_wrap[1] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][0][1];
						part2_lower_wrap[2] = sphered_tubes_peaks_xyz[2][0][0][height_index][0][0][2];
						lower_next_peak = part2_lower_wrap;
					}
					// Here the upper corner is built as a new three-float array, like the other
					// corners in this block.
					part2_upper = new float[3];
					part2_upper[0] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][circle_index][0];
					part2_upper[1] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][circle_index][1];
					part2_upper[2] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][circle_index][2];
					upper_peak = part2_upper;
					if (circle_index != circle_count - 1) {
						part2_upper_next = new float[3];
						part2_upper_next[0] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][circle_index + 1][0];
						part2_upper_next[1] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][circle_index + 1][1];
						part2_upper_next[2] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][circle_index + 1][2];
						upper_next_peak = part2_upper_next;
					} else {
						part2_upper_wrap = new float[3];
						part2_upper_wrap[0] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][0][0];
						part2_upper_wrap[1] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][0][1];
						part2_upper_wrap[2] = sphered_tubes_peaks_xyz[2][0][0][height_index + 1][0][0][2];
						upper_next_peak = part2_upper_wrap;
					}
					// The split and vertex order match parts 0 and 1, which the mirror block for
					// part 5 relies on.
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index] = new float[2][][];
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0] = new float[3][];
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][0], lower_next_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][1], lower_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][2], upper_peak);
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1] = new float[3][];
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][0], upper_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][1], upper_next_peak);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][2], lower_next_peak);
					// Part 2 adds the same 18 per quad as part 0, (height_count - 1) ×
					// circle_count quads in all.
					sphered_tubes_polygons_xyz_count = sphered_tubes_polygons_xyz_count + 18;
				}
			}
			// Parts 3 to 5 add no new points: each takes the triangles of part - 3 and reverses
			// their vertex order, which flips each triangle's winding.
			part = 3;
			sphered_tubes_polygons_xyz[part] = new float[1][][][][][][];
			sphered_tubes_polygons_xyz[part][0] = new float[1][][][][][];
			// The shape matches part 0 exactly, so every index read below from slot part - 3
			// exists.
			sphered_tubes_polygons_xyz[part][0][0] = new float[height_count - 1][][][][];
			for (int height_index = 0; height_index <= height_count - 2; height_index++) {
				sphered_tubes_polygons_xyz[part][0][0][height_index] = new float[circle_count][][][];
				for (int circle_index = 0; circle_index < circle_count; circle_index++) {
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index] = new float[2][][];
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0] = new float[3][];
					// Vertex 0 takes the source's vertex 2, vertex 2 takes the source's vertex 0,
					// and vertex 1 stays, so (lower_next, lower, upper) becomes (upper, lower,
					// lower_next). This block reads part 0, so it must stay after the part 0 loop.
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][0], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][0][2]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][1], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][0][1]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][2], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][0][0]);
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1] = new float[3][];
					// The second triangle (upper, upper_next, lower_next) becomes (lower_next,
					// upper_next, upper) by the same swap of its first and last vertices.
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][0], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][1][2]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][1], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][1][1]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][2], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][1][0]);
					// Each mirrored quad adds the same 18, so the final count is twice the total
					// of parts 0 to 2.
					sphered_tubes_polygons_xyz_count = sphered_tubes_polygons_xyz_count + 18;
				}
			}
			// Part 4 mirrors part 1 with the same ido and keido extents. Part 1's arrays were
			// sized from the same counts, so every index read from slot part - 3 is in range.
			part = 4;
			sphered_tubes_polygons_xyz[part] = new float[ido_mawari_count - 1][][][][][][];
			for (int ido_index = 0; ido_index <= ido_mawari_count - 2; ido_index++) {
				sphered_tubes_polygons_xyz[part][ido_index] = new float[keido_mawari_count][][][][][];
				for (int keido_index = 0; keido_index < keido_mawari_count; keido_index++) {
					sphered_tubes_polygons_xyz[part][ido_index][keido_index] = new float[height_count - 1][][][][];
					for (int height_index = 0; height_index <= height_count - 2; height_index++) {
						sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index] = new float[circle_count][][][];
						for (int circle_index = 0; circle_index < circle_count; circle_index++) {
							sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index] = new float[2][][];
							sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0] = new float[3][];
							// The same first/last swap as part 3, here applied per (ido_index,
							// keido_index) cell of part 1.
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0][0], sphered_tubes_polygons_xyz[part - 3][ido_index][keido_index][height_index][circle_index][0][2]);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0][1], sphered_tubes_polygons_xyz[part - 3][ido_index][keido_index][height_index][circle_index][0][1]);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][0][2], sphered_tubes_polygons_xyz[part - 3][ido_index][keido_index][height_index][circle_index][0][0]);
							sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1] = new float[3][];
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1][0], sphered_tubes_polygons_xyz[part - 3][ido_index][keido_index][height_index][circle_index][1][2]);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1][1], sphered_tubes_polygons_xyz[part - 3][ido_index][keido_index][height_index][circle_index][1][1]);
							copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][ido_index][keido_index][height_index][circle_index][1][2], sphered_tubes_polygons_xyz[part - 3][ido_index][keido_index][height_index][circle_index][1][0]);
							// Part 4 adds as much as part 1 did: 18 per quad over the full ido,
							// keido, height and circle ranges.
							sphered_tubes_polygons_xyz_count = sphered_tubes_polygons_xyz_count + 18;
						}
					}
				}
			}
			// Part 5 mirrors part 2 with its single [0][0] cell, using the same vertex swap as
			// parts 3 and 4.
			part = 5;
			sphered_tubes_polygons_xyz[part] = new float[1][][][][][][];
			sphered_tubes_polygons_xyz[part][0] = new float[1][][][][][];
			sphered_tubes_polygons_xyz[part][0][0] = new float[height_count - 1][][][][];
			for (int height_index = 0; height_index <= height_count - 2; height_index++) {
				sphered_tubes_polygons_xyz[part][0][0][height_index] = new float[circle_count][][][];
				for (int circle_index = 0; circle_index < circle_count; circle_index++) {
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index] = new float[2][][];
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0] = new float[3][];
					// Triangle 0 of part 2 comes out as (upper, lower, lower_next), reversing its
					// winding.
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][0], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][0][2]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][1], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][0][1]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][0][2], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][0][0]);
					sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1] = new float[3][];
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][0], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][1][2]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][1], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][1][1]);
					copied = FigureUtilCommon.ArrayNewCopyFloat3(ref sphered_tubes_polygons_xyz[part][0][0][height_index][circle_index][1][2], sphered_tubes_polygons_xyz[part - 3][0][0][height_index][circle_index][1][0]);
					// Worked total: ido_mawari_count = 3, keido_mawari_count = 8, height_count = 3
					// and circle_count = 4 give 8 quads per cell and 2 + 2 × 8 = 18 cells. That is
					// 144 quads in parts 0 to 2, 288 with the mirrors, and a final count of 288 ×
					// 18 = 5184.
					sphered_tubes_polygons_xyz_count = sphered_tubes_polygons_xyz_count + 18;
				}
			}
			// This is the only return, so the result is always true and the values stored in
			// copied do not affect it; bad sizes surface as exceptions thrown from the indexing or
			// allocation instead. The return attribute marshals this bool as a single byte.
			return true;
		}
	}
}
