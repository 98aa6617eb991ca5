/*
 * Checks the polyhedron figures by building each through Shape from "name=value" settings, then
 * asserting on its line segments, triangles and peaks. assert_solid is the shared check. It builds
 * the figure under both readings of the size and asserts edge and face counts, closure, outward
 * faces, lines lying on triangles and a single edge length. It ends with the size check for that
 * reading. Each fact then adds a figure-specific check on a default build, such as cube corners at
 * ±1 or the neighbour counts of icosahedron peaks.
 */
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
        /// circumscribed radius (true, the farthest peak from the centre, or from the axis where
        /// on_axis): both give a closed solid of equal edges, faces out.
        /// </summary>
        static void assert_solid(string figure, int edges, int faces, string size = "parm_r", string change = "", bool on_axis = false)
        {
            // Both readings must yield the same counts and shape, so each flag value gets a full
            // pass.
            foreach (bool gaisetsu in new[] { false, true })
            {
                // The size setting is forced to 2; change adds one further setting, or nothing
                // when empty.
                using (Shape s = new Shape(figure, "LengthIsGaisetsu=" + gaisetsu, size + "=2", change))
                {
                    Assert.Equal(edges, s.line_edges().Count);
                    // Segments are stored as endpoint pairs, so half the array length must match
                    // the edge count.
                    Assert.Equal(edges, s.lines.Length / 2);
                    // Triangles are stored as vertex triples; halving or thirding assumes whole
                    // pairs and triples.
                    Assert.Equal(faces, s.triangles.Length / 3);
                    s.assert_closed();
                    s.assert_faces_out();
                    s.assert_lines_on_triangles();
                    // Exactly one distinct length means every edge is the same length.
                    Assert.Single(s.line_lengths());
                    if (gaisetsu)
                    {
                        // The largest peak distance must be 2 to four places; on_axis measures
                        // from the axis, as the pyramid needs.
                        Assert.Equal(2, s.peaks.Max(p => on_axis ? Shape.axis_distance(p) : Shape.length(p)), 4);
                        // The figure's own reported radius must agree with the measured one.
                        Assert.Equal(2, s.field("gaisetsu_r"), 4);
                    }
                    else
                    {
                        // Under the edge reading the single length itself must be 2, to three
                        // places.
                        Assert.Equal(2, s.line_lengths().Single(), 3);
                    }
                }
            }
        }

        [Fact]
        public void Cube()
        {
            // Twelve triangles is two per square face.
            assert_solid("Cube", 12, 12);
            using (Shape s = new Shape("Cube"))
            {
                // With default settings every coordinate of every corner is ±1, so the cube is
                // centred on the origin.
                Assert.All(s.peaks, p => Assert.All(p, c => Assert.Equal(1, Math.Abs(c), 5)));
            }
        }

        [Fact]
        public void regular_Tetrahedron()
        {
            assert_solid("regular_Tetrahedron", 6, 4);
            using (Shape s = new Shape("regular_Tetrahedron"))
            {
                // All four peaks lie at the reported circumscribed radius from the centre.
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

        [Fact]
        public void regular_Dodecahedron()
        {
            // Sixty triangles over twelve pentagons is five per pentagon.
            assert_solid("regular_Dodecahedron", 30, 60, "parm_a");
            using (Shape s = new Shape("regular_Dodecahedron", "LengthIsGaisetsu=True"))
            {
                // Under the radius reading all 20 peaks sit exactly 2 from the centre.
                Assert.Equal(20, s.peaks.Length);
                Assert.All(s.peaks, p => Assert.Equal(2, Shape.length(p), 4));
            }
        }

        [Fact]
        public void regular_Icosahedron()
        {
            assert_solid("regular_Icosahedron", 30, 20, "parm_a");
            using (Shape s = new Shape("regular_Icosahedron"))
            {
                Assert.Equal(12, s.peaks.Length);
                for (int i = 0; i < 12; i++)
                {
                    // Each peak has exactly five others at distance 2; the peak itself is at 0, so
                    // it is never counted.
                    Assert.Equal(5, s.peaks.Count(p => Math.Abs(Shape.distance(p, s.peaks[i]) - 2) < 1e-3));
                }
            }
        }

        [Fact]
        public void combined_Icosahedron_Tetrahedron()
        {
            assert_solid("combined_Icosahedron_Tetrahedron", 90, 60, "parm_a");
            using (Shape s = new Shape("combined_Icosahedron_Tetrahedron"))
            {
                // The first 12 peaks are the icosahedron's and the remaining 20 are tips.
                Assert.Equal(32, s.peaks.Length);
                for (int tip = 12; tip < 32; tip++)
                {
                    // Each tip is at edge distance from exactly three icosahedron peaks.
                    Assert.Equal(3, s.peaks.Take(12).Count(p => Math.Abs(Shape.distance(p, s.peaks[tip]) - 2) < 1e-3));
                }
            }
        }

        [Fact]
        public void combined_Octahedron_Tetrahedron()
        {
            assert_solid("combined_Octahedron_Tetrahedron", 36, 24);
        }

        [Fact]
        public void regular_Pyramid_up_and_down()
        {
            foreach (bool upper in new[] { true, false })
            {
                // on_axis is true, so the radius is measured from the axis for both orientations.
                assert_solid("regular_Pyramid", 8, 6, "parm_r", "upper=" + upper, true);
                using (Shape s = new Shape("regular_Pyramid", "upper=" + upper))
                {
                    double base_area = 0;
                    // Steps through triangles three vertices at a time; i + 2 keeps a partial
                    // triple out.
                    for (int i = 0; i + 2 < s.triangles.Length; i += 3)
                    {
                        double[] n = Shape.normal(s.triangles[i], s.triangles[i + 1], s.triangles[i + 2]);
                        // Only triangles whose normal points along y count as base, and half the
                        // normal's length is taken as their area.
                        base_area += Math.Abs(n[0]) < 1e-6 && Math.Abs(n[2]) < 1e-6 ? Math.Abs(n[1]) / 2 : 0;
                        float[] a = s.coords[i], b = s.coords[i + 1], c = s.coords[i + 2];
                        // A nonzero 2D cross product of the texture coordinates means no texture
                        // triangle collapses to a line.
                        Assert.True(Math.Abs((b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0])) > 1e-6, "flat texture triangle " + i / 3);
                    }
                    // The base triangles must add up to an area of 4.
                    Assert.Equal(4, base_area, 4);
                }
            }
        }
    }
}
