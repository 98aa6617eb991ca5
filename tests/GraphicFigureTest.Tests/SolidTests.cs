using System;
using System.Linq;
using Xunit;

namespace GraphicFigureTest.Tests
{
    /// <summary>
    /// The polyhedra: closed, faces out, all edges of one length.
    /// </summary>
    public class SolidTests
    {
        /// <summary>
        /// Builds the solid with its size read as the edge (LengthIsGaisetsu false) and as the
        /// circumscribed radius (true): both give a closed solid of equal edges, faces out.
        /// </summary>
        static void assert_solid(string figure, int edges, int faces, string size = "parm_r")
        {
            foreach (bool gaisetsu in new[] { false, true })
            {
                using (Shape s = new Shape(figure, "LengthIsGaisetsu=" + gaisetsu, size + "=2"))
                {
                    Assert.Equal(edges, s.line_edges().Count);
                    Assert.Equal(edges, s.lines.Length / 2);
                    Assert.Equal(faces, s.triangles.Length / 3);
                    s.assert_closed();
                    s.assert_faces_out(new float[3]);
                    s.assert_lines_on_triangles();
                    Assert.Single(s.line_lengths());
                    if (gaisetsu)
                    {
                        Assert.Equal(2, s.peaks.Max(p => Shape.length(p)), 4);
                        Assert.Equal(2, s.field("gaisetsu_r"), 4);
                    }
                    else
                    {
                        Assert.Equal(2, s.line_lengths().Single(), 3);
                    }
                }
            }
        }

        [Fact]
        public void Cube()
        {
            assert_solid("Cube", 12, 12);
            using (Shape s = new Shape("Cube"))
            {
                Assert.All(s.peaks, p => Assert.All(p, c => Assert.Equal(1, Math.Abs(c), 5)));
            }
        }

        [Fact]
        public void regular_Tetrahedron()
        {
            assert_solid("regular_Tetrahedron", 6, 4);
            using (Shape s = new Shape("regular_Tetrahedron"))
            {
                Assert.All(s.peaks, p => Assert.Equal(s.field("gaisetsu_r"), Shape.length(p), 4));
            }
        }

        [Fact]
        public void regular_Octahedron()
        {
            assert_solid("regular_Octahedron", 12, 8);
        }

        [Fact]
        public void combined_Cube_Pyramid()
        {
            assert_solid("combined_Cube_Pyramid", 36, 24);
        }

        [Fact]
        public void combined_Tetrahedron()
        {
            assert_solid("combined_Tetrahedron", 18, 12);
        }
    }
}
