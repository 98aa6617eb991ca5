/*
 * These tests build flat boards and the solids based on them through Shape, using catalog working
 * values with only the named boxes changed. They then check the geometry: line counts and lengths,
 * distances of peaks from the y axis, closure and facing of the triangle mesh, and that every line
 * lies on a triangle edge. line_lengths yields distinct lengths rounded to three places, so Single
 * asserts that every line has one length.
 */
using System;
using System.Linq;
using Xunit;

namespace GraphicFigureTest.Tests
{
    /// <summary>
    /// Flat boards and the solids built on flat polygons.
    /// </summary>
    public class BoardTests
    {
        [Fact]
        public void Thintriangleboard_stands_on_its_circumscribed_circle()
        {
            using (Shape s = new Shape("Thintriangleboard", "LengthIsGaisetsu=True"))
            {
                // With LengthIsGaisetsu set, the typed length 2 becomes the holder's gaisetsu_r,
                // and every peak sits that far from the y axis to 4 places.
                Assert.Equal(2, s.field("gaisetsu_r"));
                Assert.All(s.peaks, p => Assert.Equal(2, Shape.axis_distance(p), 4));
                s.assert_lines_on_triangles();
            }
        }

        [Fact]
        public void Trianglefunnel_has_one_side_out_and_one_in()
        {
            foreach (bool upper in new[] { true, false })
            {
                using (Shape s = new Shape("Trianglefunnel", "upper=" + upper))
                {
                    Assert.Equal(6, s.line_edges().Count);
                    Assert.Equal(4, s.line_lengths().Single(), 3);
                    s.assert_lines_on_triangles();
                    // Six triangles. In the loop, i = 0, 3 and 6 (i < 9) must face away from the
                    // peak centre, and the last three must face toward it.
                    Assert.Equal(6, s.triangles.Length / 3);
                    for (int i = 0; i < 18; i += 3)
                    {
                        Assert.True(i < 9 == s.outwards(s.triangles[i], s.triangles[i + 1], s.triangles[i + 2]) > 0, "triangle " + i / 3);
                    }
                }
            }
        }

        [Fact]
        public void Thinpentagonboard_has_sides_of_the_typed_length()
        {
            using (Shape s = new Shape("Thinpentagonboard"))
            {
                // The first peak is left out; peaks 1 to 5 must lie on the gaisetsu_r radius.
                Assert.All(s.peaks.Skip(1), p => Assert.Equal(s.field("gaisetsu_r"), Shape.axis_distance(p), 4));
                // 1.1755705 is 2·sin 36°, the side-to-circumradius ratio of a regular pentagon, so
                // side 2 gives a radius of about 1.7013.
                Assert.Equal(2 / 1.1755705, s.field("gaisetsu_r"), 4);
                for (int i = 1; i <= 5; i++)
                {
                    // i % 5 + 1 wraps 5 back to 1, so the pairs are (1,2) through (5,1), the five
                    // sides.
                    Assert.Equal(2, Shape.distance(s.peaks[i], s.peaks[i % 5 + 1]), 4);
                }
                s.assert_lines_on_triangles();
                Assert.Equal(10, s.line_edges().Count);
            }
        }

        [Fact]
        public void Pentagonpillar_is_a_closed_prism()
        {
            using (Shape s = new Shape("Pentagonpillar"))
            {
                Assert.Equal(25, s.line_edges().Count);
                Assert.Equal(20, s.triangles.Length / 3);
                s.assert_closed();
                s.assert_faces_out();
                s.assert_lines_on_triangles();
                // The sorted distinct lengths; 1.701 matches the pentagon circumradius worked out
                // in the pentagon board test.
                Assert.Equal(new[] { 1.701, 2.0, 3.0 }, s.line_lengths().ToArray());
            }
        }

        [Fact]
        public void Pentagonpyramid_up_and_down_is_closed()
        {
            foreach (bool upper in new[] { true, false })
            {
                using (Shape s = new Shape("Pentagonpyramid", "upper=" + upper))
                {
                    // Both orientations must give the same 15 edges and 10 triangles, closed and
                    // facing out.
                    Assert.Equal(15, s.line_edges().Count);
                    Assert.Equal(10, s.triangles.Length / 3);
                    s.assert_closed();
                    s.assert_faces_out();
                    s.assert_lines_on_triangles();
                }
            }
        }

        [Fact]
        public void Thinsquareboard_has_sides_of_the_typed_length_or_corners_on_the_typed_radius()
        {
            foreach (bool gaisetsu in new[] { false, true })
            {
                using (Shape s = new Shape("Thinsquareboard", "LengthIsGaisetsu=" + gaisetsu))
                {
                    Assert.Equal(4, s.line_edges().Count);
                    // 2.828 is 2·√2, the side of a square whose corners lie at radius 2.
                    Assert.Equal(gaisetsu ? 2.828 : 2, s.line_lengths().Single(), 3);
                    Assert.All(s.peaks, p => Assert.Equal(s.field("gaisetsu_r"), Shape.axis_distance(p), 4));
                    s.assert_lines_on_triangles();
                    Assert.Equal(4, s.triangles.Length / 3);
                    // The sorted signs of the normals' y parts: two of the four triangles face
                    // down and two face up.
                    Assert.Equal(new[] { -1.0, -1.0, 1.0, 1.0 }, Enumerable.Range(0, 4).Select(t =>
                        Math.Sign(Shape.normal(s.triangles[3 * t], s.triangles[3 * t + 1], s.triangles[3 * t + 2])[1]) * 1.0).OrderBy(y => y));
                }
            }
        }

        [Fact]
        public void mixed_Thinsquareboard_has_sides_or_diagonals_of_the_typed_length()
        {
            foreach (bool gaisetsu in new[] { false, true })
            {
                using (Shape s = new Shape("mixed_Thinsquareboard", "LengthIsGaisetsu=" + gaisetsu))
                {
                    // With LengthIsGaisetsu, the side is √2 ≈ 1.414 and peaks 0 to 2 are 2 apart.
                    // Without it, the side is 2 and that distance is 2.828.
                    Assert.Equal(gaisetsu ? 1.414 : 2, s.line_lengths().Single(), 3);
                    Assert.Equal(gaisetsu ? 2 : 2.828, Shape.distance(s.peaks[0], s.peaks[2]), 3);
                    s.assert_lines_on_triangles();
                }
            }
        }

        [Fact]
        public void Cone_downwards_has_its_texture_v_along_the_slant()
        {
            using (Shape s = new Shape("Cone", "upper=False"))
            {
                for (int i = 0; i < s.triangles.Length; i += 3)
                {
                    double[] n = Shape.normal(s.triangles[i], s.triangles[i + 1], s.triangles[i + 2]);
                    // Triangles whose normal has no x or z part lie flat and are skipped. On
                    // slanted ones v = (2 − y)/2, so y = 2 gives v = 0 and y = 0 gives v = 1.
                    if (Math.Abs(n[0]) + Math.Abs(n[2]) < 1e-6)
                    {
                        continue;
                    }
                    for (int k = i; k < i + 3; k++)
                    {
                        Assert.Equal((2 - s.triangles[k][1]) / 2, s.coords[k][1], 4);
                    }
                }
                s.assert_lines_on_triangles();
            }
        }
    }
}
