using System;
using System.Collections.Generic;
using GraphicFigureTest;

namespace FigureGui
{
    /// <summary>
    /// One box of a figure: a size ('f'), a count ('i') or a check box ('b'), named after the
    /// generator's parameter, with a value that works.
    /// </summary>
    internal sealed class FigureParm
    {
        public string name;
        public char kind;
        public string value;

        public FigureParm(string name, char kind, string value)
        {
            this.name = name;
            this.kind = kind;
            this.value = value;
        }
    }

    /// <summary>
    /// One figure of the list: its holder class name, its boxes, and the code that creates the
    /// holder and runs its four generators.
    /// </summary>
    internal sealed class FigureEntry
    {
        public string name;
        public FigureParm[] parms;
        public Action<FigureValues, FigureMaker> build;

        public FigureEntry(string name, FigureParm[] parms, Action<FigureValues, FigureMaker> build)
        {
            this.name = name;
            this.parms = parms;
            this.build = build;
        }
    }

    /// <summary>
    /// The checked values of a figure's boxes, by parameter name.
    /// </summary>
    internal sealed class FigureValues
    {
        public Dictionary<string, float> floats = new Dictionary<string, float>();
        public Dictionary<string, int> ints = new Dictionary<string, int>();
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public float F(string name) { return floats[name]; }
        public int I(string name) { return ints[name]; }
        public bool B(string name) { return bools[name]; }
    }

    /// <summary>
    /// Builds a figure from the typed values, as the Generate button does: check_values checks
    /// every box, then build_figure disposes the figure built before, creates the holder, runs its
    /// generators and hands its peaks and lines to native buffers through Module1.
    /// </summary>
    internal unsafe sealed class FigureMaker : IDisposable
    {
        static readonly string[] generator_names = { "_peaks_xyz_generate", "_lines_xyz_generate", "_triangles_xyz_generate", "_coord_xy_generate" };
        static readonly float[][] peaks_palette = { new float[] { 1f, 1f, 0.6f, 1f } };
        static readonly float[][] lines_palette =
        {
            new float[] { 0.4f, 0.8f, 1f, 1f },
            new float[] { 1f, 0.6f, 0.3f, 1f },
            new float[] { 0.5f, 1f, 0.5f, 1f }
        };

        public IDisposable figure;
        public string failed;
        int step_count;

        public int peaks_count, lines_count, triangles_count, coord_count;
        public float* peaks_parm, peaks_color_parm, lines_parm, lines_color_parm;

        /// <summary>
        /// Checks every box of the figure, typed holding one string a box in the order of
        /// entry.parms ("True"/"False" for check boxes). Returns null when a check refuses a box;
        /// its message box has shown then.
        /// </summary>
        public static FigureValues check_values(FigureEntry entry, string[] typed)
        {
            FigureValues v = new FigureValues();
            for (int i = 0; i < entry.parms.Length; i++)
            {
                FigureParm p = entry.parms[i];
                if (p.kind == 'b')
                {
                    v.bools[p.name] = bool.Parse(typed[i]);
                }
                else if (p.kind == 'i')
                {
                    int n = 0;
                    if (!FigureUtilCommon.ParseCheckInt32(typed[i], ref n))
                    {
                        return null;
                    }
                    v.ints[p.name] = n;
                }
                else
                {
                    float f = 0;
                    if (!FigureUtilCommon.ParseCheckFloat(typed[i], ref f))
                    {
                        return null;
                    }
                    v.floats[p.name] = f;
                }
            }
            return v;
        }

        /// <summary>
        /// Disposes the figure built before and builds this one from checked values. Returns
        /// false, with failed naming the generator, when a generator returns false.
        /// </summary>
        public bool build_figure(FigureEntry entry, FigureValues v)
        {
            Dispose();
            entry.build(v, this);
            return failed == null;
        }

        /// <summary>
        /// Takes one generator's result in order; the first false names the generator in failed.
        /// </summary>
        public bool step(bool ok)
        {
            if (!ok && failed == null)
            {
                failed = figure.GetType().Name.ToLower() + generator_names[step_count];
            }
            step_count++;
            return ok;
        }

        public void peaks(Array xyz, int xyz_count, ref float* xyz_parm, ref int index_count, ref int* index_parm,
                          ref float[][] color, ref int color_count, ref float* color_parm)
        {
            hand_off(xyz, xyz_count, ref xyz_parm, ref index_count, ref index_parm, peaks_palette, ref color, ref color_count, ref color_parm);
            peaks_count = xyz_count;
            peaks_parm = xyz_parm;
            peaks_color_parm = color_parm;
        }

        public void lines(Array xyz, int xyz_count, ref float* xyz_parm, ref int index_count, ref int* index_parm,
                          ref float[][] color, ref int color_count, ref float* color_parm)
        {
            hand_off(xyz, xyz_count, ref xyz_parm, ref index_count, ref index_parm, lines_palette, ref color, ref color_count, ref color_parm);
            lines_count = xyz_count;
            lines_parm = xyz_parm;
            lines_color_parm = color_parm;
        }

        public void counts(int triangles_xyz_count, int coord_xy_count)
        {
            triangles_count = triangles_xyz_count;
            coord_count = coord_xy_count;
        }

        /// <summary>
        /// Copies xyz_count floats of the jagged array into a new native buffer, gives every
        /// vertex its index, and spreads the palette over the vertices into a colour buffer.
        /// </summary>
        static void hand_off(Array xyz, int xyz_count, ref float* xyz_parm, ref int index_count, ref int* index_parm,
                             float[][] palette, ref float[][] color, ref int color_count, ref float* color_parm)
        {
            int stored = 0;
            xyz_parm = Module1.new_float(xyz_count);
            copy_floats(xyz, xyz_parm, xyz_count, ref stored);

            index_count = xyz_count / 3;
            index_parm = Module1.new_int(index_count);
            for (int i = 0; i < index_count; i++)
            {
                index_parm[i] = i;
            }

            FigureUtilCommon.ColorDispatch(index_count, palette, ref color, ref color_count);
            stored = 0;
            color_parm = Module1.new_float(color_count);
            copy_floats(color, color_parm, color_count, ref stored);
        }

        /// <summary>
        /// Walks a jagged float array of any rank in order, skipping empty slots, and stores at
        /// most count floats.
        /// </summary>
        static void copy_floats(Array a, float* parm, int count, ref int stored)
        {
            float[] leaf = a as float[];
            if (leaf != null)
            {
                for (int i = 0; i < leaf.Length && stored < count; i++)
                {
                    parm[stored++] = leaf[i];
                }
                return;
            }
            foreach (object o in a)
            {
                if (o != null)
                {
                    copy_floats((Array)o, parm, count, ref stored);
                }
            }
        }

        /// <summary>
        /// Disposes the figure built last; its own Dispose hands its buffers to Module1.delete.
        /// </summary>
        public void Dispose()
        {
            if (figure != null)
            {
                figure.Dispose();
            }
            figure = null;
            failed = null;
            step_count = 0;
            peaks_count = lines_count = triangles_count = coord_count = 0;
            peaks_parm = peaks_color_parm = lines_parm = lines_color_parm = null;
        }
    }
}
