using System;
using System.Collections.Generic;
using System.Reflection;
using FigureGui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GraphicFigureTest.Tests
{
    /// <summary>
    /// A figure built through the window's path (check_values, then build_figure), read back as
    /// points: peaks and line ends from the native buffers, triangle corners and texture points
    /// from the holder. Building checks what holds for every figure: each count equals the floats
    /// stored, every line end is a peak, one texture point a triangle corner.
    /// </summary>
    internal sealed unsafe class Shape : IDisposable
    {
        public const double tolerance = 1e-4;

        public FigureMaker maker = new FigureMaker();
        public object holder;
        public float[][] peaks;
        public float[][] lines;
        public float[][] triangles;
        public float[][] coords;
        // The mean of the peaks.
        float[] centre = new float[3];
        // The peaks, then the triangle corners that are no peak (such as face centres).
        List<float[]> vertices;

        /// <summary>
        /// Builds the figure with its working values, changed by entries such as "upper=False".
        /// </summary>
        public Shape(string figure, params string[] changes)
        {
            FigureEntry entry = FigureCatalog.find(figure);
            string[] typed = new string[entry.parms.Length];
            for (int i = 0; i < typed.Length; i++)
            {
                typed[i] = entry.parms[i].value;
                foreach (string change in changes)
                {
                    if (change.StartsWith(entry.parms[i].name + "="))
                    {
                        typed[i] = change.Substring(entry.parms[i].name.Length + 1);
                    }
                }
            }
            FigureValues v = FigureMaker.check_values(entry, typed);
            Assert.NotNull(v);
            Assert.True(maker.build_figure(entry, v), maker.failed);
            holder = maker.figure;

            string prefix = figure.ToLower();
            peaks = split(native(maker.peaks_parm, maker.peaks_count), 3);
            lines = split(native(maker.lines_parm, maker.lines_count), 3);
            Assert.Equal(maker.peaks_count, stored(prefix + "_peaks_xyz").Length);
            Assert.Equal(maker.lines_count, stored(prefix + "_lines_xyz").Length);
            float[] triangle_floats = stored(prefix + "_triangles_xyz");
            float[] coord_floats = stored(prefix + "_coord_xy");
            Assert.Equal(maker.triangles_count, triangle_floats.Length);
            Assert.Equal(maker.coord_count, coord_floats.Length);
            triangles = split(triangle_floats, 3);
            coords = split(coord_floats, 2);
            Assert.Equal(triangles.Length, coords.Length);
            foreach (float[] p in lines)
            {
                peak_index(p);
            }
            vertices = new List<float[]>(peaks);
            foreach (float[] p in peaks)
            {
                for (int k = 0; k < 3; k++)
                {
                    centre[k] += p[k] / peaks.Length;
                }
            }
        }

        public void Dispose()
        {
            maker.Dispose();
        }

        public static float[] native(float* parm, int count)
        {
            float[] f = new float[count];
            for (int i = 0; i < count; i++)
            {
                f[i] = parm[i];
            }
            return f;
        }

        public static float[][] split(float[] f, int size)
        {
            float[][] points = new float[f.Length / size][];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new float[size];
                Array.Copy(f, i * size, points[i], 0, size);
            }
            return points;
        }

        /// <summary>
        /// The floats of a holder field, walked in order.
        /// </summary>
        public float[] stored(string field)
        {
            List<float> f = new List<float>();
            walk((Array)holder.GetType().GetField(field).GetValue(holder), f);
            return f.ToArray();
        }

        public static void walk(Array a, List<float> f)
        {
            if (a is float[])
            {
                f.AddRange((float[])a);
                return;
            }
            foreach (object o in a)
            {
                if (o != null)
                {
                    walk((Array)o, f);
                }
            }
        }

        public float field(string name)
        {
            return (float)holder.GetType().GetField(name).GetValue(holder);
        }

        public static double distance(float[] a, float[] b)
        {
            double sum = 0;
            for (int i = 0; i < a.Length; i++)
            {
                sum += (a[i] - b[i]) * (double)(a[i] - b[i]);
            }
            return Math.Sqrt(sum);
        }

        /// <summary>
        /// The distance from the y axis.
        /// </summary>
        public static double axis_distance(float[] p)
        {
            return Math.Sqrt(p[0] * p[0] + p[2] * p[2]);
        }

        public static double length(float[] a)
        {
            return distance(a, new float[a.Length]);
        }

        /// <summary>
        /// The first peak at the point; fails when there is none.
        /// </summary>
        public int peak_index(float[] p)
        {
            for (int i = 0; i < peaks.Length; i++)
            {
                if (distance(peaks[i], p) < tolerance)
                {
                    return i;
                }
            }
            Assert.Fail("not a peak: " + string.Join(", ", p));
            return -1;
        }

        /// <summary>
        /// The first vertex at the point; a point that is none becomes a new vertex.
        /// </summary>
        int vertex_index(float[] p)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                if (distance(vertices[i], p) < tolerance)
                {
                    return i;
                }
            }
            vertices.Add(p);
            return vertices.Count - 1;
        }

        static long edge(int a, int b)
        {
            return Math.Min(a, b) * 100000L + Math.Max(a, b);
        }

        /// <summary>
        /// The lines as edges between peaks, each edge once.
        /// </summary>
        public HashSet<long> line_edges()
        {
            HashSet<long> edges = new HashSet<long>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                edges.Add(edge(peak_index(lines[i]), peak_index(lines[i + 1])));
            }
            return edges;
        }

        /// <summary>
        /// How many triangles use each edge between vertices.
        /// </summary>
        public Dictionary<long, int> triangle_edges()
        {
            Dictionary<long, int> uses = new Dictionary<long, int>();
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                int[] c = { vertex_index(triangles[i]), vertex_index(triangles[i + 1]), vertex_index(triangles[i + 2]) };
                for (int k = 0; k < 3; k++)
                {
                    long e = edge(c[k], c[(k + 1) % 3]);
                    int n;
                    uses.TryGetValue(e, out n);
                    uses[e] = n + 1;
                }
            }
            return uses;
        }

        /// <summary>
        /// Every line is an edge of some triangle, and no line has zero length.
        /// </summary>
        public void assert_lines_on_triangles()
        {
            Dictionary<long, int> uses = triangle_edges();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                Assert.True(distance(lines[i], lines[i + 1]) > tolerance, "zero line " + i / 2);
                Assert.True(uses.ContainsKey(edge(peak_index(lines[i]), peak_index(lines[i + 1]))), "line " + i / 2 + " is no triangle edge");
            }
        }

        /// <summary>
        /// A closed surface: every triangle edge is used by exactly two triangles.
        /// </summary>
        public void assert_closed()
        {
            foreach (KeyValuePair<long, int> e in triangle_edges())
            {
                Assert.True(e.Value == 2, "edge " + e.Key + " used " + e.Value + " times");
            }
        }

        /// <summary>
        /// Every vertex has one texture point in all the triangles of one side (those facing out,
        /// or those facing in) that use it, u taken round the seam where 0 and 1 are one; but for
        /// the corners skip picks by their texture point.
        /// </summary>
        public void assert_one_texture_point_per_vertex(Func<float[], bool> skip)
        {
            Dictionary<int, float[]> seen = new Dictionary<int, float[]>();
            for (int i = 0; i < triangles.Length; i++)
            {
                if (skip(coords[i]))
                {
                    continue;
                }
                int t = i - i % 3;
                int v = vertex_index(triangles[i]) * 2 + (outwards(triangles[t], triangles[t + 1], triangles[t + 2]) > 0 ? 1 : 0);
                float[] first;
                if (seen.TryGetValue(v, out first))
                {
                    double du = Math.Abs(first[0] - coords[i][0]);
                    Assert.True(Math.Abs(first[1] - coords[i][1]) < tolerance && Math.Min(du, Math.Abs(du - 1)) < tolerance,
                                "vertex " + v / 2 + " has texture points " + string.Join(",", first) + " and " + string.Join(",", coords[i]));
                }
                else
                {
                    seen[v] = coords[i];
                }
            }
        }

        /// <summary>
        /// How far the triangle's normal points away from the centre of the peaks.
        /// </summary>
        public double outwards(float[] a, float[] b, float[] c)
        {
            double[] n = normal(a, b, c);
            double sum = 0;
            for (int k = 0; k < 3; k++)
            {
                sum += n[k] * ((a[k] + b[k] + c[k]) / 3.0 - centre[k]);
            }
            return sum;
        }

        /// <summary>
        /// Every triangle of the figure seen from outside (from the centre of its peaks outwards)
        /// turns counter-clockwise, and none is flat.
        /// </summary>
        public void assert_faces_out()
        {
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                Assert.True(outwards(triangles[i], triangles[i + 1], triangles[i + 2]) > tolerance, "triangle " + i / 3 + " faces in");
            }
        }

        public static double[] normal(float[] a, float[] b, float[] c)
        {
            double[] u = { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
            double[] w = { c[0] - a[0], c[1] - a[1], c[2] - a[2] };
            return new double[] { u[1] * w[2] - u[2] * w[1], u[2] * w[0] - u[0] * w[2], u[0] * w[1] - u[1] * w[0] };
        }

        /// <summary>
        /// The distinct lengths of the lines, rounded to the tolerance.
        /// </summary>
        public SortedSet<double> line_lengths()
        {
            SortedSet<double> l = new SortedSet<double>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                l.Add(Math.Round(distance(lines[i], lines[i + 1]), 3));
            }
            return l;
        }
    }
}
