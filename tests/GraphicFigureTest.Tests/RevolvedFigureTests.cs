/*
 * Each test builds a figure turned round the y axis through Shape, with its default working values
 * changed by "name=value" entries, then checks every peak against the equation of the surface it
 * must lie on, mostly to 4 decimal places or within Shape.tolerance. Shared checks follow from
 * Shape: every line must be a triangle edge, closed figures must use each triangle edge exactly
 * twice, and cup and bowl figures must give each vertex one texture point away from the rows at v
 * 0 or 1. Each Shape sits in a using block, so its FigureMaker is disposed even when an assertion
 * fails.
 */
using System;
using Xunit;

namespace GraphicFigureTest.Tests
{
    /// <summary>
    /// Figures turned round the y axis: cones, funnels, cups, tubes, boards and balls.
    /// </summary>
    public class RevolvedFigureTests
    {
        [Fact]
        public void Funnel_is_a_cone_pointing_up_or_down()
        {
            foreach (bool upper in new[] { true, false })
            {
                using (Shape s = new Shape("Funnel", "upper=" + upper))
                {
                    foreach (float[] p in s.peaks)
                    {
                        // Upper gives radius 1 - y/2 and lower y/2, so the cone narrows or widens
                        // with height; at y = 1 both expect 0.5, at y = 0 upper expects 1 and
                        // lower 0.
                        double expected = upper ? 1 - p[1] / 2 : p[1] / 2;
                        Assert.Equal(expected, Shape.axis_distance(p), 4);
                    }
                    s.assert_lines_on_triangles();
                }
            }
        }

        [Fact]
        public void both_Cone_is_two_cones_on_one_rim()
        {
            using (Shape s = new Shape("both_Cone"))
            {
                foreach (float[] p in s.peaks)
                {
                    // A peak may lie on either cone, radius 1 - y/2 or 1 - y; both give 1 at y =
                    // 0, where the cones share their rim. At y = 1 the allowed radii are 0.5 and
                    // 0.
                    Assert.True(Math.Abs(Shape.axis_distance(p) - (1 - p[1] / 2)) < Shape.tolerance
                             || Math.Abs(Shape.axis_distance(p) - (1 - p[1])) < Shape.tolerance, string.Join(", ", p));
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Ellipticalball_is_a_closed_ellipsoid()
        {
            using (Shape s = new Shape("Ellipticalball"))
            {
                foreach (float[] p in s.peaks)
                {
                    // x²/4 + y² + z²/4 = 1 is an ellipsoid reaching 2 along x and z and 1 along y.
                    Assert.Equal(1, p[0] * p[0] / 4 + p[1] * p[1] + p[2] * p[2] / 4, 4);
                }
                s.assert_closed();
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Thincircleboard_is_a_flat_disc()
        {
            using (Shape s = new Shape("Thincircleboard"))
            {
                double rim = 0;
                foreach (float[] p in s.peaks)
                {
                    // Every peak must lie in the plane y = 0 to 5 decimal places.
                    Assert.Equal(0, p[1], 5);
                    rim = Math.Max(rim, Shape.axis_distance(p));
                }
                // The largest distance from the y axis over all peaks is the disc's rim, expected
                // at 2.
                Assert.Equal(2, rim, 4);
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void mixed_Thincircleboard_turns_its_discs_about_the_z_axis()
        {
            using (Shape s = new Shape("mixed_Thincircleboard"))
            {
                // The peaks are taken as four discs of equal size in order, so peak i belongs to
                // disc i / per_disc.
                int per_disc = s.peaks.Length / 4;
                for (int i = 0; i < s.peaks.Length; i++)
                {
                    // Disc n is turned n·π/4 about z: disc 0 by 0, disc 2 by π/2.
                    double angle = (i / per_disc) * Math.PI / 4;
                    float[] p = s.peaks[i];
                    // y·cos a - x·sin a is zero when (x, y) points along angle a, so the peak lies
                    // in the disc's turned plane; for disc 2 this reduces to x = 0.
                    Assert.Equal(0, p[1] * Math.Cos(angle) - p[0] * Math.Sin(angle), 4);
                    Assert.True(Shape.length(p) < 2 + Shape.tolerance);
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Straighttube_is_a_tube_round_the_y_axis()
        {
            using (Shape s = new Shape("Straighttube"))
            {
                foreach (float[] p in s.peaks)
                {
                    Assert.Equal(1, Shape.axis_distance(p), 4);
                    // Tube of radius 1, with every peak between y = -1 and 1.
                    Assert.True(Math.Abs(p[1]) < 1 + Shape.tolerance);
                }
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Circlecup_is_a_wall_with_one_floor()
        {
            foreach (bool upper in new[] { true, false })
            {
                using (Shape s = new Shape("Circlecup", "upper=" + upper))
                {
                    // The floor is at y = 2 for upper and y = -2 otherwise.
                    float floor = upper ? 2 : -2;
                    foreach (float[] p in s.peaks)
                    {
                        // A peak passes if it is on the wall (radius 2, |y| ≤ 2) or on the floor
                        // disc (radius up to 2 at the floor height); points on the rim where they
                        // meet pass both.
                        bool on_wall = Math.Abs(Shape.axis_distance(p) - 2) < Shape.tolerance && Math.Abs(p[1]) < 2 + Shape.tolerance;
                        bool on_floor = Math.Abs(p[1] - floor) < Shape.tolerance && Shape.axis_distance(p) < 2 + Shape.tolerance;
                        Assert.True(on_wall || on_floor, string.Join(", ", p));
                    }
                    s.assert_lines_on_triangles();
                    // Corners whose texture v is 0 or 1 are skipped, so the rows at the edges of
                    // the texture may hold other points.
                    s.assert_one_texture_point_per_vertex(uv => uv[1] == 0 || uv[1] == 1);
                }
            }
        }

        [Fact]
        public void Halfspherebowl_is_half_a_sphere_up_or_down()
        {
            foreach (bool upper in new[] { true, false })
            {
                using (Shape s = new Shape("Halfspherebowl", "upper=" + upper, "i_halfspherebowl_updown_count=4"))
                {
                    // Upper centres the sphere at the origin, lower at (0, 1, 0); every peak must
                    // be at distance 1 from it.
                    float[] centre = { 0, upper ? 0 : 1, 0 };
                    Assert.All(s.peaks, p => Assert.Equal(1, Shape.distance(p, centre), 4));
                    s.assert_lines_on_triangles();
                    // With i_halfspherebowl_updown_count=4, line_edges must hold 8·4 + 8·4 = 64
                    // distinct edges, each counted once however often it is drawn.
                    Assert.Equal(8 * 4 + 8 * 4, s.line_edges().Count);
                    s.assert_one_texture_point_per_vertex(uv => uv[1] == 0 || uv[1] == 1);
                }
            }
        }

        [Fact]
        public void Parabolabowl_is_a_paraboloid_up_or_down()
        {
            foreach (bool upper in new[] { true, false })
            {
                using (Shape s = new Shape("Parabolabowl", "upper=" + upper))
                {
                    foreach (float[] p in s.peaks)
                    {
                        // The 4 and /4 cancel, so rise is x² + z²: at radius 1 upper expects y = 3
                        // and lower y = 1.
                        double rise = 4 * (p[0] * p[0] + p[2] * p[2]) / 4;
                        Assert.Equal(upper ? 4 - rise : rise, p[1], 4);
                    }
                    s.assert_lines_on_triangles();
                    s.assert_one_texture_point_per_vertex(uv => uv[1] == 0 || uv[1] == 1);
                }
            }
        }

        [Fact]
        public void Torus_is_a_tube_round_a_ring()
        {
            using (Shape s = new Shape("Torus", "r_rotate=1", "r_tube=0.25"))
            {
                foreach (float[] p in s.peaks)
                {
                    // Distance from the centre circle of radius r_rotate = 1 in the y = 0 plane
                    // must equal r_tube = 0.25.
                    Assert.Equal(0.25, Math.Sqrt(Math.Pow(Shape.axis_distance(p) - 1, 2) + p[1] * p[1]), 4);
                }
                s.assert_closed();
                s.assert_lines_on_triangles();
                // No texture coordinate may be NaN.
                Assert.All(s.coords, uv => Assert.False(float.IsNaN(uv[0]) || float.IsNaN(uv[1])));
            }
        }

        [Fact]
        public void Pillar_takes_other_ring_counts_for_its_ends()
        {
            foreach (string[] ends in new[] { new[] { "3", "4" }, new[] { "4", "3" } })
            {
                using (Shape s = new Shape("Pillar", "i_pillar_en_top_count=" + ends[0], "i_pillar_tate_count=2", "i_pillar_en_bottom_count=" + ends[1]))
                {
                    // Rings are the top count, 3, and the bottom count: for 3 and 4 that is 10, so
                    // 8·10 + 2 = 82 peaks, the same for both orders.
                    int rings = int.Parse(ends[0]) + 3 + int.Parse(ends[1]);
                    Assert.Equal(8 * rings + 2, s.peaks.Length);
                    foreach (float[] p in s.peaks)
                    {
                        // Peaks at |y| = 1 belong to an end and may lie anywhere within radius 1;
                        // every other peak must be on the wall at radius 1.
                        Assert.True(Math.Abs(Math.Abs(p[1]) - 1) < Shape.tolerance ? Shape.axis_distance(p) < 1 + Shape.tolerance
                                                                                 : Math.Abs(Shape.axis_distance(p) - 1) < Shape.tolerance);
                    }
                    s.assert_closed();
                    s.assert_lines_on_triangles();
                }
            }
        }

        [Fact]
        public void Halfellipticalball_is_half_an_ellipsoid_up_or_down()
        {
            foreach (bool upper in new[] { true, false })
            {
                foreach (string[] ab in new[] { new[] { "1", "1" }, new[] { "1", "2" }, new[] { "2", "1" } })
                {
                    using (Shape s = new Shape("Halfellipticalball", "upper=" + upper, "a=" + ab[0], "b=" + ab[1]))
                    {
                        float a = float.Parse(ab[0]), b = float.Parse(ab[1]);
                        foreach (float[] p in s.peaks)
                        {
                            // Upper centres the half at the origin, lower at (0, b, 0); for a = 1,
                            // b = 2 a lower peak at y = 0 gives y = -2, so x² + z² must be 0, the
                            // pole.
                            double y = upper ? p[1] : p[1] - b;
                            Assert.Equal(1, (p[0] * p[0] + p[2] * p[2]) / (a * a) + y * y / (b * b), 4);
                        }
                        s.assert_lines_on_triangles();
                        Assert.Equal(8 * 4 + 8 * 4, s.line_edges().Count);
                        s.assert_one_texture_point_per_vertex(uv => uv[1] == 0 || uv[1] == 1);
                    }
                }
                // A coarse build with ido_count=2 only needs its lines on triangle edges.
                using (Shape s = new Shape("Halfellipticalball", "upper=" + upper, "ido_count=2"))
                {
                    s.assert_lines_on_triangles();
                }
            }
            // The tall and the wide upper builders fill the caller's array from the start index
            // on, keep its other slots, and stand the half on the base height 3.
            foreach (bool tall in new[] { true, false })
            {
                // Slot 0 holds an empty array that the builders must leave in place; count is
                // passed by ref.
                float[][][] kept = new float[0][][];
                float[][][][] half = { kept, null, null };
                int count = 0;
                // b is the half's height above the base, so its top peak sits at 3 + b: 5 when
                // tall, 4 when wide.
                float b = tall ? 2 : 1;
                Assert.True(tall ? ConstFigureCommon.get_peaks_halfellipticalball_upper_narrow_tatenaga(1, 2, 3, 8, 4, 1, ref half, ref count)
                                 : ConstFigureCommon.get_peaks_halfellipticalball_upper_narrow_yokonaga(2, 1, 3, 8, 4, 1, ref half, ref count));
                // Assert.Same checks the very same array object, not equal contents.
                Assert.Same(kept, half[0]);
                Assert.Equal(3 + b, half[1][0][0][1], 4);
                // Every point of entry 3 in slot 2 must lie at the base height 3.
                Assert.All(half[2][3], p => Assert.Equal(3, p[1], 4));
            }
        }
    }
}
