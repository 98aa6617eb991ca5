/*
 * Builds vertex, 2D coordinate and line data for two tube-shaped figures as nested float arrays.
 * Each method hands back its array and a running count of floats through ref parameters and
 * returns true. For the first figure, a grid of points indexed [ring][tube] is split into two
 * triangles per cell, with both indices wrapping so the last row and column close onto the first.
 * A matching grid of 2D coordinates is laid out in the same vertex order. For the second figure,
 * spiralringed_tubes_peaks_xyz_generate places one pillar per ring and shifts it to an offset
 * point. The lines and triangles methods read its output, indexed [ring][0][tate][circle], and
 * must be given the same ring, circle and tate counts, since they index tate + 1 and wrap circle
 * to 0 with no bounds checks.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GraphicFigureTest {
// statics
internal sealed partial class ConstFigureData {
  /* spiraltubering triangles xyz generate */
  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public static bool spiraltubering_triangles_xyz_generate(
    float[][][] spiraltubering_peaks_xyz,
    int i_spiraltubering_ring_rotate,
    int i_spiraltubering_spiral_count,
    int i_spiraltubering_tube,
    ref float[][][][][] spiraltubering_polygons_xyz,
    ref int spiraltubering_polygons_xyz_count
  ) {
    // Expects spiraltubering_peaks_xyz indexed [ring][tube] with at least
    // i_spiraltubering_ring_rotate rows of i_spiraltubering_tube points of three floats. Every
    // cell gives two triangles, and the count grows by 9 floats per triangle, so 4 rings by 3
    // tubes gives 12 cells, 24 triangles and a count of 216. The four peak_ locals are scratch
    // slots refilled through ArrayNewCopyFloat3 for each cell.
    int ring = 0;
    int tube = 0;
    bool bret = false;
    float[] peak_cur = null;
    float[] peak_next_ring = null;
    float[] peak_next_tube = null;
    float[] peak_next_both = null;
    spiraltubering_polygons_xyz_count = 0;
    // Output is indexed [ring][tube][triangle 0 or 1][vertex 0..2], each vertex holding three
    // floats.
    spiraltubering_polygons_xyz = new float[i_spiraltubering_ring_rotate][][][][];
    for (ring = 0; ring < i_spiraltubering_ring_rotate; ring = ring + 1) {
      // Every ring but the last pairs with ring + 1. The last ring takes its next-ring points from
      // ring 0 instead, which closes the surface in the ring direction; the two branches differ
      // only in that row index.
      if (ring != i_spiraltubering_ring_rotate - 1) {
        spiraltubering_polygons_xyz[ring] = new float[i_spiraltubering_tube][][][];
        for (tube = 0; tube < i_spiraltubering_tube; tube = tube + 1) {
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_cur, spiraltubering_peaks_xyz[ring][tube]);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_ring, spiraltubering_peaks_xyz[ring + 1][tube]);
          // The last tube wraps to tube 0 so the seam in the tube direction also closes; with 3
          // tubes, tube 2 pairs with tube 0.
          if (tube == i_spiraltubering_tube - 1) {
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_tube, spiraltubering_peaks_xyz[ring][0]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_both, spiraltubering_peaks_xyz[ring + 1][0]);
          } else {
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_tube, spiraltubering_peaks_xyz[ring][tube + 1]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_both, spiraltubering_peaks_xyz[ring + 1][tube + 1]);
          }
          // The first triangle is cur, next ring, next both, and the second is next both, next
          // tube, cur, so the pair shares the diagonal from cur to next both and covers the whole
          // cell.
          spiraltubering_polygons_xyz[ring][tube] = new float[2][][];
          spiraltubering_polygons_xyz[ring][tube][0] = new float[3][];
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][0][0], peak_cur);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][0][1], peak_next_ring);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][0][2], peak_next_both);
          // Adds 9 per triangle: three vertices of three floats.
          spiraltubering_polygons_xyz_count = spiraltubering_polygons_xyz_count + 9;
          spiraltubering_polygons_xyz[ring][tube][1] = new float[3][];
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][1][0], peak_next_both);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][1][1], peak_next_tube);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][1][2], peak_cur);
          spiraltubering_polygons_xyz_count = spiraltubering_polygons_xyz_count + 9;
        }
      } else {
        spiraltubering_polygons_xyz[ring] = new float[i_spiraltubering_tube][][][];
        for (tube = 0; tube < i_spiraltubering_tube; tube = tube + 1) {
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_cur, spiraltubering_peaks_xyz[ring][tube]);
          // Row 0 replaces ring + 1 here, so with 4 rings, ring 3 joins back to ring 0.
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_ring, spiraltubering_peaks_xyz[0][tube]);
          if (tube == i_spiraltubering_tube - 1) {
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_tube, spiraltubering_peaks_xyz[ring][0]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_both, spiraltubering_peaks_xyz[0][0]);
          } else {
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_tube, spiraltubering_peaks_xyz[ring][tube + 1]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_both, spiraltubering_peaks_xyz[0][tube + 1]);
          }
          spiraltubering_polygons_xyz[ring][tube] = new float[2][][];
          spiraltubering_polygons_xyz[ring][tube][0] = new float[3][];
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][0][0], peak_cur);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][0][1], peak_next_ring);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][0][2], peak_next_both);
          spiraltubering_polygons_xyz_count = spiraltubering_polygons_xyz_count + 9;
          spiraltubering_polygons_xyz[ring][tube][1] = new float[3][];
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][1][0], peak_next_both);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][1][1], peak_next_tube);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiraltubering_polygons_xyz[ring][tube][1][2], peak_cur);
          spiraltubering_polygons_xyz_count = spiraltubering_polygons_xyz_count + 9;
        }
      }
    }
    // The ArrayNewCopyFloat3 results kept in bret are overwritten here, so the method returns true
    // once the loops finish.
    bret = true;
    return bret;
  }

  /* spiraltubering coord xy generate */
  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public static bool spiraltubering_coord_xy_generate(
    float[][][] spiraltubering_peaks_xyz,
    float r_spiraltubering_ring_rotate,
    float r_spiraltubering_spiral,
    float r_spiraltubering_tube,
    int i_spiraltubering_ring_rotate,
    int i_spiraltubering_tube,
    ref float[][][][][] spiraltubering_coord_xy,
    ref int spiraltubering_coord_xy_count
  ) {
    // Lays out one 2D value pair per triangle vertex, in the same [ring][tube][triangle][vertex]
    // shape and corner order as the triangles above. The first value steps by
    // 1/i_spiraltubering_tube along tube and the second by 1/i_spiraltubering_ring_rotate along
    // ring. Only the two integer counts drive the result.
    int ring = 0;
    int tube = 0;
    bool bret = false;
    float a_r_spiraltubering_tube = 0.0f;
    float a_r_spiraltubering_ring_rotate = 0.0f;
    float[] coord_a = null;
    float[] coord_b = null;
    float[] coord_c = null;
    float[] coord_d = null;
    // With 4 tubes the step is 0.25, so cell starts take 0, 0.25, 0.5 and 0.75 and the far edge of
    // the last cell reaches 1.0.
    a_r_spiraltubering_tube = 1.0f / (float)i_spiraltubering_tube;
    a_r_spiraltubering_ring_rotate = 1.0f / (float)i_spiraltubering_ring_rotate;
    spiraltubering_coord_xy_count = 0;
    spiraltubering_coord_xy = new float[i_spiraltubering_ring_rotate][][][][];
    for (ring = 0; ring < i_spiraltubering_ring_rotate; ring = ring + 1) {
      spiraltubering_coord_xy[ring] = new float[i_spiraltubering_tube][][][];
      for (tube = 0; tube < i_spiraltubering_tube; tube = tube + 1) {
        // a, b, c and d are the cell corners at (tube, ring), (tube, ring + 1), (tube + 1, ring)
        // and (tube + 1, ring + 1). They match cur, next ring, next tube and next both in the
        // vertex triangles.
        coord_a = new float[2];
        coord_a[0] = (float)tube * a_r_spiraltubering_tube;
        coord_a[1] = (float)ring * a_r_spiraltubering_ring_rotate;
        coord_b = new float[2];
        coord_b[0] = (float)tube * a_r_spiraltubering_tube;
        coord_b[1] = (float)(ring + 1) * a_r_spiraltubering_ring_rotate;
        coord_c = new float[2];
        // Unlike the vertex grid, tube + 1 and ring + 1 are not wrapped, so the last column and
        // row end at 1.0 rather than at 0.
        coord_c[0] = (float)(tube + 1) * a_r_spiraltubering_tube;
        coord_c[1] = (float)ring * a_r_spiraltubering_ring_rotate;
        coord_d = new float[2];
        coord_d[0] = (float)(tube + 1) * a_r_spiraltubering_tube;
        coord_d[1] = (float)(ring + 1) * a_r_spiraltubering_ring_rotate;
        spiraltubering_coord_xy[ring][tube] = new float[2][][];
        spiraltubering_coord_xy[ring][tube][0] = new float[3][];
        // Triangles a, b, d and d, c, a follow the vertex triangles' corner order, so
        // [ring][tube][t][v] names the same corner in both arrays.
        bret = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltubering_coord_xy[ring][tube][0][0], coord_a);
        bret = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltubering_coord_xy[ring][tube][0][1], coord_b);
        bret = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltubering_coord_xy[ring][tube][0][2], coord_d);
        // Adds 6 per triangle: three vertices of two floats. For example, 4 rings by 4 tubes gives
        // 16 cells and a count of 192.
        spiraltubering_coord_xy_count = spiraltubering_coord_xy_count + 6;
        spiraltubering_coord_xy[ring][tube][1] = new float[3][];
        bret = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltubering_coord_xy[ring][tube][1][0], coord_d);
        bret = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltubering_coord_xy[ring][tube][1][1], coord_c);
        bret = FigureUtilCommon.ArrayNewCopyFloat2(ref spiraltubering_coord_xy[ring][tube][1][2], coord_a);
        spiraltubering_coord_xy_count = spiraltubering_coord_xy_count + 6;
      }
    }
    bret = true;
    return bret;
  }

  /* spiralringed tubes peaks xyz generate */
  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public static bool spiralringed_tubes_peaks_xyz_generate(
    float r_spiralringed_tubes_ring_rotate,
    float r_spiralringed_tubes_spiral,
    float r_spiralringed_tubes_tube,
    float h_height,
    int i_spiralringed_tubes_ring_rotate,
    int i_spiralringed_tubes_spiral_count,
    int i_circle_count,
    int i_tate_count,
    ref float[][][][][] spiralringed_tubes_peaks_xyz,
    ref int spiralringed_tubes_peaks_xyz_count
  ) {
    // Builds one tube per ring. The ring start points come first; each ring then gets
    // i_spiralringed_tubes_spiral_count candidate points around its start, and one of them is
    // picked as that ring's offset. A pillar built around the origin is then shifted by that
    // offset. The peaks come back indexed [ring][0][tate][circle] with three floats each, and the
    // count is the sum of pillar_count over all rings.
    int ring = 0;
    int spiral = 0;
    int tate = 0;
    int circle = 0;
    int spiral_index = 0;
    int ring_starts_count = 0;
    int tube_starts_count = 0;
    int pillar_count = 0;
    bool bret = false;
    float start_x = 0.0f;
    float start_y = 0.0f;
    float start_z = 0.0f;
    float[] offset = null;
    float[][] ring_offsets = null;
    float[][][] tube_starts = null;
    float[][] ring_starts = null;
    spiralringed_tubes_peaks_xyz_count = 0;
    // ring_starts must hold at least i_spiralringed_tubes_ring_rotate points of three floats,
    // because the loop below reads ring_starts[ring][0..2] for each ring.
    bret = ConstFigureCommon.get_peaks_starting_point_flat_circle_watch_rotation(r_spiralringed_tubes_ring_rotate, i_spiralringed_tubes_ring_rotate, ref ring_starts, ref ring_starts_count);
    spiralringed_tubes_peaks_xyz_count = 0;
    tube_starts = new float[i_spiralringed_tubes_ring_rotate][][];
    ring_offsets = new float[i_spiralringed_tubes_ring_rotate][];
    spiralringed_tubes_peaks_xyz = new float[i_spiralringed_tubes_ring_rotate][][][][];
    // spiral_index advances by one per ring and cycles through 0 .. spiral count - 1. With 3
    // spiral points and 5 rings, the rings take points 0, 1, 2, 0, 1.
    spiral_index = 0;
    for (ring = 0; ring < i_spiralringed_tubes_ring_rotate; ring = ring + 1) {
      start_x = ring_starts[ring][0];
      start_y = ring_starts[ring][1];
      start_z = ring_starts[ring][2];
      // tube_starts[ring] is passed by ref and then read at spiral_index, so it must hold at least
      // that many points of three floats.
      bret = ConstFigureCommon.get_peaks_tube_starting_point_circle_rotation(start_x, start_y, start_z, r_spiralringed_tubes_spiral, i_spiralringed_tubes_spiral_count, ref tube_starts[ring], ref tube_starts_count);
      // This slot array is passed by ref to the pillar call, and the loops below read its slot 0
      // as [tate][circle].
      spiralringed_tubes_peaks_xyz[ring] = new float[1][][][];
      ring_offsets[ring] = new float[i_spiralringed_tubes_spiral_count];
      for (spiral = 0; spiral < i_spiralringed_tubes_spiral_count; spiral = spiral + 1) {
        // Each pass assigns the same element, so ring_offsets[ring] ends as a reference to
        // tube_starts[ring][spiral_index], replacing the array allocated just above.
        ring_offsets[ring] = tube_starts[ring][spiral_index];
      }
      spiral_index = spiral_index + 1;
      // Wraps the index back to 0 once it reaches the spiral count.
      if (spiral_index >= i_spiralringed_tubes_spiral_count) {
        spiral_index = 0;
      }
    }
    for (ring = 0; ring < i_spiralringed_tubes_ring_rotate; ring = ring + 1) {
      offset = ring_offsets[ring];
      // pillar_count is reset per ring and added to the running total after the pillar call.
      pillar_count = 0;
      // The pillar is built centred on the origin with the tube radius, a top of +h/2 and a
      // bottom of -h/2, so h = 2 spans z from 1 to -1 before the ring offset moves it into place.
      bret = ConstFigureCommon.get_peaks_pillar_up_to_down(r_spiralringed_tubes_tube, (float)(h_height / 2.0), (float)(0.0 - h_height / 2.0), i_circle_count, i_tate_count, 0, ref spiralringed_tubes_peaks_xyz[ring], ref pillar_count);
      spiralringed_tubes_peaks_xyz_count = spiralringed_tubes_peaks_xyz_count + pillar_count;
      // tate runs up to i_tate_count inclusive because the pillar is read as i_tate_count + 1 rows
      // of i_circle_count points. Every one of those points is moved by the ring's offset.
      for (tate = 0; tate <= i_tate_count; tate = tate + 1) {
        for (circle = 0; circle < i_circle_count; circle = circle + 1) {
          // The ref locals point into the peak array, so each assignment moves the point in place.
          // For example, a point at (1, 0, 1) with offset (5, 2, 0) becomes (6, 2, 1).
          ref float peak_x = ref spiralringed_tubes_peaks_xyz[ring][0][tate][circle][0];
          peak_x = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][0] + offset[0];
          ref float peak_y = ref spiralringed_tubes_peaks_xyz[ring][0][tate][circle][1];
          peak_y = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][1] + offset[1];
          ref float peak_z = ref spiralringed_tubes_peaks_xyz[ring][0][tate][circle][2];
          peak_z = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][2] + offset[2];
        }
      }
    }
    bret = true;
    return bret;
  }

  /* spiralringed tubes lines xyz generate */
  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public static bool spiralringed_tubes_lines_xyz_generate(
    float[][][][][] spiralringed_tubes_peaks_xyz,
    int i_spiralringed_tubes_ring_rotate,
    int i_spiralringed_circle_count,
    int i_spiralringed_tate_count,
    ref float[][][][][][] spiralringed_tubes_lines_xyz,
    ref int spiralringed_tubes_lines_xyz_count
  ) {
    // Builds wireframe segments from the peaks. Side 0 holds lines along tate at each circle
    // position, and side 1 holds lines around each circle row. Output is indexed
    // [ring][side][circle][tate][endpoint 0 or 1] with three floats per endpoint, and each segment
    // adds 6 floats. With 8 circle points and 2 tate steps, a ring has 16 side-0 and 24 side-1
    // segments, adding 240 to the count.
    int ring = 0;
    int side = 0;
    int circle = 0;
    int tate = 0;
    bool bret = false;
    spiralringed_tubes_lines_xyz_count = 0;
    spiralringed_tubes_lines_xyz = new float[i_spiralringed_tubes_ring_rotate][][][][][];
    for (ring = 0; ring < i_spiralringed_tubes_ring_rotate; ring = ring + 1) {
      spiralringed_tubes_lines_xyz[ring] = new float[2][][][][];
      side = 0;
      spiralringed_tubes_lines_xyz[ring][side] = new float[i_spiralringed_circle_count][][][];
      // Side 0 joins row tate to row tate + 1 at the same circle position. tate therefore stops
      // one short of i_spiralringed_tate_count, and the peaks need i_spiralringed_tate_count + 1
      // rows.
      for (circle = 0; circle < i_spiralringed_circle_count; circle = circle + 1) {
        spiralringed_tubes_lines_xyz[ring][side][circle] = new float[i_spiralringed_tate_count][][];
        for (tate = 0; tate < i_spiralringed_tate_count; tate = tate + 1) {
          spiralringed_tubes_lines_xyz[ring][side][circle][tate] = new float[2][];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][0] = new float[3];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][0] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][0];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][1] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][1];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][2] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][2];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][1] = new float[3];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][0] = spiralringed_tubes_peaks_xyz[ring][0][tate + 1][circle][0];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][1] = spiralringed_tubes_peaks_xyz[ring][0][tate + 1][circle][1];
          spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][2] = spiralringed_tubes_peaks_xyz[ring][0][tate + 1][circle][2];
          spiralringed_tubes_lines_xyz_count = spiralringed_tubes_lines_xyz_count + 6;
        }
      }
      side = 1;
      spiralringed_tubes_lines_xyz[ring][side] = new float[i_spiralringed_circle_count][][][];
      // Side 1 covers every row, tate 0 through i_spiralringed_tate_count inclusive, joining each
      // circle point to the next one.
      for (circle = 0; circle < i_spiralringed_circle_count; circle = circle + 1) {
        // The last circle point joins back to point 0 of the same row, closing each round of the
        // tube; the two branches differ only in that target index.
        if (circle == i_spiralringed_circle_count - 1) {
          spiralringed_tubes_lines_xyz[ring][side][circle] = new float[i_spiralringed_tate_count + 1][][];
          for (tate = 0; tate <= i_spiralringed_tate_count; tate = tate + 1) {
            spiralringed_tubes_lines_xyz[ring][side][circle][tate] = new float[2][];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0] = new float[3];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][0] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][0];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][1] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][1];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][2] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][2];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1] = new float[3];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][0] = spiralringed_tubes_peaks_xyz[ring][0][tate][0][0];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][1] = spiralringed_tubes_peaks_xyz[ring][0][tate][0][1];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][2] = spiralringed_tubes_peaks_xyz[ring][0][tate][0][2];
            spiralringed_tubes_lines_xyz_count = spiralringed_tubes_lines_xyz_count + 6;
          }
        } else {
          spiralringed_tubes_lines_xyz[ring][side][circle] = new float[i_spiralringed_tate_count + 1][][];
          for (tate = 0; tate <= i_spiralringed_tate_count; tate = tate + 1) {
            spiralringed_tubes_lines_xyz[ring][side][circle][tate] = new float[2][];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0] = new float[3];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][0] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][0];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][1] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][1];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][0][2] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle][2];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1] = new float[3];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][0] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle + 1][0];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][1] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle + 1][1];
            spiralringed_tubes_lines_xyz[ring][side][circle][tate][1][2] = spiralringed_tubes_peaks_xyz[ring][0][tate][circle + 1][2];
            spiralringed_tubes_lines_xyz_count = spiralringed_tubes_lines_xyz_count + 6;
          }
        }
      }
    }
    bret = true;
    return bret;
  }

  /* spiralringed tubes triangles xyz generate */
  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public static bool spiralringed_tubes_triangles_xyz_generate(
    float[][][][][] spiralringed_tubes_peaks_xyz,
    int i_spiralringed_tubes_ring_rotate,
    int i_spiralringed_tubes_circle_count,
    int i_spiralringed_tubes_tate_count,
    ref float[][][][][][] spiralringed_tubes_polygons_xyz,
    ref int spiralringed_tubes_polygons_xyz_count
  ) {
    // Turns the peaks into a closed tube surface. Face 0 holds two triangles per grid cell, and
    // face 1 holds the same triangles with their vertex order reversed. Output is indexed
    // [face][ring][circle][tate][vertex 0..5], and each cell adds 18 floats per face. With 6
    // rings, 8 circle points and 2 tate steps there are 96 cells, giving 1728 floats per face and
    // 3456 in all.
    int face = 0;
    int ring = 0;
    int circle = 0;
    int tate = 0;
    bool bret = false;
    float[] peak_cur = null;
    float[] peak_next_tate = null;
    float[] peak_next_circle = null;
    float[] peak_next_both = null;
    spiralringed_tubes_polygons_xyz_count = 0;
    spiralringed_tubes_polygons_xyz = new float[2][][][][][];
    face = 0;
    spiralringed_tubes_polygons_xyz[face] = new float[i_spiralringed_tubes_ring_rotate][][][][];
    for (ring = 0; ring < i_spiralringed_tubes_ring_rotate; ring = ring + 1) {
      spiralringed_tubes_polygons_xyz[face][ring] = new float[i_spiralringed_tubes_circle_count][][][];
      for (circle = 0; circle < i_spiralringed_tubes_circle_count; circle = circle + 1) {
        // For the last circle position, the next-circle points come from circle 0 so the surface
        // closes around the tube; otherwise the branches match.
        if (circle == i_spiralringed_tubes_circle_count - 1) {
          spiralringed_tubes_polygons_xyz[face][ring][circle] = new float[i_spiralringed_tubes_tate_count][][];
          for (tate = 0; tate < i_spiralringed_tubes_tate_count; tate = tate + 1) {
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_cur, spiralringed_tubes_peaks_xyz[ring][0][tate][circle]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_tate, spiralringed_tubes_peaks_xyz[ring][0][tate + 1][circle]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_circle, spiralringed_tubes_peaks_xyz[ring][0][tate][0]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_both, spiralringed_tubes_peaks_xyz[ring][0][tate + 1][0]);
            // Vertices 0..2 form cur, next tate, next both, and 3..5 form next both, next circle,
            // cur. The two triangles share the diagonal from cur to next both.
            spiralringed_tubes_polygons_xyz[face][ring][circle][tate] = new float[6][];
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][0], peak_cur);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][1], peak_next_tate);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][2], peak_next_both);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][3], peak_next_both);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][4], peak_next_circle);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][5], peak_cur);
            spiralringed_tubes_polygons_xyz_count = spiralringed_tubes_polygons_xyz_count + 18;
          }
        } else {
          spiralringed_tubes_polygons_xyz[face][ring][circle] = new float[i_spiralringed_tubes_tate_count][][];
          for (tate = 0; tate < i_spiralringed_tubes_tate_count; tate = tate + 1) {
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_cur, spiralringed_tubes_peaks_xyz[ring][0][tate][circle]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_tate, spiralringed_tubes_peaks_xyz[ring][0][tate + 1][circle]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_circle, spiralringed_tubes_peaks_xyz[ring][0][tate][circle + 1]);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref peak_next_both, spiralringed_tubes_peaks_xyz[ring][0][tate + 1][circle + 1]);
            spiralringed_tubes_polygons_xyz[face][ring][circle][tate] = new float[6][];
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][0], peak_cur);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][1], peak_next_tate);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][2], peak_next_both);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][3], peak_next_both);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][4], peak_next_circle);
            bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][5], peak_cur);
            spiralringed_tubes_polygons_xyz_count = spiralringed_tubes_polygons_xyz_count + 18;
          }
        }
      }
    }
    // Face 1 is read from face 0, so face 0 must be fully built first. In each triangle the first
    // and third vertices swap, so (0,1,2) becomes (2,1,0) and (3,4,5) becomes (5,4,3). This
    // reverses the winding, so the same cell faces the other way.
    face = 1;
    spiralringed_tubes_polygons_xyz[face] = new float[i_spiralringed_tubes_ring_rotate][][][][];
    for (ring = 0; ring < i_spiralringed_tubes_ring_rotate; ring = ring + 1) {
      spiralringed_tubes_polygons_xyz[face][ring] = new float[i_spiralringed_tubes_circle_count][][][];
      for (circle = 0; circle < i_spiralringed_tubes_circle_count; circle = circle + 1) {
        spiralringed_tubes_polygons_xyz[face][ring][circle] = new float[i_spiralringed_tubes_tate_count][][];
        for (tate = 0; tate < i_spiralringed_tubes_tate_count; tate = tate + 1) {
          spiralringed_tubes_polygons_xyz[face][ring][circle][tate] = new float[6][];
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][0], spiralringed_tubes_polygons_xyz[face - 1][ring][circle][tate][2]);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][1], spiralringed_tubes_polygons_xyz[face - 1][ring][circle][tate][1]);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][2], spiralringed_tubes_polygons_xyz[face - 1][ring][circle][tate][0]);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][3], spiralringed_tubes_polygons_xyz[face - 1][ring][circle][tate][5]);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][4], spiralringed_tubes_polygons_xyz[face - 1][ring][circle][tate][4]);
          bret = FigureUtilCommon.ArrayNewCopyFloat3(ref spiralringed_tubes_polygons_xyz[face][ring][circle][tate][5], spiralringed_tubes_polygons_xyz[face - 1][ring][circle][tate][3]);
          spiralringed_tubes_polygons_xyz_count = spiralringed_tubes_polygons_xyz_count + 18;
        }
      }
    }
    bret = true;
    return bret;
  }
}
}
