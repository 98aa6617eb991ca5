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
        static double axis_distance(float[] p)
        {
            return Math.Sqrt(p[0] * p[0] + p[2] * p[2]);
        }

        [Fact]
        public void Thintriangleboard_stands_on_its_circumscribed_circle()
        {
            using (Shape s = new Shape("Thintriangleboard", "LengthIsGaisetsu=True"))
            {
                Assert.Equal(2, s.field("gaisetsu_r"));
                Assert.All(s.peaks, p => Assert.Equal(2, axis_distance(p), 4));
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
                    s.assert_lines_on_triangles();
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
                Assert.All(s.peaks.Skip(1), p => Assert.Equal(s.field("gaisetsu_r"), axis_distance(p), 4));
                Assert.Equal(2 / 1.1755705, s.field("gaisetsu_r"), 4);
                for (int i = 1; i <= 5; i++)
                {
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
                    Assert.Equal(15, s.line_edges().Count);
                    Assert.Equal(10, s.triangles.Length / 3);
                    s.assert_closed();
                    s.assert_faces_out();
                    s.assert_lines_on_triangles();
                }
            }
        }
    }
}
