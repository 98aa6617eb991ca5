/*
 * Tests figures built from parts on a sphere, a ring, a cone or a helix, each through Shape and
 * its shared checks. Peak counts are checked as a number of parts times peaks per part, taking
 * each part's peaks as a consecutive run. tube_sections splits a tube's peaks into such runs,
 * checks each is a circle of the expected radius, and returns the circle centres, which the tests
 * then match against the ring, cone, sphere or helix the tube follows. The Sphere test also calls
 * two sphere builders directly to check they fill a given array from a start index.
 */
using System;
using System.Linq;
using Xunit;

namespace GraphicFigureTest.Tests
{
    /// <summary>
    /// Figures whose parts sit on a sphere or a ring.
    /// </summary>
    public class SphereFigureTests
    {
        /// <summary>
        /// The peaks come in sections of per_section points, each a circle of radius r_tube
        /// round its centre; returns the centres.
        /// </summary>
        static float[][] tube_sections(Shape s, int per_section, double r_tube)
        {
            // Integer division, so peaks beyond the last whole section are ignored.
            float[][] centres = new float[s.peaks.Length / per_section][];
            for (int n = 0; n < centres.Length; n++)
            {
                float[][] section = s.peaks.Skip(n * per_section).Take(per_section).ToArray();
                centres[n] = new float[3];
                for (int k = 0; k < 3; k++)
                {
                    // A section's centre is the mean of its points; the radius is then checked
                    // only to 3 decimal places.
                    centres[n][k] = section.Average(p => p[k]);
                }
                foreach (float[] p in section)
                {
                    Assert.Equal(r_tube, Shape.distance(p, centres[n]), 3);
                }
            }
            return centres;
        }

        [Fact]
        public void sphered_Thincircleboards_lays_discs_on_the_sphere()
        {
            using (Shape s = new Shape("sphered_Thincircleboards"))
            {
                // √(2² + 0.3²) ≈ 2.0224 is the distance of a point 0.3 away, at right angles, from
                // a point at distance 2.
                double rim = Math.Sqrt(2 * 2 + 0.3 * 0.3);
                int centres = 0;
                foreach (float[] p in s.peaks)
                {
                    double d = Shape.length(p);
                    Assert.True(Math.Abs(d - 2) < Shape.tolerance || Math.Abs(d - rim) < Shape.tolerance, d.ToString());
                    // Peaks at distance 2 are counted as disc centres; 26 discs must give 26 of
                    // them.
                    centres += Math.Abs(d - 2) < Shape.tolerance ? 1 : 0;
                }
                Assert.Equal(26, centres);
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void sphered_Tubes_stand_tubes_out_of_the_sphere()
        {
            using (Shape s = new Shape("sphered_Tubes"))
            {
                // 26 tubes of 24 peaks each, taken in consecutive runs.
                Assert.Equal(26 * 24, s.peaks.Length);
                for (int n = 0; n < 26; n++)
                {
                    float[][] tube = s.peaks.Skip(n * 24).Take(24).ToArray();
                    double[] axis = new double[3];
                    for (int k = 0; k < 3; k++)
                    {
                        // The mean of a tube's peaks gives the direction of its axis from the
                        // origin.
                        axis[k] = tube.Average(p => p[k]);
                    }
                    double axis_length = Math.Sqrt(axis.Sum(a => a * a));
                    foreach (float[] p in tube)
                    {
                        // along is the peak's projection on the axis, which must fall between 2
                        // and 2.5.
                        double along = (p[0] * axis[0] + p[1] * axis[1] + p[2] * axis[2]) / axis_length;
                        Assert.InRange(along, 2 - Shape.tolerance, 2.5 + Shape.tolerance);
                        // By Pythagoras, the peak's distance from the axis line must be 0.2.
                        Assert.Equal(0.2, Math.Sqrt(Shape.length(p) * Shape.length(p) - along * along), 3);
                    }
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Spiraltubering_winds_a_tube_round_a_ring()
        {
            using (Shape s = new Shape("Spiraltubering"))
            {
                foreach (float[] c in tube_sections(s, 6, 0.5))
                {
                    // Section centres (6 peaks, radius 0.5) must be 2 from the circle of radius 10
                    // in the y = 0 plane.
                    double from_ring = Math.Sqrt(Math.Pow(Shape.axis_distance(c) - 10, 2) + c[1] * c[1]);
                    Assert.Equal(2, from_ring, 3);
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Conecoiledtube_coils_a_tube_on_a_cone()
        {
            using (Shape s = new Shape("Conecoiledtube"))
            {
                foreach (float[] c in tube_sections(s, 8, 0.5))
                {
                    // The cone's radius is 5 at y = 0 and shrinks to 0 at y = 10: a centre at y =
                    // 4 must be 3 from the axis.
                    Assert.Equal(5 * (1 - c[1] / 10), Shape.axis_distance(c), 3);
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Spherecoiledtube_coils_a_tube_on_a_sphere()
        {
            using (Shape s = new Shape("Spherecoiledtube"))
            {
                foreach (float[] c in tube_sections(s, 8, 0.5))
                {
                    // Section centres must lie on a sphere of radius 5 round the origin.
                    Assert.Equal(5, Shape.length(c), 3);
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Sphere_is_closed_with_every_ring_and_meridian()
        {
            foreach (string ido in new[] { "4", "2" })
            {
                using (Shape s = new Shape("Sphere", "ido_mawari_count=" + ido, "keido_mawari_count=8"))
                {
                    // ido 4 gives 3 rings and 3·8 + 2 = 26 peaks; ido 2 gives 1 ring and 10 peaks.
                    int rings = int.Parse(ido) - 1;
                    Assert.Equal(rings * 8 + 2, s.peaks.Length);
                    Assert.All(s.peaks, p => Assert.Equal(1, Shape.length(p), 4));
                    s.assert_closed();
                    s.assert_faces_out();
                    s.assert_lines_on_triangles();
                    // ido 4 expects 8·4 + 8·3 = 56 edges, ido 2 expects 8·2 + 8·1 = 24.
                    Assert.Equal(8 * (rings + 1) + 8 * rings, s.line_edges().Count);
                    s.assert_one_texture_point_per_vertex(uv => uv[1] == 0 || uv[1] == 1);
                }
            }
            // From a start index on, both sphere builders fill the caller's array and keep its
            // other slots.
            float[][][] kept = new float[0][][];
            // Both arrays share the same empty array in slot 0, and count is shared by ref across
            // both calls.
            float[][][][] at_start = { kept, null, null, null }, at_point = { kept, null, null, null };
            int count = 0;
            Assert.True(ConstFigureCommon.get_peaks_sphere_at_starting_point(1, 4, 8, 1, ref at_start, ref count));
            Assert.True(ConstFigureCommon.get_peaks_sphere_at_random_point(0, 2, 0, 1, 4, 8, 1, ref at_point, ref count));
            Assert.Same(kept, at_start[0]);
            Assert.Same(kept, at_point[0]);
            // The start builder's first point in slot 3 sits at y = -1, the other builder's at y =
            // 1.
            Assert.Equal(-1, at_start[3][0][0][1]);
            Assert.Equal(1, at_point[3][0][0][1]);
        }

        [Fact]
        public void sphered_Spheres_are_all_closed()
        {
            using (Shape s = new Shape("sphered_Spheres"))
            {
                // 26 spheres of 26 peaks each.
                Assert.Equal(26 * 26, s.peaks.Length);
                s.assert_closed();
                s.assert_lines_on_triangles();
                // 56 edges per sphere, the count the ido 4 case above gives.
                Assert.Equal(26 * 56, s.line_edges().Count);
                s.assert_one_texture_point_per_vertex(uv => uv[1] == 0 || uv[1] == 1);
            }
        }

        [Fact]
        public void spiralringed_Spheres_are_closed_with_full_wireframes()
        {
            using (Shape s = new Shape("spiralringed_Spheres"))
            {
                // 8 spheres of 26 peaks each.
                Assert.Equal(8 * 26, s.peaks.Length);
                s.assert_closed();
                s.assert_lines_on_triangles();
                Assert.Equal(8 * 56, s.line_edges().Count);
            }
        }

        [Fact]
        public void Spiraltube_winds_a_tube_round_a_helix()
        {
            using (Shape s = new Shape("Spiraltube"))
            {
                // Sections of 6 peaks and radius 1 whose centres stay 5 from the y axis.
                foreach (float[] c in tube_sections(s, 6, 1))
                {
                    Assert.Equal(5, Shape.axis_distance(c), 3);
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void spiralringed_Tubes_stand_pillars_of_the_typed_height()
        {
            using (Shape s = new Shape("spiralringed_Tubes"))
            {
                // 8 pillars of 40 peaks each, in consecutive runs.
                Assert.Equal(8 * 40, s.peaks.Length);
                for (int n = 0; n < 8; n++)
                {
                    float[][] pillar = s.peaks.Skip(n * 40).Take(40).ToArray();
                    // Each pillar must span exactly 1 in y.
                    Assert.Equal(1, pillar.Max(p => p[1]) - pillar.Min(p => p[1]), 4);
                }
                s.assert_lines_on_triangles();
                // 8 pillars of 8·4 + 8·5 = 72 edges make 576 in all.
                Assert.Equal(8 * (8 * 4 + 8 * 5), s.line_edges().Count);
            }
        }
    }
}
