/*
 * Builds a fixed table of figure entries and a name lookup over it. Each entry pairs a figure name
 * and its list of named, typed parameters with a builder lambda. Each lambda takes a value source
 * v, read by name through B, F and I, and a sink m. It creates a fresh holder, stores it in
 * m.figure, then runs the holder's peaks, lines, triangles and coord generators in that order,
 * each through m.step, joined by && so the first failing step stops the rest. Only when all four
 * succeed does it give the peaks and lines arrays to m.peaks and m.lines, which get the holder's
 * parm, index and color fields by ref. It then passes the triangle and coord counts to m.counts.
 */
using GraphicFigureTest;

namespace FigureGui
{
    /// <summary>
    /// The 40 figures of the main window, in the order of their holder files, with the boxes of
    /// their peaks generators and values that work. Each one creates its holder, passes its fields
    /// by ref to its four generators in ConstFigureData, and hands its peaks and lines on.
    /// </summary>
    internal static unsafe class FigureCatalog
    {
        /// <summary>
        /// find scans this array in order, so every name must stay distinct for each entry to be
        /// reachable; a second entry with an existing name would never be returned. The field is
        /// readonly, but its elements are not, so code that replaces an element changes what find
        /// returns. Each FigureParm gives a name, a kind letter and a default written as text, such
        /// as "False", "2" or "0.3". The lambdas read 'b' parameters through v.B, 'f' through v.F
        /// and 'i' through v.I. The lambdas read values by name, so the order inside a FigureParm
        /// list does not decide which generator argument gets which value.
        /// </summary>
        public static readonly FigureEntry[] figures =
        {
            new FigureEntry("Cube", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2") },
                (v, m) =>
                {
                    // A new holder is built on every call, so nothing written by an earlier run
                    // carries over into this one. The declared defaults are LengthIsGaisetsu False
                    // and parm_r 2, and the lambda reads both by name below.
                    Cube f = new Cube();
                    // m.figure is set before any generator runs. Even when a later step fails,
                    // m.figure points at this partly filled holder rather than at whatever figure
                    // it held before.
                    m.figure = f;
                    // The peaks generator writes gaisetsu_r, naisetsu_r, the peaks array and its
                    // count into the holder through ref. The lines and triangles generators then
                    // read that array by value, which is why peaks must come first. Because &&
                    // short-circuits, a false from m.step on the lines step means the triangles
                    // and coord generators are never called and ret_bool ends false.
                    f.ret_bool = m.step(ConstFigureData.cube_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.cube_peaks_xyz, ref f.cube_peaks_xyz_count))
                        && m.step(ConstFigureData.cube_lines_xyz_generate(f.cube_peaks_xyz, ref f.cube_lines_xyz, ref f.cube_lines_xyz_count))
                        && m.step(ConstFigureData.cube_triangles_xyz_generate(f.cube_peaks_xyz, ref f.cube_triangles_xyz, ref f.cube_triangles_xyz_count))
                        && m.step(ConstFigureData.cube_coord_xy_generate(ref f.cube_coord_xy, ref f.cube_coord_xy_count));
                    // Guards the hand-off to m: after a failed step the holder may be only partly
                    // filled, so m.peaks, m.lines and m.counts are all skipped.
                    if (f.ret_bool)
                    {
                        // The peaks array and its count go in by value, while the peaks parm,
                        // index count, index parm, color, color count and color parm fields go by
                        // ref. Whatever m.peaks writes to those six therefore lands in the holder
                        // itself.
                        m.peaks(f.cube_peaks_xyz, f.cube_peaks_xyz_count, ref f.cube_peaks_xyz_parm, ref f.cube_peaks_index_count, ref f.cube_peaks_index_parm,
                            ref f.cube_peaks_color, ref f.cube_peaks_color_count, ref f.cube_peaks_color_parm);
                        // Edges follow the same pattern as peaks: the array and count made by the
                        // second generator go in by value, and the six lines parm, index and color
                        // fields go by ref.
                        m.lines(f.cube_lines_xyz, f.cube_lines_xyz_count, ref f.cube_lines_xyz_parm, ref f.cube_lines_index_count, ref f.cube_lines_index_parm,
                            ref f.cube_lines_color, ref f.cube_lines_color_count, ref f.cube_lines_color_parm);
                        // Triangles and coord data are not handed on as arrays here, only as two
                        // counts: the triangle count first, the coord count second.
                        m.counts(f.cube_triangles_xyz_count, f.cube_coord_xy_count);
                    }
                }),
            new FigureEntry("regular_Tetrahedron", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2") },
                (v, m) =>
                {
                    // Same parameter set, defaults and peaks argument order as Cube: the bool
                    // first, then parm_r, the two radius refs, the peaks array ref and the count
                    // ref.
                    regular_Tetrahedron f = new regular_Tetrahedron();
                    m.figure = f;
                    // A false at any of the four regular_tetrahedron steps leaves f.ret_bool false
                    // and skips every later step, so the triangles array is only ever built from a
                    // peaks array that was produced successfully.
                    f.ret_bool = m.step(ConstFigureData.regular_tetrahedron_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.regular_tetrahedron_peaks_xyz, ref f.regular_tetrahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.regular_tetrahedron_lines_xyz_generate(f.regular_tetrahedron_peaks_xyz, ref f.regular_tetrahedron_lines_xyz, ref f.regular_tetrahedron_lines_xyz_count))
                        && m.step(ConstFigureData.regular_tetrahedron_triangles_xyz_generate(f.regular_tetrahedron_peaks_xyz, ref f.regular_tetrahedron_triangles_xyz, ref f.regular_tetrahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.regular_tetrahedron_coord_xy_generate(ref f.regular_tetrahedron_coord_xy, ref f.regular_tetrahedron_coord_xy_count));
                    // On false the holder still sits in m.figure, with f.ret_bool stored on it, so
                    // later code can tell from the holder whether all four steps went through.
                    if (f.ret_bool)
                    {
                        m.peaks(f.regular_tetrahedron_peaks_xyz, f.regular_tetrahedron_peaks_xyz_count, ref f.regular_tetrahedron_peaks_xyz_parm, ref f.regular_tetrahedron_peaks_index_count, ref f.regular_tetrahedron_peaks_index_parm,
                            ref f.regular_tetrahedron_peaks_color, ref f.regular_tetrahedron_peaks_color_count, ref f.regular_tetrahedron_peaks_color_parm);
                        m.lines(f.regular_tetrahedron_lines_xyz, f.regular_tetrahedron_lines_xyz_count, ref f.regular_tetrahedron_lines_xyz_parm, ref f.regular_tetrahedron_lines_index_count, ref f.regular_tetrahedron_lines_index_parm,
                            ref f.regular_tetrahedron_lines_color, ref f.regular_tetrahedron_lines_color_count, ref f.regular_tetrahedron_lines_color_parm);
                        // m.counts takes the two counts as plain values after the generators ran;
                        // it gets no ref back into the holder, so it cannot change them there.
                        m.counts(f.regular_tetrahedron_triangles_xyz_count, f.regular_tetrahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("regular_Octahedron", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2") },
                (v, m) =>
                {
                    // The third entry with the LengthIsGaisetsu-then-parm_r layout. find returns
                    // it only for the exact text "regular_Octahedron", since the lookup compares
                    // names with ==.
                    regular_Octahedron f = new regular_Octahedron();
                    m.figure = f;
                    // The octahedron's lines and triangles generators both read
                    // regular_octahedron_peaks_xyz as the first step left it. The coord generator
                    // takes no peaks and no parameters, only its own two output refs, so its
                    // result does not depend on parm_r.
                    f.ret_bool = m.step(ConstFigureData.regular_octahedron_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.regular_octahedron_peaks_xyz, ref f.regular_octahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.regular_octahedron_lines_xyz_generate(f.regular_octahedron_peaks_xyz, ref f.regular_octahedron_lines_xyz, ref f.regular_octahedron_lines_xyz_count))
                        && m.step(ConstFigureData.regular_octahedron_triangles_xyz_generate(f.regular_octahedron_peaks_xyz, ref f.regular_octahedron_triangles_xyz, ref f.regular_octahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.regular_octahedron_coord_xy_generate(ref f.regular_octahedron_coord_xy, ref f.regular_octahedron_coord_xy_count));
                    if (f.ret_bool)
                    {
                        // The peaks count passed here is whatever the first generator wrote
                        // through ref, so m.peaks sees the generator's own count rather than a
                        // figure fixed in this table.
                        m.peaks(f.regular_octahedron_peaks_xyz, f.regular_octahedron_peaks_xyz_count, ref f.regular_octahedron_peaks_xyz_parm, ref f.regular_octahedron_peaks_index_count, ref f.regular_octahedron_peaks_index_parm,
                            ref f.regular_octahedron_peaks_color, ref f.regular_octahedron_peaks_color_count, ref f.regular_octahedron_peaks_color_parm);
                        m.lines(f.regular_octahedron_lines_xyz, f.regular_octahedron_lines_xyz_count, ref f.regular_octahedron_lines_xyz_parm, ref f.regular_octahedron_lines_index_count, ref f.regular_octahedron_lines_index_parm,
                            ref f.regular_octahedron_lines_color, ref f.regular_octahedron_lines_color_count, ref f.regular_octahedron_lines_color_parm);
                        m.counts(f.regular_octahedron_triangles_xyz_count, f.regular_octahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("combined_Tetrahedron", new FigureParm[] {
                    new FigureParm("parm_r", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // The parameter list here declares parm_r before LengthIsGaisetsu, and the
                    // generator's argument order differs from Cube's as well.
                    combined_Tetrahedron f = new combined_Tetrahedron();
                    m.figure = f;
                    // The order here is parm_r, the gaisetsu_r and naisetsu_r refs, the
                    // LengthIsGaisetsu bool, then the peaks array ref and count ref. The bool sits
                    // fourth here, not first as in Cube, so take the order from this line, not
                    // from a neighbour, when editing.
                    f.ret_bool = m.step(ConstFigureData.combined_tetrahedron_peaks_xyz_generate(v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.combined_tetrahedron_peaks_xyz, ref f.combined_tetrahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.combined_tetrahedron_lines_xyz_generate(f.combined_tetrahedron_peaks_xyz, ref f.combined_tetrahedron_lines_xyz, ref f.combined_tetrahedron_lines_xyz_count))
                        && m.step(ConstFigureData.combined_tetrahedron_triangles_xyz_generate(f.combined_tetrahedron_peaks_xyz, ref f.combined_tetrahedron_triangles_xyz, ref f.combined_tetrahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.combined_tetrahedron_coord_xy_generate(ref f.combined_tetrahedron_coord_xy, ref f.combined_tetrahedron_coord_xy_count));
                    // As in every entry, the hand-off below runs only if the whole chain
                    // succeeded; a failure leaves the combined figure's parm, index and color
                    // fields as the holder's constructor left them.
                    if (f.ret_bool)
                    {
                        m.peaks(f.combined_tetrahedron_peaks_xyz, f.combined_tetrahedron_peaks_xyz_count, ref f.combined_tetrahedron_peaks_xyz_parm, ref f.combined_tetrahedron_peaks_index_count, ref f.combined_tetrahedron_peaks_index_parm,
                            ref f.combined_tetrahedron_peaks_color, ref f.combined_tetrahedron_peaks_color_count, ref f.combined_tetrahedron_peaks_color_parm);
                        m.lines(f.combined_tetrahedron_lines_xyz, f.combined_tetrahedron_lines_xyz_count, ref f.combined_tetrahedron_lines_xyz_parm, ref f.combined_tetrahedron_lines_index_count, ref f.combined_tetrahedron_lines_index_parm,
                            ref f.combined_tetrahedron_lines_color, ref f.combined_tetrahedron_lines_color_count, ref f.combined_tetrahedron_lines_color_parm);
                        m.counts(f.combined_tetrahedron_triangles_xyz_count, f.combined_tetrahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("combined_Cube_Pyramid", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2") },
                (v, m) =>
                {
                    // The Cube layout again: LengthIsGaisetsu False and parm_r 2 by default, with
                    // the bool passed ahead of the length in the peaks call.
                    combined_Cube_Pyramid f = new combined_Cube_Pyramid();
                    m.figure = f;
                    // All three later generators take only combined_cube_pyramid output refs and,
                    // for lines and triangles, the peaks array. Changing parm_r therefore reaches
                    // them only through the peaks the first step produced.
                    f.ret_bool = m.step(ConstFigureData.combined_cube_pyramid_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.combined_cube_pyramid_peaks_xyz, ref f.combined_cube_pyramid_peaks_xyz_count))
                        && m.step(ConstFigureData.combined_cube_pyramid_lines_xyz_generate(f.combined_cube_pyramid_peaks_xyz, ref f.combined_cube_pyramid_lines_xyz, ref f.combined_cube_pyramid_lines_xyz_count))
                        && m.step(ConstFigureData.combined_cube_pyramid_triangles_xyz_generate(f.combined_cube_pyramid_peaks_xyz, ref f.combined_cube_pyramid_triangles_xyz, ref f.combined_cube_pyramid_triangles_xyz_count))
                        && m.step(ConstFigureData.combined_cube_pyramid_coord_xy_generate(ref f.combined_cube_pyramid_coord_xy, ref f.combined_cube_pyramid_coord_xy_count));
                    // f.ret_bool is a field of the holder, so code that reads m.figure after the
                    // lambda returns can check it without rerunning the chain.
                    if (f.ret_bool)
                    {
                        m.peaks(f.combined_cube_pyramid_peaks_xyz, f.combined_cube_pyramid_peaks_xyz_count, ref f.combined_cube_pyramid_peaks_xyz_parm, ref f.combined_cube_pyramid_peaks_index_count, ref f.combined_cube_pyramid_peaks_index_parm,
                            ref f.combined_cube_pyramid_peaks_color, ref f.combined_cube_pyramid_peaks_color_count, ref f.combined_cube_pyramid_peaks_color_parm);
                        m.lines(f.combined_cube_pyramid_lines_xyz, f.combined_cube_pyramid_lines_xyz_count, ref f.combined_cube_pyramid_lines_xyz_parm, ref f.combined_cube_pyramid_lines_index_count, ref f.combined_cube_pyramid_lines_index_parm,
                            ref f.combined_cube_pyramid_lines_color, ref f.combined_cube_pyramid_lines_color_count, ref f.combined_cube_pyramid_lines_color_parm);
                        m.counts(f.combined_cube_pyramid_triangles_xyz_count, f.combined_cube_pyramid_coord_xy_count);
                    }
                }),
            new FigureEntry("combined_Octahedron_Tetrahedron", new FigureParm[] {
                    new FigureParm("parm_r", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // parm_r comes first in this list, default 2, and LengthIsGaisetsu second,
                    // default False; the lambda reads both by name, so the list order matters only
                    // to whatever reads the list.
                    combined_Octahedron_Tetrahedron f = new combined_Octahedron_Tetrahedron();
                    m.figure = f;
                    // Here the peaks array ref comes first, before parm_r, the two radius refs and
                    // the LengthIsGaisetsu bool; the count ref stays last. The later three calls
                    // follow the usual peaks-then-output shape.
                    f.ret_bool = m.step(ConstFigureData.combined_octahedron_tetrahedron_peaks_xyz_generate(ref f.combined_octahedron_tetrahedron_peaks_xyz, v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.combined_octahedron_tetrahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.combined_octahedron_tetrahedron_lines_xyz_generate(f.combined_octahedron_tetrahedron_peaks_xyz, ref f.combined_octahedron_tetrahedron_lines_xyz, ref f.combined_octahedron_tetrahedron_lines_xyz_count))
                        && m.step(ConstFigureData.combined_octahedron_tetrahedron_triangles_xyz_generate(f.combined_octahedron_tetrahedron_peaks_xyz, ref f.combined_octahedron_tetrahedron_triangles_xyz, ref f.combined_octahedron_tetrahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.combined_octahedron_tetrahedron_coord_xy_generate(ref f.combined_octahedron_tetrahedron_coord_xy, ref f.combined_octahedron_tetrahedron_coord_xy_count));
                    if (f.ret_bool)
                    {
                        // Every out-field passed here belongs to the
                        // combined_octahedron_tetrahedron holder created above, so m writes into
                        // the figure that m.figure already points at.
                        m.peaks(f.combined_octahedron_tetrahedron_peaks_xyz, f.combined_octahedron_tetrahedron_peaks_xyz_count, ref f.combined_octahedron_tetrahedron_peaks_xyz_parm, ref f.combined_octahedron_tetrahedron_peaks_index_count, ref f.combined_octahedron_tetrahedron_peaks_index_parm,
                            ref f.combined_octahedron_tetrahedron_peaks_color, ref f.combined_octahedron_tetrahedron_peaks_color_count, ref f.combined_octahedron_tetrahedron_peaks_color_parm);
                        m.lines(f.combined_octahedron_tetrahedron_lines_xyz, f.combined_octahedron_tetrahedron_lines_xyz_count, ref f.combined_octahedron_tetrahedron_lines_xyz_parm, ref f.combined_octahedron_tetrahedron_lines_index_count, ref f.combined_octahedron_tetrahedron_lines_index_parm,
                            ref f.combined_octahedron_tetrahedron_lines_color, ref f.combined_octahedron_tetrahedron_lines_color_count, ref f.combined_octahedron_tetrahedron_lines_color_parm);
                        m.counts(f.combined_octahedron_tetrahedron_triangles_xyz_count, f.combined_octahedron_tetrahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("combined_Icosahedron_Tetrahedron", new FigureParm[] {
                    new FigureParm("parm_a", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // The length parameter of this entry is named parm_a, not parm_r, default 2.
                    // v.F is asked for "parm_a", and renaming it in the list without changing the
                    // read below would break the match.
                    combined_Icosahedron_Tetrahedron f = new combined_Icosahedron_Tetrahedron();
                    m.figure = f;
                    // The argument order matches the octahedron-tetrahedron entry: peaks array
                    // ref, parm_a, the gaisetsu_r and naisetsu_r refs, LengthIsGaisetsu, then the
                    // count ref.
                    f.ret_bool = m.step(ConstFigureData.combined_icosahedron_tetrahedron_peaks_xyz_generate(ref f.combined_icosahedron_tetrahedron_peaks_xyz, v.F("parm_a"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.combined_icosahedron_tetrahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.combined_icosahedron_tetrahedron_lines_xyz_generate(f.combined_icosahedron_tetrahedron_peaks_xyz, ref f.combined_icosahedron_tetrahedron_lines_xyz, ref f.combined_icosahedron_tetrahedron_lines_xyz_count))
                        && m.step(ConstFigureData.combined_icosahedron_tetrahedron_triangles_xyz_generate(f.combined_icosahedron_tetrahedron_peaks_xyz, ref f.combined_icosahedron_tetrahedron_triangles_xyz, ref f.combined_icosahedron_tetrahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.combined_icosahedron_tetrahedron_coord_xy_generate(ref f.combined_icosahedron_tetrahedron_coord_xy, ref f.combined_icosahedron_tetrahedron_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.combined_icosahedron_tetrahedron_peaks_xyz, f.combined_icosahedron_tetrahedron_peaks_xyz_count, ref f.combined_icosahedron_tetrahedron_peaks_xyz_parm, ref f.combined_icosahedron_tetrahedron_peaks_index_count, ref f.combined_icosahedron_tetrahedron_peaks_index_parm,
                            ref f.combined_icosahedron_tetrahedron_peaks_color, ref f.combined_icosahedron_tetrahedron_peaks_color_count, ref f.combined_icosahedron_tetrahedron_peaks_color_parm);
                        m.lines(f.combined_icosahedron_tetrahedron_lines_xyz, f.combined_icosahedron_tetrahedron_lines_xyz_count, ref f.combined_icosahedron_tetrahedron_lines_xyz_parm, ref f.combined_icosahedron_tetrahedron_lines_index_count, ref f.combined_icosahedron_tetrahedron_lines_index_parm,
                            ref f.combined_icosahedron_tetrahedron_lines_color, ref f.combined_icosahedron_tetrahedron_lines_color_count, ref f.combined_icosahedron_tetrahedron_lines_color_parm);
                        // The triangle and coord counts reach m only here, after both the
                        // triangles and coord generators have run; on any failure m.counts is not
                        // called for this figure.
                        m.counts(f.combined_icosahedron_tetrahedron_triangles_xyz_count, f.combined_icosahedron_tetrahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("Thinsquareboard", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2") },
                (v, m) =>
                {
                    // Declares the Cube layout, LengthIsGaisetsu False and parm_r 2, and passes
                    // them in the same order into the thinsquareboard peaks generator.
                    Thinsquareboard f = new Thinsquareboard();
                    m.figure = f;
                    // The chain's result goes to a local ret_bool here, not to f.ret_bool as in
                    // the other entries. Only the if below reads it, and this lambda does not
                    // assign the holder's ret_bool field.
                    bool ret_bool = m.step(ConstFigureData.thinsquareboard_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.thinsquareboard_peaks_xyz, ref f.thinsquareboard_peaks_xyz_count))
                        && m.step(ConstFigureData.thinsquareboard_lines_xyz_generate(f.thinsquareboard_peaks_xyz, ref f.thinsquareboard_lines_xyz, ref f.thinsquareboard_lines_xyz_count))
                        && m.step(ConstFigureData.thinsquareboard_triangles_xyz_generate(f.thinsquareboard_peaks_xyz, ref f.thinsquareboard_triangles_xyz, ref f.thinsquareboard_triangles_xyz_count))
                        && m.step(ConstFigureData.thinsquareboard_coord_xy_generate(ref f.thinsquareboard_coord_xy, ref f.thinsquareboard_coord_xy_count));
                    // Tests the local set just above; the short-circuit rule is the same, so a
                    // false from any step skips all three hand-off calls.
                    if (ret_bool)
                    {
                        m.peaks(f.thinsquareboard_peaks_xyz, f.thinsquareboard_peaks_xyz_count, ref f.thinsquareboard_peaks_xyz_parm, ref f.thinsquareboard_peaks_index_count, ref f.thinsquareboard_peaks_index_parm,
                            ref f.thinsquareboard_peaks_color, ref f.thinsquareboard_peaks_color_count, ref f.thinsquareboard_peaks_color_parm);
                        m.lines(f.thinsquareboard_lines_xyz, f.thinsquareboard_lines_xyz_count, ref f.thinsquareboard_lines_xyz_parm, ref f.thinsquareboard_lines_index_count, ref f.thinsquareboard_lines_index_parm,
                            ref f.thinsquareboard_lines_color, ref f.thinsquareboard_lines_color_count, ref f.thinsquareboard_lines_color_parm);
                        m.counts(f.thinsquareboard_triangles_xyz_count, f.thinsquareboard_coord_xy_count);
                    }
                }),
            new FigureEntry("regular_Pyramid", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("parm_r", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // Three parameters: upper True, parm_r 2 and LengthIsGaisetsu False. upper is
                    // a second bool that the regular_Pyramid generators take on top of the length
                    // flag.
                    regular_Pyramid f = new regular_Pyramid();
                    m.figure = f;
                    // upper is read for the peaks, triangles and coord generators but not for
                    // lines. Each read asks v for the same name, so all three see one value as
                    // long as v does not change between reads. In the peaks call, upper comes
                    // first, then the array ref, parm_r, the two radius refs, LengthIsGaisetsu and
                    // the count ref.
                    f.ret_bool = m.step(ConstFigureData.regular_pyramid_peaks_xyz_generate(v.B("upper"), ref f.regular_pyramid_peaks_xyz, v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.regular_pyramid_peaks_xyz_count))
                        && m.step(ConstFigureData.regular_pyramid_lines_xyz_generate(f.regular_pyramid_peaks_xyz, ref f.regular_pyramid_lines_xyz, ref f.regular_pyramid_lines_xyz_count))
                        && m.step(ConstFigureData.regular_pyramid_triangles_xyz_generate(v.B("upper"), f.regular_pyramid_peaks_xyz, ref f.regular_pyramid_triangles_xyz, ref f.regular_pyramid_triangles_xyz_count))
                        && m.step(ConstFigureData.regular_pyramid_coord_xy_generate(v.B("upper"), ref f.regular_pyramid_coord_xy, ref f.regular_pyramid_coord_xy_count));
                    // With upper true or false the hand-off is the same; only the generators above
                    // receive the flag.
                    if (f.ret_bool)
                    {
                        m.peaks(f.regular_pyramid_peaks_xyz, f.regular_pyramid_peaks_xyz_count, ref f.regular_pyramid_peaks_xyz_parm, ref f.regular_pyramid_peaks_index_count, ref f.regular_pyramid_peaks_index_parm,
                            ref f.regular_pyramid_peaks_color, ref f.regular_pyramid_peaks_color_count, ref f.regular_pyramid_peaks_color_parm);
                        m.lines(f.regular_pyramid_lines_xyz, f.regular_pyramid_lines_xyz_count, ref f.regular_pyramid_lines_xyz_parm, ref f.regular_pyramid_lines_index_count, ref f.regular_pyramid_lines_index_parm,
                            ref f.regular_pyramid_lines_color, ref f.regular_pyramid_lines_color_count, ref f.regular_pyramid_lines_color_parm);
                        m.counts(f.regular_pyramid_triangles_xyz_count, f.regular_pyramid_coord_xy_count);
                    }
                }),
            new FigureEntry("regular_Dodecahedron", new FigureParm[] {
                    new FigureParm("parm_a", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // Like the icosahedron-tetrahedron entry this one names its length parm_a,
                    // default 2, with LengthIsGaisetsu False after it.
                    regular_Dodecahedron f = new regular_Dodecahedron();
                    m.figure = f;
                    // The peaks array ref comes first, then parm_a, the gaisetsu_r and naisetsu_r
                    // refs, the bool and the count ref. The lines and triangles generators read
                    // the dodecahedron peaks only after that call has filled them.
                    f.ret_bool = m.step(ConstFigureData.regular_dodecahedron_peaks_xyz_generate(ref f.regular_dodecahedron_peaks_xyz, v.F("parm_a"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.regular_dodecahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.regular_dodecahedron_lines_xyz_generate(f.regular_dodecahedron_peaks_xyz, ref f.regular_dodecahedron_lines_xyz, ref f.regular_dodecahedron_lines_xyz_count))
                        && m.step(ConstFigureData.regular_dodecahedron_triangles_xyz_generate(f.regular_dodecahedron_peaks_xyz, ref f.regular_dodecahedron_triangles_xyz, ref f.regular_dodecahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.regular_dodecahedron_coord_xy_generate(ref f.regular_dodecahedron_coord_xy, ref f.regular_dodecahedron_coord_xy_count));
                    if (f.ret_bool)
                    {
                        // m.peaks gets the dodecahedron's peaks together with the holder's own
                        // parm, index and color fields for them, so nothing from another figure's
                        // holder is mixed in.
                        m.peaks(f.regular_dodecahedron_peaks_xyz, f.regular_dodecahedron_peaks_xyz_count, ref f.regular_dodecahedron_peaks_xyz_parm, ref f.regular_dodecahedron_peaks_index_count, ref f.regular_dodecahedron_peaks_index_parm,
                            ref f.regular_dodecahedron_peaks_color, ref f.regular_dodecahedron_peaks_color_count, ref f.regular_dodecahedron_peaks_color_parm);
                        m.lines(f.regular_dodecahedron_lines_xyz, f.regular_dodecahedron_lines_xyz_count, ref f.regular_dodecahedron_lines_xyz_parm, ref f.regular_dodecahedron_lines_index_count, ref f.regular_dodecahedron_lines_index_parm,
                            ref f.regular_dodecahedron_lines_color, ref f.regular_dodecahedron_lines_color_count, ref f.regular_dodecahedron_lines_color_parm);
                        m.counts(f.regular_dodecahedron_triangles_xyz_count, f.regular_dodecahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("regular_Icosahedron", new FigureParm[] {
                    new FigureParm("parm_a", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // Same two parameters and defaults as the dodecahedron entry: parm_a 2, then
                    // LengthIsGaisetsu False.
                    regular_Icosahedron f = new regular_Icosahedron();
                    m.figure = f;
                    // Same call shape as the dodecahedron: peaks array ref first, count ref last.
                    // A failing icosahedron step, for example on triangles, stops before the coord
                    // generator.
                    f.ret_bool = m.step(ConstFigureData.regular_icosahedron_peaks_xyz_generate(ref f.regular_icosahedron_peaks_xyz, v.F("parm_a"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.regular_icosahedron_peaks_xyz_count))
                        && m.step(ConstFigureData.regular_icosahedron_lines_xyz_generate(f.regular_icosahedron_peaks_xyz, ref f.regular_icosahedron_lines_xyz, ref f.regular_icosahedron_lines_xyz_count))
                        && m.step(ConstFigureData.regular_icosahedron_triangles_xyz_generate(f.regular_icosahedron_peaks_xyz, ref f.regular_icosahedron_triangles_xyz, ref f.regular_icosahedron_triangles_xyz_count))
                        && m.step(ConstFigureData.regular_icosahedron_coord_xy_generate(ref f.regular_icosahedron_coord_xy, ref f.regular_icosahedron_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.regular_icosahedron_peaks_xyz, f.regular_icosahedron_peaks_xyz_count, ref f.regular_icosahedron_peaks_xyz_parm, ref f.regular_icosahedron_peaks_index_count, ref f.regular_icosahedron_peaks_index_parm,
                            ref f.regular_icosahedron_peaks_color, ref f.regular_icosahedron_peaks_color_count, ref f.regular_icosahedron_peaks_color_parm);
                        m.lines(f.regular_icosahedron_lines_xyz, f.regular_icosahedron_lines_xyz_count, ref f.regular_icosahedron_lines_xyz_parm, ref f.regular_icosahedron_lines_index_count, ref f.regular_icosahedron_lines_index_parm,
                            ref f.regular_icosahedron_lines_color, ref f.regular_icosahedron_lines_color_count, ref f.regular_icosahedron_lines_color_parm);
                        // Two plain ints reach m.counts: the icosahedron triangle count and then
                        // the coord count, in that fixed order.
                        m.counts(f.regular_icosahedron_triangles_xyz_count, f.regular_icosahedron_coord_xy_count);
                    }
                }),
            new FigureEntry("Sphere", new FigureParm[] {
                    new FigureParm("r", 'f', "1"),
                    new FigureParm("ido_mawari_count", 'i', "8"),
                    new FigureParm("keido_mawari_count", 'i', "12") },
                (v, m) =>
                {
                    // Sphere takes no LengthIsGaisetsu: r defaults to 1, ido_mawari_count to 8 and
                    // keido_mawari_count to 12, and no gaisetsu_r or naisetsu_r refs are passed.
                    Sphere f = new Sphere();
                    m.figure = f;
                    // Both counts go to all four generators in one order, ido_mawari_count then
                    // keido_mawari_count, so with the defaults each receives 8 and then 12. r goes
                    // only to the peaks and coord generators, and the coord generator is the one
                    // step here that gets no peaks array.
                    f.ret_bool = m.step(ConstFigureData.sphere_peaks_xyz_generate(v.F("r"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), ref f.sphere_peaks_xyz, ref f.sphere_peaks_xyz_count))
                        && m.step(ConstFigureData.sphere_lines_xyz_generate(f.sphere_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), ref f.sphere_lines_xyz, ref f.sphere_lines_xyz_count))
                        && m.step(ConstFigureData.sphere_triangles_xyz_generate(f.sphere_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), ref f.sphere_triangles_xyz, ref f.sphere_triangles_xyz_count))
                        && m.step(ConstFigureData.sphere_coord_xy_generate(v.F("r"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), ref f.sphere_coord_xy, ref f.sphere_coord_xy_count));
                    // The four v reads per count above must agree for the generated peaks, lines
                    // and triangles to fit together. They do so as long as v returns the same
                    // value for the same name within one call.
                    if (f.ret_bool)
                    {
                        m.peaks(f.sphere_peaks_xyz, f.sphere_peaks_xyz_count, ref f.sphere_peaks_xyz_parm, ref f.sphere_peaks_index_count, ref f.sphere_peaks_index_parm,
                            ref f.sphere_peaks_color, ref f.sphere_peaks_color_count, ref f.sphere_peaks_color_parm);
                        m.lines(f.sphere_lines_xyz, f.sphere_lines_xyz_count, ref f.sphere_lines_xyz_parm, ref f.sphere_lines_index_count, ref f.sphere_lines_index_parm,
                            ref f.sphere_lines_color, ref f.sphere_lines_color_count, ref f.sphere_lines_color_parm);
                        m.counts(f.sphere_triangles_xyz_count, f.sphere_coord_xy_count);
                    }
                }),
            new FigureEntry("sphered_Thincircleboards", new FigureParm[] {
                    new FigureParm("r", 'f', "2"),
                    new FigureParm("circle_r", 'f', "0.3"),
                    new FigureParm("ido_mawari_count", 'i', "4"),
                    new FigureParm("keido_mawari_count", 'i', "8"),
                    new FigureParm("circle_count", 'i', "6") },
                (v, m) =>
                {
                    // Five parameters: r 2, circle_r 0.3, and the three counts ido_mawari_count 4,
                    // keido_mawari_count 8 and circle_count 6.
                    sphered_Thincircleboards f = new sphered_Thincircleboards();
                    m.figure = f;
                    // Only the peaks generator gets r; the coord generator gets circle_r instead,
                    // and the lines and triangles generators get neither. All four get the three
                    // counts in the same order, ido, keido, circle_count, so with defaults each
                    // sees 4, 8, 6.
                    f.ret_bool = m.step(ConstFigureData.sphered_thincircleboards_peaks_xyz_generate(v.F("r"), v.F("circle_r"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), ref f.sphered_thincircleboards_peaks_xyz, ref f.sphered_thincircleboards_peaks_xyz_count))
                        && m.step(ConstFigureData.sphered_thincircleboards_lines_xyz_generate(f.sphered_thincircleboards_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), ref f.sphered_thincircleboards_lines_xyz, ref f.sphered_thincircleboards_lines_xyz_count))
                        && m.step(ConstFigureData.sphered_thincircleboards_triangles_xyz_generate(f.sphered_thincircleboards_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), ref f.sphered_thincircleboards_triangles_xyz, ref f.sphered_thincircleboards_triangles_xyz_count))
                        && m.step(ConstFigureData.sphered_thincircleboards_coord_xy_generate(v.F("circle_r"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), ref f.sphered_thincircleboards_coord_xy, ref f.sphered_thincircleboards_coord_xy_count));
                    // The hand-off matches the other entries: the peaks, lines and count data of
                    // the sphered thin circle boards reach m only after all four generators
                    // succeed.
                    if (f.ret_bool)
                    {
                        m.peaks(f.sphered_thincircleboards_peaks_xyz, f.sphered_thincircleboards_peaks_xyz_count, ref f.sphered_thincircleboards_peaks_xyz_parm, ref f.sphered_thincircleboards_peaks_index_count, ref f.sphered_thincircleboards_peaks_index_parm,
                            ref f.sphered_thincircleboards_peaks_color, ref f.sphered_thincircleboards_peaks_color_count, ref f.sphered_thincircleboards_peaks_color_parm);
                        m.lines(f.sphered_thincircleboards_lines_xyz, f.sphered_thincircleboards_lines_xyz_count, ref f.sphered_thincircleboards_lines_xyz_parm, ref f.sphered_thincircleboards_lines_index_count, ref f.sphered_thincircleboards_lines_index_parm,
                            ref f.sphered_thincircleboards_lines_color, ref f.sphered_thincircleboards_lines_color_count, ref f.sphered_thincircleboards_lines_color_parm);
                        m.counts(f.sphered_thincircleboards_triangles_xyz_count, f.sphered_thincircleboards_coord_xy_count);
                    }
                }),
            new FigureEntry("sphered_Tubes", new FigureParm[] {
                    new FigureParm("r", 'f', "2"),
                    new FigureParm("circle_r", 'f', "0.2"),
                    new FigureParm("tube_height", 'f', "0.5"),
                    new FigureParm("ido_mawari_count", 'i', "4"),
                    new FigureParm("keido_mawari_count", 'i', "8"),
                    new FigureParm("circle_count", 'i', "6"),
                    new FigureParm("tube_height_count", 'i', "4") },
                (v, m) =>
                {
                    // Seven parameters: three floats (r 2, circle_r 0.2, tube_height 0.5) and four
                    // counts (ido 4, keido 8, circle_count 6, tube_height_count 4).
                    sphered_Tubes f = new sphered_Tubes();
                    m.figure = f;
                    // The peaks generator takes all seven values. The lines and triangles
                    // generators take the peaks and the four counts, in the order ido, keido,
                    // circle_count, tube_height_count. The coord generator takes circle_r and
                    // tube_height but not r, and no peaks array.
                    f.ret_bool = m.step(ConstFigureData.sphered_tubes_peaks_xyz_generate(v.F("r"), v.F("circle_r"), v.F("tube_height"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), v.I("tube_height_count"), ref f.sphered_tubes_peaks_xyz, ref f.sphered_tubes_peaks_xyz_count))
                        && m.step(ConstFigureData.sphered_tubes_lines_xyz_generate(f.sphered_tubes_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), v.I("tube_height_count"), ref f.sphered_tubes_lines_xyz, ref f.sphered_tubes_lines_xyz_count))
                        && m.step(ConstFigureData.sphered_tubes_triangles_xyz_generate(f.sphered_tubes_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), v.I("tube_height_count"), ref f.sphered_tubes_triangles_xyz, ref f.sphered_tubes_triangles_xyz_count))
                        && m.step(ConstFigureData.sphered_tubes_coord_xy_generate(v.F("circle_r"), v.F("tube_height"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_count"), v.I("tube_height_count"), ref f.sphered_tubes_coord_xy, ref f.sphered_tubes_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.sphered_tubes_peaks_xyz, f.sphered_tubes_peaks_xyz_count, ref f.sphered_tubes_peaks_xyz_parm, ref f.sphered_tubes_peaks_index_count, ref f.sphered_tubes_peaks_index_parm,
                            ref f.sphered_tubes_peaks_color, ref f.sphered_tubes_peaks_color_count, ref f.sphered_tubes_peaks_color_parm);
                        m.lines(f.sphered_tubes_lines_xyz, f.sphered_tubes_lines_xyz_count, ref f.sphered_tubes_lines_xyz_parm, ref f.sphered_tubes_lines_index_count, ref f.sphered_tubes_lines_index_parm,
                            ref f.sphered_tubes_lines_color, ref f.sphered_tubes_lines_color_count, ref f.sphered_tubes_lines_color_parm);
                        // Only the two counts of the sphered tubes' triangles and coord data go to
                        // m; their arrays stay on the holder.
                        m.counts(f.sphered_tubes_triangles_xyz_count, f.sphered_tubes_coord_xy_count);
                    }
                }),
            new FigureEntry("spiralringed_Spheres", new FigureParm[] {
                    new FigureParm("r_spiralringed_spheres_ring_rotate", 'f', "2"),
                    new FigureParm("r_spiralringed_spheres_spiral", 'f', "0.5"),
                    new FigureParm("r_spiralringed_spheres_tube", 'f', "0.3"),
                    new FigureParm("i_spiralringed_spheres_ring_rotate", 'i', "8"),
                    new FigureParm("i_spiralringed_spheres_spiral_count", 'i', "4"),
                    new FigureParm("i_spiralringed_spheres_ido", 'i', "4"),
                    new FigureParm("i_spiralringed_spheres_keido", 'i', "8") },
                (v, m) =>
                {
                    // Seven parameters with long names: three radii (ring_rotate 2, spiral 0.5,
                    // tube 0.3) and four counts (ring_rotate 8, spiral_count 4, ido 4, keido 8).
                    spiralringed_Spheres f = new spiralringed_Spheres();
                    m.figure = f;
                    // i_spiralringed_spheres_spiral_count goes only to the peaks generator. The
                    // lines, triangles and coord generators get ring_rotate, ido and keido, so
                    // with defaults they see 8, 4, 8. The coord generator also gets the tube
                    // radius and takes no peaks array.
                    f.ret_bool = m.step(ConstFigureData.spiralringed_spheres_peaks_xyz_generate(v.F("r_spiralringed_spheres_ring_rotate"), v.F("r_spiralringed_spheres_spiral"), v.F("r_spiralringed_spheres_tube"), v.I("i_spiralringed_spheres_ring_rotate"), v.I("i_spiralringed_spheres_spiral_count"), v.I("i_spiralringed_spheres_ido"), v.I("i_spiralringed_spheres_keido"), ref f.spiralringed_spheres_peaks_xyz, ref f.spiralringed_spheres_peaks_xyz_count))
                        && m.step(ConstFigureData.spiralringed_spheres_lines_xyz_generate(f.spiralringed_spheres_peaks_xyz, v.I("i_spiralringed_spheres_ring_rotate"), v.I("i_spiralringed_spheres_ido"), v.I("i_spiralringed_spheres_keido"), ref f.spiralringed_spheres_lines_xyz, ref f.spiralringed_spheres_lines_xyz_count))
                        && m.step(ConstFigureData.spiralringed_spheres_triangles_xyz_generate(f.spiralringed_spheres_peaks_xyz, v.I("i_spiralringed_spheres_ring_rotate"), v.I("i_spiralringed_spheres_ido"), v.I("i_spiralringed_spheres_keido"), ref f.spiralringed_spheres_triangles_xyz, ref f.spiralringed_spheres_triangles_xyz_count))
                        && m.step(ConstFigureData.spiralringed_spheres_coord_xy_generate(v.F("r_spiralringed_spheres_tube"), v.I("i_spiralringed_spheres_ring_rotate"), v.I("i_spiralringed_spheres_ido"), v.I("i_spiralringed_spheres_keido"), ref f.spiralringed_spheres_coord_xy, ref f.spiralringed_spheres_coord_xy_count));
                    // A false from any of the four steps leaves spiralringed_spheres' out-fields
                    // unset by m, as in the other entries.
                    if (f.ret_bool)
                    {
                        m.peaks(f.spiralringed_spheres_peaks_xyz, f.spiralringed_spheres_peaks_xyz_count, ref f.spiralringed_spheres_peaks_xyz_parm, ref f.spiralringed_spheres_peaks_index_count, ref f.spiralringed_spheres_peaks_index_parm,
                            ref f.spiralringed_spheres_peaks_color, ref f.spiralringed_spheres_peaks_color_count, ref f.spiralringed_spheres_peaks_color_parm);
                        m.lines(f.spiralringed_spheres_lines_xyz, f.spiralringed_spheres_lines_xyz_count, ref f.spiralringed_spheres_lines_xyz_parm, ref f.spiralringed_spheres_lines_index_count, ref f.spiralringed_spheres_lines_index_parm,
                            ref f.spiralringed_spheres_lines_color, ref f.spiralringed_spheres_lines_color_count, ref f.spiralringed_spheres_lines_color_parm);
                        m.counts(f.spiralringed_spheres_triangles_xyz_count, f.spiralringed_spheres_coord_xy_count);
                    }
                }),
            new FigureEntry("sphered_Spheres", new FigureParm[] {
                    new FigureParm("r", 'f', "2"),
                    new FigureParm("circle_r", 'f', "0.3"),
                    new FigureParm("ido_mawari_count", 'i', "4"),
                    new FigureParm("keido_mawari_count", 'i', "8"),
                    new FigureParm("circle_ido", 'i', "4"),
                    new FigureParm("circle_keido", 'i', "8") },
                (v, m) =>
                {
                    // Six parameters: r 2, circle_r 0.3, ido_mawari_count 4, keido_mawari_count 8,
                    // circle_ido 4 and circle_keido 8.
                    sphered_Spheres f = new sphered_Spheres();
                    m.figure = f;
                    // Beyond the peaks array and count, the peaks generator here writes a third
                    // output, sphered_spheres_center_xyz, through ref. No later call in this
                    // lambda reads that field. The coord generator, unlike Sphere's, takes the
                    // peaks array plus circle_r and all four counts.
                    f.ret_bool = m.step(ConstFigureData.sphered_spheres_peaks_xyz_generate(v.F("r"), v.F("circle_r"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_ido"), v.I("circle_keido"), ref f.sphered_spheres_center_xyz, ref f.sphered_spheres_peaks_xyz, ref f.sphered_spheres_peaks_xyz_count))
                        && m.step(ConstFigureData.sphered_spheres_lines_xyz_generate(f.sphered_spheres_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_ido"), v.I("circle_keido"), ref f.sphered_spheres_lines_xyz, ref f.sphered_spheres_lines_xyz_count))
                        && m.step(ConstFigureData.sphered_spheres_triangles_xyz_generate(f.sphered_spheres_peaks_xyz, v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_ido"), v.I("circle_keido"), ref f.sphered_spheres_triangles_xyz, ref f.sphered_spheres_triangles_xyz_count))
                        && m.step(ConstFigureData.sphered_spheres_coord_xy_generate(f.sphered_spheres_peaks_xyz, v.F("circle_r"), v.I("ido_mawari_count"), v.I("keido_mawari_count"), v.I("circle_ido"), v.I("circle_keido"), ref f.sphered_spheres_coord_xy, ref f.sphered_spheres_coord_xy_count));
                    if (f.ret_bool)
                    {
                        // Only the peaks and lines go to m; sphered_spheres_center_xyz stays on
                        // the holder, where m.figure gives access to it.
                        m.peaks(f.sphered_spheres_peaks_xyz, f.sphered_spheres_peaks_xyz_count, ref f.sphered_spheres_peaks_xyz_parm, ref f.sphered_spheres_peaks_index_count, ref f.sphered_spheres_peaks_index_parm,
                            ref f.sphered_spheres_peaks_color, ref f.sphered_spheres_peaks_color_count, ref f.sphered_spheres_peaks_color_parm);
                        m.lines(f.sphered_spheres_lines_xyz, f.sphered_spheres_lines_xyz_count, ref f.sphered_spheres_lines_xyz_parm, ref f.sphered_spheres_lines_index_count, ref f.sphered_spheres_lines_index_parm,
                            ref f.sphered_spheres_lines_color, ref f.sphered_spheres_lines_color_count, ref f.sphered_spheres_lines_color_parm);
                        m.counts(f.sphered_spheres_triangles_xyz_count, f.sphered_spheres_coord_xy_count);
                    }
                }),
            new FigureEntry("Halfspherebowl", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("r", 'f', "1"),
                    new FigureParm("i_halfspherebowl_circle_count", 'i', "8"),
                    new FigureParm("i_halfspherebowl_updown_count", 'i', "4") },
                (v, m) =>
                {
                    // Four parameters: upper True, r 1, i_halfspherebowl_circle_count 8 and
                    // i_halfspherebowl_updown_count 4.
                    Halfspherebowl f = new Halfspherebowl();
                    m.figure = f;
                    // upper goes first to all four generators, so one flag value shapes the peaks,
                    // lines, triangles and coord data together. r goes only to the peaks and coord
                    // calls, and the two counts go to each call in circle-then-updown order.
                    f.ret_bool = m.step(ConstFigureData.halfspherebowl_peaks_xyz_generate(v.B("upper"), v.F("r"), v.I("i_halfspherebowl_circle_count"), v.I("i_halfspherebowl_updown_count"), ref f.halfspherebowl_peaks_xyz, ref f.halfspherebowl_peaks_xyz_count))
                        && m.step(ConstFigureData.halfspherebowl_lines_xyz_generate(v.B("upper"), f.halfspherebowl_peaks_xyz, v.I("i_halfspherebowl_circle_count"), v.I("i_halfspherebowl_updown_count"), ref f.halfspherebowl_lines_xyz, ref f.halfspherebowl_lines_xyz_count))
                        && m.step(ConstFigureData.halfspherebowl_triangles_xyz_generate(v.B("upper"), f.halfspherebowl_peaks_xyz, v.I("i_halfspherebowl_circle_count"), v.I("i_halfspherebowl_updown_count"), ref f.halfspherebowl_triangles_xyz, ref f.halfspherebowl_triangles_xyz_count))
                        && m.step(ConstFigureData.halfspherebowl_coord_xy_generate(v.B("upper"), v.F("r"), v.I("i_halfspherebowl_circle_count"), v.I("i_halfspherebowl_updown_count"), ref f.halfspherebowl_coord_xy, ref f.halfspherebowl_coord_xy_count));
                    // As elsewhere, the bowl's data reaches m only when every generator returned
                    // success through m.step.
                    if (f.ret_bool)
                    {
                        m.peaks(f.halfspherebowl_peaks_xyz, f.halfspherebowl_peaks_xyz_count, ref f.halfspherebowl_peaks_xyz_parm, ref f.halfspherebowl_peaks_index_count, ref f.halfspherebowl_peaks_index_parm,
                            ref f.halfspherebowl_peaks_color, ref f.halfspherebowl_peaks_color_count, ref f.halfspherebowl_peaks_color_parm);
                        m.lines(f.halfspherebowl_lines_xyz, f.halfspherebowl_lines_xyz_count, ref f.halfspherebowl_lines_xyz_parm, ref f.halfspherebowl_lines_index_count, ref f.halfspherebowl_lines_index_parm,
                            ref f.halfspherebowl_lines_color, ref f.halfspherebowl_lines_color_count, ref f.halfspherebowl_lines_color_parm);
                        m.counts(f.halfspherebowl_triangles_xyz_count, f.halfspherebowl_coord_xy_count);
                    }
                }),
            new FigureEntry("Parabolabowl", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("r", 'f', "2"),
                    new FigureParm("height", 'f', "4"),
                    new FigureParm("i_parabolabowl_circle_count", 'i', "8"),
                    new FigureParm("i_parabolabowl_updown_count", 'i', "4") },
                (v, m) =>
                {
                    // Five parameters: upper True, r 2, height 4, i_parabolabowl_circle_count 8
                    // and i_parabolabowl_updown_count 4.
                    Parabolabowl f = new Parabolabowl();
                    m.figure = f;
                    // upper leads each of the four calls. The coord generator is the one that
                    // takes everything: upper, the peaks array, r, height and both counts. With
                    // defaults it receives 2, 4, 8, 4 after the array.
                    f.ret_bool = m.step(ConstFigureData.parabolabowl_peaks_xyz_generate(v.B("upper"), v.F("r"), v.F("height"), v.I("i_parabolabowl_circle_count"), v.I("i_parabolabowl_updown_count"), ref f.parabolabowl_peaks_xyz, ref f.parabolabowl_peaks_xyz_count))
                        && m.step(ConstFigureData.parabolabowl_lines_xyz_generate(v.B("upper"), f.parabolabowl_peaks_xyz, v.I("i_parabolabowl_circle_count"), v.I("i_parabolabowl_updown_count"), ref f.parabolabowl_lines_xyz, ref f.parabolabowl_lines_xyz_count))
                        && m.step(ConstFigureData.parabolabowl_triangles_xyz_generate(v.B("upper"), f.parabolabowl_peaks_xyz, v.I("i_parabolabowl_circle_count"), v.I("i_parabolabowl_updown_count"), ref f.parabolabowl_triangles_xyz, ref f.parabolabowl_triangles_xyz_count))
                        && m.step(ConstFigureData.parabolabowl_coord_xy_generate(v.B("upper"), f.parabolabowl_peaks_xyz, v.F("r"), v.F("height"), v.I("i_parabolabowl_circle_count"), v.I("i_parabolabowl_updown_count"), ref f.parabolabowl_coord_xy, ref f.parabolabowl_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.parabolabowl_peaks_xyz, f.parabolabowl_peaks_xyz_count, ref f.parabolabowl_peaks_xyz_parm, ref f.parabolabowl_peaks_index_count, ref f.parabolabowl_peaks_index_parm,
                            ref f.parabolabowl_peaks_color, ref f.parabolabowl_peaks_color_count, ref f.parabolabowl_peaks_color_parm);
                        m.lines(f.parabolabowl_lines_xyz, f.parabolabowl_lines_xyz_count, ref f.parabolabowl_lines_xyz_parm, ref f.parabolabowl_lines_index_count, ref f.parabolabowl_lines_index_parm,
                            ref f.parabolabowl_lines_color, ref f.parabolabowl_lines_color_count, ref f.parabolabowl_lines_color_parm);
                        // The parabola bowl's triangle and coord counts go to m in that order, as
                        // plain values.
                        m.counts(f.parabolabowl_triangles_xyz_count, f.parabolabowl_coord_xy_count);
                    }
                }),
            new FigureEntry("Torus", new FigureParm[] {
                    new FigureParm("r_rotate", 'f', "2"),
                    new FigureParm("r_tube", 'f', "0.5"),
                    new FigureParm("i_rotate_count", 'i', "12"),
                    new FigureParm("i_tube_count", 'i', "8") },
                (v, m) =>
                {
                    // Four parameters: r_rotate 2, r_tube 0.5, i_rotate_count 12 and i_tube_count
                    // 8.
                    Torus f = new Torus();
                    m.figure = f;
                    // Both counts go to every generator in rotate-then-tube order, so with
                    // defaults each sees 12 then 8. The coord generator also takes the peaks array
                    // and both radii, so it depends on the first step having filled
                    // torus_peaks_xyz.
                    f.ret_bool = m.step(ConstFigureData.torus_peaks_xyz_generate(v.F("r_rotate"), v.F("r_tube"), v.I("i_rotate_count"), v.I("i_tube_count"), ref f.torus_peaks_xyz, ref f.torus_peaks_xyz_count))
                        && m.step(ConstFigureData.torus_lines_xyz_generate(f.torus_peaks_xyz, v.I("i_rotate_count"), v.I("i_tube_count"), ref f.torus_lines_xyz, ref f.torus_lines_xyz_count))
                        && m.step(ConstFigureData.torus_triangles_xyz_generate(f.torus_peaks_xyz, v.I("i_rotate_count"), v.I("i_tube_count"), ref f.torus_triangles_xyz, ref f.torus_triangles_xyz_count))
                        && m.step(ConstFigureData.torus_coord_xy_generate(f.torus_peaks_xyz, v.F("r_rotate"), v.F("r_tube"), v.I("i_rotate_count"), v.I("i_tube_count"), ref f.torus_coord_xy, ref f.torus_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.torus_peaks_xyz, f.torus_peaks_xyz_count, ref f.torus_peaks_xyz_parm, ref f.torus_peaks_index_count, ref f.torus_peaks_index_parm,
                            ref f.torus_peaks_color, ref f.torus_peaks_color_count, ref f.torus_peaks_color_parm);
                        m.lines(f.torus_lines_xyz, f.torus_lines_xyz_count, ref f.torus_lines_xyz_parm, ref f.torus_lines_index_count, ref f.torus_lines_index_parm,
                            ref f.torus_lines_color, ref f.torus_lines_color_count, ref f.torus_lines_color_parm);
                        // m.counts receives the torus's two counts last, after m.peaks and
                        // m.lines, in the same order as every entry.
                        m.counts(f.torus_triangles_xyz_count, f.torus_coord_xy_count);
                    }
                }),
            new FigureEntry("Thintriangleboard", new FigureParm[] {
                    new FigureParm("parm_r", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // parm_r 2 comes before LengthIsGaisetsu False in this list; both are read by
                    // name below.
                    Thintriangleboard f = new Thintriangleboard();
                    m.figure = f;
                    // The thin triangle board uses the peaks-array-first order: array ref, parm_r,
                    // gaisetsu_r ref, naisetsu_r ref, LengthIsGaisetsu, count ref. The three later
                    // calls take only its outputs.
                    f.ret_bool = m.step(ConstFigureData.thintriangleboard_peaks_xyz_generate(ref f.thintriangleboard_peaks_xyz, v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, v.B("LengthIsGaisetsu"), ref f.thintriangleboard_peaks_xyz_count))
                        && m.step(ConstFigureData.thintriangleboard_lines_xyz_generate(f.thintriangleboard_peaks_xyz, ref f.thintriangleboard_lines_xyz, ref f.thintriangleboard_lines_xyz_count))
                        && m.step(ConstFigureData.thintriangleboard_triangles_xyz_generate(f.thintriangleboard_peaks_xyz, ref f.thintriangleboard_triangles_xyz, ref f.thintriangleboard_triangles_xyz_count))
                        && m.step(ConstFigureData.thintriangleboard_coord_xy_generate(ref f.thintriangleboard_coord_xy, ref f.thintriangleboard_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.thintriangleboard_peaks_xyz, f.thintriangleboard_peaks_xyz_count, ref f.thintriangleboard_peaks_xyz_parm, ref f.thintriangleboard_peaks_index_count, ref f.thintriangleboard_peaks_index_parm,
                            ref f.thintriangleboard_peaks_color, ref f.thintriangleboard_peaks_color_count, ref f.thintriangleboard_peaks_color_parm);
                        m.lines(f.thintriangleboard_lines_xyz, f.thintriangleboard_lines_xyz_count, ref f.thintriangleboard_lines_xyz_parm, ref f.thintriangleboard_lines_index_count, ref f.thintriangleboard_lines_index_parm,
                            ref f.thintriangleboard_lines_color, ref f.thintriangleboard_lines_color_count, ref f.thintriangleboard_lines_color_parm);
                        // Triangle and coord counts reach m only when the whole chain above
                        // returned true.
                        m.counts(f.thintriangleboard_triangles_xyz_count, f.thintriangleboard_coord_xy_count);
                    }
                }),
            new FigureEntry("Thinpentagonboard", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2") },
                (v, m) =>
                {
                    // The Cube layout again: LengthIsGaisetsu False, then parm_r 2.
                    Thinpentagonboard f = new Thinpentagonboard();
                    m.figure = f;
                    // Same argument order as Cube into the thin pentagon board's peaks generator.
                    // Its coord generator takes no inputs at all, only the two output refs.
                    f.ret_bool = m.step(ConstFigureData.thinpentagonboard_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.thinpentagonboard_peaks_xyz, ref f.thinpentagonboard_peaks_xyz_count))
                        && m.step(ConstFigureData.thinpentagonboard_lines_xyz_generate(f.thinpentagonboard_peaks_xyz, ref f.thinpentagonboard_lines_xyz, ref f.thinpentagonboard_lines_xyz_count))
                        && m.step(ConstFigureData.thinpentagonboard_triangles_xyz_generate(f.thinpentagonboard_peaks_xyz, ref f.thinpentagonboard_triangles_xyz, ref f.thinpentagonboard_triangles_xyz_count))
                        && m.step(ConstFigureData.thinpentagonboard_coord_xy_generate(ref f.thinpentagonboard_coord_xy, ref f.thinpentagonboard_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.thinpentagonboard_peaks_xyz, f.thinpentagonboard_peaks_xyz_count, ref f.thinpentagonboard_peaks_xyz_parm, ref f.thinpentagonboard_peaks_index_count, ref f.thinpentagonboard_peaks_index_parm,
                            ref f.thinpentagonboard_peaks_color, ref f.thinpentagonboard_peaks_color_count, ref f.thinpentagonboard_peaks_color_parm);
                        m.lines(f.thinpentagonboard_lines_xyz, f.thinpentagonboard_lines_xyz_count, ref f.thinpentagonboard_lines_xyz_parm, ref f.thinpentagonboard_lines_index_count, ref f.thinpentagonboard_lines_index_parm,
                            ref f.thinpentagonboard_lines_color, ref f.thinpentagonboard_lines_color_count, ref f.thinpentagonboard_lines_color_parm);
                        // m.counts gets the pentagon board's counts as the generators left them.
                        m.counts(f.thinpentagonboard_triangles_xyz_count, f.thinpentagonboard_coord_xy_count);
                    }
                }),
            new FigureEntry("Pentagonpillar", new FigureParm[] {
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2"),
                    new FigureParm("height", 'f', "3") },
                (v, m) =>
                {
                    // Three parameters: LengthIsGaisetsu False, parm_r 2 and height 3, the last
                    // being what sets this figure apart from the thin pentagon board.
                    Pentagonpillar f = new Pentagonpillar();
                    m.figure = f;
                    // height is passed between parm_r and the two radius refs. It goes only to the
                    // peaks generator, so it reaches the lines and triangles only through the
                    // peaks it shapes.
                    f.ret_bool = m.step(ConstFigureData.pentagonpillar_peaks_xyz_generate(v.B("LengthIsGaisetsu"), v.F("parm_r"), v.F("height"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.pentagonpillar_peaks_xyz, ref f.pentagonpillar_peaks_xyz_count))
                        && m.step(ConstFigureData.pentagonpillar_lines_xyz_generate(f.pentagonpillar_peaks_xyz, ref f.pentagonpillar_lines_xyz, ref f.pentagonpillar_lines_xyz_count))
                        && m.step(ConstFigureData.pentagonpillar_triangles_xyz_generate(f.pentagonpillar_peaks_xyz, ref f.pentagonpillar_triangles_xyz, ref f.pentagonpillar_triangles_xyz_count))
                        && m.step(ConstFigureData.pentagonpillar_coord_xy_generate(ref f.pentagonpillar_coord_xy, ref f.pentagonpillar_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.pentagonpillar_peaks_xyz, f.pentagonpillar_peaks_xyz_count, ref f.pentagonpillar_peaks_xyz_parm, ref f.pentagonpillar_peaks_index_count, ref f.pentagonpillar_peaks_index_parm,
                            ref f.pentagonpillar_peaks_color, ref f.pentagonpillar_peaks_color_count, ref f.pentagonpillar_peaks_color_parm);
                        m.lines(f.pentagonpillar_lines_xyz, f.pentagonpillar_lines_xyz_count, ref f.pentagonpillar_lines_xyz_parm, ref f.pentagonpillar_lines_index_count, ref f.pentagonpillar_lines_index_parm,
                            ref f.pentagonpillar_lines_color, ref f.pentagonpillar_lines_color_count, ref f.pentagonpillar_lines_color_parm);
                        // The pillar's triangle and coord counts, in that order, close the
                        // hand-off.
                        m.counts(f.pentagonpillar_triangles_xyz_count, f.pentagonpillar_coord_xy_count);
                    }
                }),
            new FigureEntry("Pentagonpyramid", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("parm_r", 'f', "2"),
                    new FigureParm("height", 'f', "1") },
                (v, m) =>
                {
                    // Four parameters: upper True, LengthIsGaisetsu False, parm_r 2 and height 1.
                    Pentagonpyramid f = new Pentagonpyramid();
                    m.figure = f;
                    // The peaks call takes upper, the length flag, parm_r and height before the
                    // two radius refs, the array ref and the count ref. upper is then passed again
                    // as the first argument of the other three generators.
                    f.ret_bool = m.step(ConstFigureData.pentagonpyramid_peaks_xyz_generate(v.B("upper"), v.B("LengthIsGaisetsu"), v.F("parm_r"), v.F("height"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.pentagonpyramid_peaks_xyz, ref f.pentagonpyramid_peaks_xyz_count))
                        && m.step(ConstFigureData.pentagonpyramid_lines_xyz_generate(v.B("upper"), f.pentagonpyramid_peaks_xyz, ref f.pentagonpyramid_lines_xyz, ref f.pentagonpyramid_lines_xyz_count))
                        && m.step(ConstFigureData.pentagonpyramid_triangles_xyz_generate(v.B("upper"), f.pentagonpyramid_peaks_xyz, ref f.pentagonpyramid_triangles_xyz, ref f.pentagonpyramid_triangles_xyz_count))
                        && m.step(ConstFigureData.pentagonpyramid_coord_xy_generate(v.B("upper"), ref f.pentagonpyramid_coord_xy, ref f.pentagonpyramid_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.pentagonpyramid_peaks_xyz, f.pentagonpyramid_peaks_xyz_count, ref f.pentagonpyramid_peaks_xyz_parm, ref f.pentagonpyramid_peaks_index_count, ref f.pentagonpyramid_peaks_index_parm,
                            ref f.pentagonpyramid_peaks_color, ref f.pentagonpyramid_peaks_color_count, ref f.pentagonpyramid_peaks_color_parm);
                        m.lines(f.pentagonpyramid_lines_xyz, f.pentagonpyramid_lines_xyz_count, ref f.pentagonpyramid_lines_xyz_parm, ref f.pentagonpyramid_lines_index_count, ref f.pentagonpyramid_lines_index_parm,
                            ref f.pentagonpyramid_lines_color, ref f.pentagonpyramid_lines_color_count, ref f.pentagonpyramid_lines_color_parm);
                        // The pentagon pyramid's counts reach m after m.peaks and m.lines, on
                        // success only.
                        m.counts(f.pentagonpyramid_triangles_xyz_count, f.pentagonpyramid_coord_xy_count);
                    }
                }),
            new FigureEntry("Spiraltube", new FigureParm[] {
                    new FigureParm("r_spiraltube_circle", 'f', "5"),
                    new FigureParm("spiraltube_height", 'f', "10"),
                    new FigureParm("r_spiraltube_tube", 'f', "1"),
                    new FigureParm("i_spiraltube_circle", 'i', "8"),
                    new FigureParm("i_spiraltube_step_count", 'i', "3"),
                    new FigureParm("i_spiraltube_tube", 'i', "6") },
                (v, m) =>
                {
                    // Six parameters: three floats (r_spiraltube_circle 5, spiraltube_height 10,
                    // r_spiraltube_tube 1) and three counts (i_spiraltube_circle 8,
                    // i_spiraltube_step_count 3, i_spiraltube_tube 6).
                    Spiraltube f = new Spiraltube();
                    m.figure = f;
                    // The counts go in different orders. The peaks call takes circle, step_count,
                    // tube, which is 8, 3, 6 with defaults. The lines, triangles and coord calls
                    // take circle, tube, step_count, which is 8, 6, 3. The coord call's floats are
                    // circle radius, tube radius, height, while the peaks call has circle radius,
                    // height, tube radius. Keep each call's order as written when editing.
                    f.ret_bool = m.step(ConstFigureData.spiraltube_peaks_xyz_generate(v.F("r_spiraltube_circle"), v.F("spiraltube_height"), v.F("r_spiraltube_tube"), v.I("i_spiraltube_circle"), v.I("i_spiraltube_step_count"), v.I("i_spiraltube_tube"), ref f.spiraltube_peaks_xyz, ref f.spiraltube_peaks_xyz_count))
                        && m.step(ConstFigureData.spiraltube_lines_xyz_generate(f.spiraltube_peaks_xyz, v.I("i_spiraltube_circle"), v.I("i_spiraltube_tube"), v.I("i_spiraltube_step_count"), ref f.spiraltube_lines_xyz, ref f.spiraltube_lines_xyz_count))
                        && m.step(ConstFigureData.spiraltube_triangles_xyz_generate(f.spiraltube_peaks_xyz, v.I("i_spiraltube_circle"), v.I("i_spiraltube_tube"), v.I("i_spiraltube_step_count"), ref f.spiraltube_triangles_xyz, ref f.spiraltube_triangles_xyz_count))
                        && m.step(ConstFigureData.spiraltube_coord_xy_generate(f.spiraltube_peaks_xyz, v.F("r_spiraltube_circle"), v.F("r_spiraltube_tube"), v.F("spiraltube_height"), v.I("i_spiraltube_circle"), v.I("i_spiraltube_tube"), v.I("i_spiraltube_step_count"), ref f.spiraltube_coord_xy, ref f.spiraltube_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.spiraltube_peaks_xyz, f.spiraltube_peaks_xyz_count, ref f.spiraltube_peaks_xyz_parm, ref f.spiraltube_peaks_index_count, ref f.spiraltube_peaks_index_parm,
                            ref f.spiraltube_peaks_color, ref f.spiraltube_peaks_color_count, ref f.spiraltube_peaks_color_parm);
                        m.lines(f.spiraltube_lines_xyz, f.spiraltube_lines_xyz_count, ref f.spiraltube_lines_xyz_parm, ref f.spiraltube_lines_index_count, ref f.spiraltube_lines_index_parm,
                            ref f.spiraltube_lines_color, ref f.spiraltube_lines_color_count, ref f.spiraltube_lines_color_parm);
                        // Only the spiral tube's counts of triangles and coord entries reach m,
                        // not the arrays.
                        m.counts(f.spiraltube_triangles_xyz_count, f.spiraltube_coord_xy_count);
                    }
                }),
            new FigureEntry("Ellipticalball", new FigureParm[] {
                    new FigureParm("ido_count", 'i', "8"),
                    new FigureParm("keido_count", 'i', "8"),
                    new FigureParm("y_height_r", 'f', "1"),
                    new FigureParm("xz_width_r", 'f', "2") },
                (v, m) =>
                {
                    // Four parameters: the counts ido_count 8 and keido_count 8 come first, then
                    // y_height_r 1 and xz_width_r 2.
                    Ellipticalball f = new Ellipticalball();
                    m.figure = f;
                    // The peaks call takes the two counts before the two radii. The other three
                    // calls take the peaks array and the two counts only, so the radii affect them
                    // only through the generated peaks.
                    f.ret_bool = m.step(ConstFigureData.ellipticalball_peaks_xyz_generate(v.I("ido_count"), v.I("keido_count"), v.F("y_height_r"), v.F("xz_width_r"), ref f.ellipticalball_peaks_xyz, ref f.ellipticalball_peaks_xyz_count))
                        && m.step(ConstFigureData.ellipticalball_lines_xyz_generate(f.ellipticalball_peaks_xyz, v.I("ido_count"), v.I("keido_count"), ref f.ellipticalball_lines_xyz, ref f.ellipticalball_lines_xyz_count))
                        && m.step(ConstFigureData.ellipticalball_triangles_xyz_generate(f.ellipticalball_peaks_xyz, v.I("ido_count"), v.I("keido_count"), ref f.ellipticalball_triangles_xyz, ref f.ellipticalball_triangles_xyz_count))
                        && m.step(ConstFigureData.ellipticalball_coord_xy_generate(f.ellipticalball_peaks_xyz, v.I("ido_count"), v.I("keido_count"), ref f.ellipticalball_coord_xy, ref f.ellipticalball_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.ellipticalball_peaks_xyz, f.ellipticalball_peaks_xyz_count, ref f.ellipticalball_peaks_xyz_parm, ref f.ellipticalball_peaks_index_count, ref f.ellipticalball_peaks_index_parm,
                            ref f.ellipticalball_peaks_color, ref f.ellipticalball_peaks_color_count, ref f.ellipticalball_peaks_color_parm);
                        m.lines(f.ellipticalball_lines_xyz, f.ellipticalball_lines_xyz_count, ref f.ellipticalball_lines_xyz_parm, ref f.ellipticalball_lines_index_count, ref f.ellipticalball_lines_index_parm,
                            ref f.ellipticalball_lines_color, ref f.ellipticalball_lines_color_count, ref f.ellipticalball_lines_color_parm);
                        // The ellipsoid's counts go to m in the fixed triangle-then-coord order.
                        m.counts(f.ellipticalball_triangles_xyz_count, f.ellipticalball_coord_xy_count);
                    }
                }),
            new FigureEntry("Halfellipticalball", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("ido_count", 'i', "4"),
                    new FigureParm("keido_count", 'i', "8"),
                    new FigureParm("a", 'f', "1"),
                    new FigureParm("b", 'f', "2") },
                (v, m) =>
                {
                    // Five parameters: upper True, ido_count 4, keido_count 8, a 1 and b 2.
                    Halfellipticalball f = new Halfellipticalball();
                    m.figure = f;
                    // Only the peaks call takes upper, the counts, then a and b. The lines,
                    // triangles and coord calls take upper, a and b before the peaks array, then
                    // the two counts. With defaults that is true, 1, 2, array, 4, 8.
                    f.ret_bool = m.step(ConstFigureData.halfellipticalball_peaks_xyz_generate(v.B("upper"), v.I("ido_count"), v.I("keido_count"), v.F("a"), v.F("b"), ref f.halfellipticalball_peaks_xyz, ref f.halfellipticalball_peaks_xyz_count))
                        && m.step(ConstFigureData.halfellipticalball_lines_xyz_generate(v.B("upper"), v.F("a"), v.F("b"), f.halfellipticalball_peaks_xyz, v.I("ido_count"), v.I("keido_count"), ref f.halfellipticalball_lines_xyz, ref f.halfellipticalball_lines_xyz_count))
                        && m.step(ConstFigureData.halfellipticalball_triangles_xyz_generate(v.B("upper"), v.F("a"), v.F("b"), f.halfellipticalball_peaks_xyz, v.I("ido_count"), v.I("keido_count"), ref f.halfellipticalball_triangles_xyz, ref f.halfellipticalball_triangles_xyz_count))
                        && m.step(ConstFigureData.halfellipticalball_coord_xy_generate(v.B("upper"), v.F("a"), v.F("b"), f.halfellipticalball_peaks_xyz, v.I("ido_count"), v.I("keido_count"), ref f.halfellipticalball_coord_xy, ref f.halfellipticalball_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.halfellipticalball_peaks_xyz, f.halfellipticalball_peaks_xyz_count, ref f.halfellipticalball_peaks_xyz_parm, ref f.halfellipticalball_peaks_index_count, ref f.halfellipticalball_peaks_index_parm,
                            ref f.halfellipticalball_peaks_color, ref f.halfellipticalball_peaks_color_count, ref f.halfellipticalball_peaks_color_parm);
                        m.lines(f.halfellipticalball_lines_xyz, f.halfellipticalball_lines_xyz_count, ref f.halfellipticalball_lines_xyz_parm, ref f.halfellipticalball_lines_index_count, ref f.halfellipticalball_lines_index_parm,
                            ref f.halfellipticalball_lines_color, ref f.halfellipticalball_lines_color_count, ref f.halfellipticalball_lines_color_parm);
                        // The half ellipsoid's triangle and coord counts follow m.lines, as in
                        // each entry.
                        m.counts(f.halfellipticalball_triangles_xyz_count, f.halfellipticalball_coord_xy_count);
                    }
                }),
            new FigureEntry("Spiraltubering", new FigureParm[] {
                    new FigureParm("r_spiraltubering_ring_rotate", 'f', "10"),
                    new FigureParm("r_spiraltubering_spiral", 'f', "2"),
                    new FigureParm("r_spiraltubering_tube", 'f', "0.5"),
                    new FigureParm("i_spiraltubering_ring_rotate", 'i', "8"),
                    new FigureParm("i_spiraltubering_spiral_count", 'i', "4"),
                    new FigureParm("i_spiraltubering_tube", 'i', "6") },
                (v, m) =>
                {
                    // Six parameters: three radii (ring_rotate 10, spiral 2, tube 0.5) and three
                    // counts (ring_rotate 8, spiral_count 4, tube 6).
                    Spiraltubering f = new Spiraltubering();
                    m.figure = f;
                    // The lines and triangles calls take all three counts in ring_rotate,
                    // spiral_count, tube order (8, 4, 6 by default). The coord call takes the
                    // three radii but only ring_rotate and tube from the counts, without
                    // spiral_count.
                    f.ret_bool = m.step(ConstFigureData.spiraltubering_peaks_xyz_generate(v.F("r_spiraltubering_ring_rotate"), v.F("r_spiraltubering_spiral"), v.F("r_spiraltubering_tube"), v.I("i_spiraltubering_ring_rotate"), v.I("i_spiraltubering_spiral_count"), v.I("i_spiraltubering_tube"), ref f.spiraltubering_peaks_xyz, ref f.spiraltubering_peaks_xyz_count))
                        && m.step(ConstFigureData.spiraltubering_lines_xyz_generate(f.spiraltubering_peaks_xyz, v.I("i_spiraltubering_ring_rotate"), v.I("i_spiraltubering_spiral_count"), v.I("i_spiraltubering_tube"), ref f.spiraltubering_lines_xyz, ref f.spiraltubering_lines_xyz_count))
                        && m.step(ConstFigureData.spiraltubering_triangles_xyz_generate(f.spiraltubering_peaks_xyz, v.I("i_spiraltubering_ring_rotate"), v.I("i_spiraltubering_spiral_count"), v.I("i_spiraltubering_tube"), ref f.spiraltubering_triangles_xyz, ref f.spiraltubering_triangles_xyz_count))
                        && m.step(ConstFigureData.spiraltubering_coord_xy_generate(f.spiraltubering_peaks_xyz, v.F("r_spiraltubering_ring_rotate"), v.F("r_spiraltubering_spiral"), v.F("r_spiraltubering_tube"), v.I("i_spiraltubering_ring_rotate"), v.I("i_spiraltubering_tube"), ref f.spiraltubering_coord_xy, ref f.spiraltubering_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.spiraltubering_peaks_xyz, f.spiraltubering_peaks_xyz_count, ref f.spiraltubering_peaks_xyz_parm, ref f.spiraltubering_peaks_index_count, ref f.spiraltubering_peaks_index_parm,
                            ref f.spiraltubering_peaks_color, ref f.spiraltubering_peaks_color_count, ref f.spiraltubering_peaks_color_parm);
                        m.lines(f.spiraltubering_lines_xyz, f.spiraltubering_lines_xyz_count, ref f.spiraltubering_lines_xyz_parm, ref f.spiraltubering_lines_index_count, ref f.spiraltubering_lines_index_parm,
                            ref f.spiraltubering_lines_color, ref f.spiraltubering_lines_color_count, ref f.spiraltubering_lines_color_parm);
                        // The spiral tube ring's counts are the last values this lambda hands to
                        // m.
                        m.counts(f.spiraltubering_triangles_xyz_count, f.spiraltubering_coord_xy_count);
                    }
                }),
            new FigureEntry("spiralringed_Tubes", new FigureParm[] {
                    new FigureParm("r_spiralringed_tubes_ring_rotate", 'f', "10"),
                    new FigureParm("r_spiralringed_tubes_spiral", 'f', "2"),
                    new FigureParm("r_spiralringed_tubes_tube", 'f', "0.5"),
                    new FigureParm("h_height", 'f', "1"),
                    new FigureParm("i_spiralringed_tubes_ring_rotate", 'i', "8"),
                    new FigureParm("i_spiralringed_tubes_spiral_count", 'i', "4"),
                    new FigureParm("i_circle_count", 'i', "8"),
                    new FigureParm("i_tate_count", 'i', "4") },
                (v, m) =>
                {
                    // Eight parameters: four floats (ring_rotate radius 10, spiral radius 2, tube
                    // radius 0.5, h_height 1) and four counts (ring_rotate 8, spiral_count 4,
                    // i_circle_count 8, i_tate_count 4).
                    spiralringed_Tubes f = new spiralringed_Tubes();
                    m.figure = f;
                    // Only the peaks call gets the floats and i_spiralringed_tubes_spiral_count.
                    // Lines and triangles take the peaks plus ring_rotate, circle and tate counts
                    // (8, 8, 4 by default). The coord call takes just those three counts, with no
                    // peaks array and no radius.
                    f.ret_bool = m.step(ConstFigureData.spiralringed_tubes_peaks_xyz_generate(v.F("r_spiralringed_tubes_ring_rotate"), v.F("r_spiralringed_tubes_spiral"), v.F("r_spiralringed_tubes_tube"), v.F("h_height"), v.I("i_spiralringed_tubes_ring_rotate"), v.I("i_spiralringed_tubes_spiral_count"), v.I("i_circle_count"), v.I("i_tate_count"), ref f.spiralringed_tubes_peaks_xyz, ref f.spiralringed_tubes_peaks_xyz_count))
                        && m.step(ConstFigureData.spiralringed_tubes_lines_xyz_generate(f.spiralringed_tubes_peaks_xyz, v.I("i_spiralringed_tubes_ring_rotate"), v.I("i_circle_count"), v.I("i_tate_count"), ref f.spiralringed_tubes_lines_xyz, ref f.spiralringed_tubes_lines_xyz_count))
                        && m.step(ConstFigureData.spiralringed_tubes_triangles_xyz_generate(f.spiralringed_tubes_peaks_xyz, v.I("i_spiralringed_tubes_ring_rotate"), v.I("i_circle_count"), v.I("i_tate_count"), ref f.spiralringed_tubes_triangles_xyz, ref f.spiralringed_tubes_triangles_xyz_count))
                        && m.step(ConstFigureData.spiralringed_tubes_coord_xy_generate(v.I("i_spiralringed_tubes_ring_rotate"), v.I("i_circle_count"), v.I("i_tate_count"), ref f.spiralringed_tubes_coord_xy, ref f.spiralringed_tubes_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.spiralringed_tubes_peaks_xyz, f.spiralringed_tubes_peaks_xyz_count, ref f.spiralringed_tubes_peaks_xyz_parm, ref f.spiralringed_tubes_peaks_index_count, ref f.spiralringed_tubes_peaks_index_parm,
                            ref f.spiralringed_tubes_peaks_color, ref f.spiralringed_tubes_peaks_color_count, ref f.spiralringed_tubes_peaks_color_parm);
                        m.lines(f.spiralringed_tubes_lines_xyz, f.spiralringed_tubes_lines_xyz_count, ref f.spiralringed_tubes_lines_xyz_parm, ref f.spiralringed_tubes_lines_index_count, ref f.spiralringed_tubes_lines_index_parm,
                            ref f.spiralringed_tubes_lines_color, ref f.spiralringed_tubes_lines_color_count, ref f.spiralringed_tubes_lines_color_parm);
                        // The spiral-ringed tubes' triangle and coord counts go to m as plain
                        // values.
                        m.counts(f.spiralringed_tubes_triangles_xyz_count, f.spiralringed_tubes_coord_xy_count);
                    }
                }),
            new FigureEntry("Conecoiledtube", new FigureParm[] {
                    new FigureParm("conecoiledtube_height", 'f', "10"),
                    new FigureParm("r_conecoiledtube_circle", 'f', "5"),
                    new FigureParm("r_conecoiledtube_tube", 'f', "0.5"),
                    new FigureParm("i_conecoiledtube_circle", 'i', "8"),
                    new FigureParm("i_conecoiledtube_all_updown_count", 'i', "4"),
                    new FigureParm("i_conecoiledtube_tube", 'i', "8") },
                (v, m) =>
                {
                    // Six parameters: height 10, circle radius 5, tube radius 0.5, and counts
                    // i_conecoiledtube_circle 8, i_conecoiledtube_all_updown_count 4 and
                    // i_conecoiledtube_tube 8.
                    Conecoiledtube f = new Conecoiledtube();
                    m.figure = f;
                    // The three counts keep one order in all four calls: circle, all_updown, tube.
                    // The coord call adds the peaks array and the tube radius, but neither the
                    // height nor the circle radius.
                    f.ret_bool = m.step(ConstFigureData.conecoiledtube_peaks_xyz_generate(v.F("conecoiledtube_height"), v.F("r_conecoiledtube_circle"), v.F("r_conecoiledtube_tube"), v.I("i_conecoiledtube_circle"), v.I("i_conecoiledtube_all_updown_count"), v.I("i_conecoiledtube_tube"), ref f.conecoiledtube_peaks_xyz, ref f.conecoiledtube_peaks_xyz_count))
                        && m.step(ConstFigureData.conecoiledtube_lines_xyz_generate(f.conecoiledtube_peaks_xyz, v.I("i_conecoiledtube_circle"), v.I("i_conecoiledtube_all_updown_count"), v.I("i_conecoiledtube_tube"), ref f.conecoiledtube_lines_xyz, ref f.conecoiledtube_lines_xyz_count))
                        && m.step(ConstFigureData.conecoiledtube_triangles_xyz_generate(f.conecoiledtube_peaks_xyz, v.I("i_conecoiledtube_circle"), v.I("i_conecoiledtube_all_updown_count"), v.I("i_conecoiledtube_tube"), ref f.conecoiledtube_triangles_xyz, ref f.conecoiledtube_triangles_xyz_count))
                        && m.step(ConstFigureData.conecoiledtube_coord_xy_generate(f.conecoiledtube_peaks_xyz, v.F("r_conecoiledtube_tube"), v.I("i_conecoiledtube_circle"), v.I("i_conecoiledtube_all_updown_count"), v.I("i_conecoiledtube_tube"), ref f.conecoiledtube_coord_xy, ref f.conecoiledtube_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.conecoiledtube_peaks_xyz, f.conecoiledtube_peaks_xyz_count, ref f.conecoiledtube_peaks_xyz_parm, ref f.conecoiledtube_peaks_index_count, ref f.conecoiledtube_peaks_index_parm,
                            ref f.conecoiledtube_peaks_color, ref f.conecoiledtube_peaks_color_count, ref f.conecoiledtube_peaks_color_parm);
                        m.lines(f.conecoiledtube_lines_xyz, f.conecoiledtube_lines_xyz_count, ref f.conecoiledtube_lines_xyz_parm, ref f.conecoiledtube_lines_index_count, ref f.conecoiledtube_lines_index_parm,
                            ref f.conecoiledtube_lines_color, ref f.conecoiledtube_lines_color_count, ref f.conecoiledtube_lines_color_parm);
                        // The coiled-cone tube's counts close its hand-off to m.
                        m.counts(f.conecoiledtube_triangles_xyz_count, f.conecoiledtube_coord_xy_count);
                    }
                }),
            new FigureEntry("Circlecup", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("r_rotate", 'f', "2"),
                    new FigureParm("tate_height", 'f', "4"),
                    new FigureParm("i_circlecup_circle_count", 'i', "8"),
                    new FigureParm("i_circlecup_tate_count", 'i', "4"),
                    new FigureParm("i_en", 'i', "3") },
                (v, m) =>
                {
                    // Six parameters: upper True, r_rotate 2, tate_height 4, and counts
                    // i_circlecup_circle_count 8, i_circlecup_tate_count 4 and i_en 3.
                    Circlecup f = new Circlecup();
                    m.figure = f;
                    // upper leads all four calls, and i_en is passed to each of them after the
                    // circle and tate counts. The coord call takes upper, r_rotate and tate_height
                    // before the peaks array, so its floats come ahead of the array, unlike the
                    // lines and triangles calls.
                    f.ret_bool = m.step(ConstFigureData.circlecup_peaks_xyz_generate(v.B("upper"), v.F("r_rotate"), v.F("tate_height"), v.I("i_circlecup_circle_count"), v.I("i_circlecup_tate_count"), v.I("i_en"), ref f.circlecup_peaks_xyz, ref f.circlecup_peaks_xyz_count))
                        && m.step(ConstFigureData.circlecup_lines_xyz_generate(v.B("upper"), f.circlecup_peaks_xyz, v.I("i_circlecup_circle_count"), v.I("i_circlecup_tate_count"), v.I("i_en"), ref f.circlecup_lines_xyz, ref f.circlecup_lines_xyz_count))
                        && m.step(ConstFigureData.circlecup_triangles_xyz_generate(v.B("upper"), f.circlecup_peaks_xyz, v.I("i_circlecup_circle_count"), v.I("i_circlecup_tate_count"), v.I("i_en"), ref f.circlecup_triangles_xyz, ref f.circlecup_triangles_xyz_count))
                        && m.step(ConstFigureData.circlecup_coord_xy_generate(v.B("upper"), v.F("r_rotate"), v.F("tate_height"), f.circlecup_peaks_xyz, v.I("i_circlecup_circle_count"), v.I("i_circlecup_tate_count"), v.I("i_en"), ref f.circlecup_coord_xy, ref f.circlecup_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.circlecup_peaks_xyz, f.circlecup_peaks_xyz_count, ref f.circlecup_peaks_xyz_parm, ref f.circlecup_peaks_index_count, ref f.circlecup_peaks_index_parm,
                            ref f.circlecup_peaks_color, ref f.circlecup_peaks_color_count, ref f.circlecup_peaks_color_parm);
                        m.lines(f.circlecup_lines_xyz, f.circlecup_lines_xyz_count, ref f.circlecup_lines_xyz_parm, ref f.circlecup_lines_index_count, ref f.circlecup_lines_index_parm,
                            ref f.circlecup_lines_color, ref f.circlecup_lines_color_count, ref f.circlecup_lines_color_parm);
                        // The cup's triangle and coord counts go to m only after a fully
                        // successful chain.
                        m.counts(f.circlecup_triangles_xyz_count, f.circlecup_coord_xy_count);
                    }
                }),
            new FigureEntry("Cone", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("r_cone_rotate", 'f', "1"),
                    new FigureParm("cone_height", 'f', "2"),
                    new FigureParm("i_cone_circle_count", 'i', "8"),
                    new FigureParm("i_cone_updown_count", 'i', "4"),
                    new FigureParm("i_cone_en", 'i', "4") },
                (v, m) =>
                {
                    // Six parameters: upper True, r_cone_rotate 1, cone_height 2,
                    // i_cone_circle_count 8, i_cone_updown_count 4 and i_cone_en 4.
                    Cone f = new Cone();
                    m.figure = f;
                    // The three counts keep the circle, updown, en order in every call (8, 4, 4 by
                    // default). The coord call places the peaks array right after upper, before
                    // the radius and height, which is the reverse of the Circlecup coord order.
                    f.ret_bool = m.step(ConstFigureData.cone_peaks_xyz_generate(v.B("upper"), v.F("r_cone_rotate"), v.F("cone_height"), v.I("i_cone_circle_count"), v.I("i_cone_updown_count"), v.I("i_cone_en"), ref f.cone_peaks_xyz, ref f.cone_peaks_xyz_count))
                        && m.step(ConstFigureData.cone_lines_xyz_generate(v.B("upper"), f.cone_peaks_xyz, v.I("i_cone_circle_count"), v.I("i_cone_updown_count"), v.I("i_cone_en"), ref f.cone_lines_xyz, ref f.cone_lines_xyz_count))
                        && m.step(ConstFigureData.cone_triangles_xyz_generate(v.B("upper"), f.cone_peaks_xyz, v.I("i_cone_circle_count"), v.I("i_cone_updown_count"), v.I("i_cone_en"), ref f.cone_triangles_xyz, ref f.cone_triangles_xyz_count))
                        && m.step(ConstFigureData.cone_coord_xy_generate(v.B("upper"), f.cone_peaks_xyz, v.F("r_cone_rotate"), v.F("cone_height"), v.I("i_cone_circle_count"), v.I("i_cone_updown_count"), v.I("i_cone_en"), ref f.cone_coord_xy, ref f.cone_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.cone_peaks_xyz, f.cone_peaks_xyz_count, ref f.cone_peaks_xyz_parm, ref f.cone_peaks_index_count, ref f.cone_peaks_index_parm,
                            ref f.cone_peaks_color, ref f.cone_peaks_color_count, ref f.cone_peaks_color_parm);
                        m.lines(f.cone_lines_xyz, f.cone_lines_xyz_count, ref f.cone_lines_xyz_parm, ref f.cone_lines_index_count, ref f.cone_lines_index_parm,
                            ref f.cone_lines_color, ref f.cone_lines_color_count, ref f.cone_lines_color_parm);
                        // The cone's counts reach m in the same triangle-then-coord order as every
                        // entry.
                        m.counts(f.cone_triangles_xyz_count, f.cone_coord_xy_count);
                    }
                }),
            new FigureEntry("Funnel", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("r_funnel_rotate", 'f', "1"),
                    new FigureParm("funnel_height", 'f', "2"),
                    new FigureParm("i_funnel_circle_count", 'i', "8"),
                    new FigureParm("i_funnel_updown_count", 'i', "4") },
                (v, m) =>
                {
                    // Five parameters: upper True, r_funnel_rotate 1, funnel_height 2,
                    // i_funnel_circle_count 8 and i_funnel_updown_count 4.
                    Funnel f = new Funnel();
                    m.figure = f;
                    // Unlike the cone, the funnel's coord generator takes no peaks array; it gets
                    // upper, radius, height and both counts, so it does not depend on the first
                    // step's output.
                    f.ret_bool = m.step(ConstFigureData.funnel_peaks_xyz_generate(v.B("upper"), v.F("r_funnel_rotate"), v.F("funnel_height"), v.I("i_funnel_circle_count"), v.I("i_funnel_updown_count"), ref f.funnel_peaks_xyz, ref f.funnel_peaks_xyz_count))
                        && m.step(ConstFigureData.funnel_lines_xyz_generate(v.B("upper"), f.funnel_peaks_xyz, v.I("i_funnel_circle_count"), v.I("i_funnel_updown_count"), ref f.funnel_lines_xyz, ref f.funnel_lines_xyz_count))
                        && m.step(ConstFigureData.funnel_triangles_xyz_generate(v.B("upper"), f.funnel_peaks_xyz, v.I("i_funnel_circle_count"), v.I("i_funnel_updown_count"), ref f.funnel_triangles_xyz, ref f.funnel_triangles_xyz_count))
                        && m.step(ConstFigureData.funnel_coord_xy_generate(v.B("upper"), v.F("r_funnel_rotate"), v.F("funnel_height"), v.I("i_funnel_circle_count"), v.I("i_funnel_updown_count"), ref f.funnel_coord_xy, ref f.funnel_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.funnel_peaks_xyz, f.funnel_peaks_xyz_count, ref f.funnel_peaks_xyz_parm, ref f.funnel_peaks_index_count, ref f.funnel_peaks_index_parm,
                            ref f.funnel_peaks_color, ref f.funnel_peaks_color_count, ref f.funnel_peaks_color_parm);
                        m.lines(f.funnel_lines_xyz, f.funnel_lines_xyz_count, ref f.funnel_lines_xyz_parm, ref f.funnel_lines_index_count, ref f.funnel_lines_index_parm,
                            ref f.funnel_lines_color, ref f.funnel_lines_color_count, ref f.funnel_lines_color_parm);
                        // The funnel's counts close its hand-off.
                        m.counts(f.funnel_triangles_xyz_count, f.funnel_coord_xy_count);
                    }
                }),
            new FigureEntry("Pillar", new FigureParm[] {
                    new FigureParm("r_rotate", 'f', "1"),
                    new FigureParm("tate_height", 'f', "2"),
                    new FigureParm("i_pillar_circle_count", 'i', "8"),
                    new FigureParm("i_pillar_en_top_count", 'i', "2"),
                    new FigureParm("i_pillar_tate_count", 'i', "4"),
                    new FigureParm("i_pillar_en_bottom_count", 'i', "2") },
                (v, m) =>
                {
                    // Six parameters: r_rotate 1, tate_height 2, and four counts: circle 8, en_top
                    // 2, tate 4 and en_bottom 2.
                    Pillar f = new Pillar();
                    m.figure = f;
                    // The four counts go to every call in one order, circle, en_top, tate,
                    // en_bottom, which is 8, 2, 4, 2 by default. The coord call also takes the
                    // peaks array and both floats, ahead of the counts.
                    f.ret_bool = m.step(ConstFigureData.pillar_peaks_xyz_generate(v.F("r_rotate"), v.F("tate_height"), v.I("i_pillar_circle_count"), v.I("i_pillar_en_top_count"), v.I("i_pillar_tate_count"), v.I("i_pillar_en_bottom_count"), ref f.pillar_peaks_xyz, ref f.pillar_peaks_xyz_count))
                        && m.step(ConstFigureData.pillar_lines_xyz_generate(f.pillar_peaks_xyz, v.I("i_pillar_circle_count"), v.I("i_pillar_en_top_count"), v.I("i_pillar_tate_count"), v.I("i_pillar_en_bottom_count"), ref f.pillar_lines_xyz, ref f.pillar_lines_xyz_count))
                        && m.step(ConstFigureData.pillar_triangles_xyz_generate(f.pillar_peaks_xyz, v.I("i_pillar_circle_count"), v.I("i_pillar_en_top_count"), v.I("i_pillar_tate_count"), v.I("i_pillar_en_bottom_count"), ref f.pillar_triangles_xyz, ref f.pillar_triangles_xyz_count))
                        && m.step(ConstFigureData.pillar_coord_xy_generate(f.pillar_peaks_xyz, v.F("r_rotate"), v.F("tate_height"), v.I("i_pillar_circle_count"), v.I("i_pillar_en_top_count"), v.I("i_pillar_tate_count"), v.I("i_pillar_en_bottom_count"), ref f.pillar_coord_xy, ref f.pillar_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.pillar_peaks_xyz, f.pillar_peaks_xyz_count, ref f.pillar_peaks_xyz_parm, ref f.pillar_peaks_index_count, ref f.pillar_peaks_index_parm,
                            ref f.pillar_peaks_color, ref f.pillar_peaks_color_count, ref f.pillar_peaks_color_parm);
                        m.lines(f.pillar_lines_xyz, f.pillar_lines_xyz_count, ref f.pillar_lines_xyz_parm, ref f.pillar_lines_index_count, ref f.pillar_lines_index_parm,
                            ref f.pillar_lines_color, ref f.pillar_lines_color_count, ref f.pillar_lines_color_parm);
                        // The pillar's triangle and coord counts go to m as the last step.
                        m.counts(f.pillar_triangles_xyz_count, f.pillar_coord_xy_count);
                    }
                }),
            new FigureEntry("Spherecoiledtube", new FigureParm[] {
                    new FigureParm("r_spherecoiledtube_circle", 'f', "5"),
                    new FigureParm("r_spherecoiledtube_tube", 'f', "0.5"),
                    new FigureParm("i_spherecoiledtube_circle", 'i', "8"),
                    new FigureParm("i_spherecoiledtube_all_updown_count", 'i', "4"),
                    new FigureParm("i_spherecoiledtube_tube", 'i', "8") },
                (v, m) =>
                {
                    // Five parameters: circle radius 5, tube radius 0.5 and counts circle 8,
                    // all_updown 4 and tube 8, with no height, unlike the coiled-cone tube.
                    Spherecoiledtube f = new Spherecoiledtube();
                    m.figure = f;
                    // Each call takes the counts in circle, all_updown, tube order. The coord call
                    // adds the peaks array and the tube radius only.
                    f.ret_bool = m.step(ConstFigureData.spherecoiledtube_peaks_xyz_generate(v.F("r_spherecoiledtube_circle"), v.F("r_spherecoiledtube_tube"), v.I("i_spherecoiledtube_circle"), v.I("i_spherecoiledtube_all_updown_count"), v.I("i_spherecoiledtube_tube"), ref f.spherecoiledtube_peaks_xyz, ref f.spherecoiledtube_peaks_xyz_count))
                        && m.step(ConstFigureData.spherecoiledtube_lines_xyz_generate(f.spherecoiledtube_peaks_xyz, v.I("i_spherecoiledtube_circle"), v.I("i_spherecoiledtube_all_updown_count"), v.I("i_spherecoiledtube_tube"), ref f.spherecoiledtube_lines_xyz, ref f.spherecoiledtube_lines_xyz_count))
                        && m.step(ConstFigureData.spherecoiledtube_triangles_xyz_generate(f.spherecoiledtube_peaks_xyz, v.I("i_spherecoiledtube_circle"), v.I("i_spherecoiledtube_all_updown_count"), v.I("i_spherecoiledtube_tube"), ref f.spherecoiledtube_triangles_xyz, ref f.spherecoiledtube_triangles_xyz_count))
                        && m.step(ConstFigureData.spherecoiledtube_coord_xy_generate(f.spherecoiledtube_peaks_xyz, v.F("r_spherecoiledtube_tube"), v.I("i_spherecoiledtube_circle"), v.I("i_spherecoiledtube_all_updown_count"), v.I("i_spherecoiledtube_tube"), ref f.spherecoiledtube_coord_xy, ref f.spherecoiledtube_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.spherecoiledtube_peaks_xyz, f.spherecoiledtube_peaks_xyz_count, ref f.spherecoiledtube_peaks_xyz_parm, ref f.spherecoiledtube_peaks_index_count, ref f.spherecoiledtube_peaks_index_parm,
                            ref f.spherecoiledtube_peaks_color, ref f.spherecoiledtube_peaks_color_count, ref f.spherecoiledtube_peaks_color_parm);
                        m.lines(f.spherecoiledtube_lines_xyz, f.spherecoiledtube_lines_xyz_count, ref f.spherecoiledtube_lines_xyz_parm, ref f.spherecoiledtube_lines_index_count, ref f.spherecoiledtube_lines_index_parm,
                            ref f.spherecoiledtube_lines_color, ref f.spherecoiledtube_lines_color_count, ref f.spherecoiledtube_lines_color_parm);
                        // The sphere-coiled tube's counts are handed to m after its peaks and
                        // lines.
                        m.counts(f.spherecoiledtube_triangles_xyz_count, f.spherecoiledtube_coord_xy_count);
                    }
                }),
            new FigureEntry("Straighttube", new FigureParm[] {
                    new FigureParm("r_rotate", 'f', "1"),
                    new FigureParm("tate_height", 'f', "2"),
                    new FigureParm("i_straighttube_circle_count", 'i', "8"),
                    new FigureParm("i_straighttube_tate_count", 'i', "4") },
                (v, m) =>
                {
                    // Four parameters: r_rotate 1, tate_height 2, i_straighttube_circle_count 8
                    // and i_straighttube_tate_count 4.
                    Straighttube f = new Straighttube();
                    m.figure = f;
                    // The coord generator here takes the two floats and two counts but no peaks
                    // array. The lines and triangles calls take the peaks and the two counts in
                    // circle-then-tate order.
                    f.ret_bool = m.step(ConstFigureData.straighttube_peaks_xyz_generate(v.F("r_rotate"), v.F("tate_height"), v.I("i_straighttube_circle_count"), v.I("i_straighttube_tate_count"), ref f.straighttube_peaks_xyz, ref f.straighttube_peaks_xyz_count))
                        && m.step(ConstFigureData.straighttube_lines_xyz_generate(f.straighttube_peaks_xyz, v.I("i_straighttube_circle_count"), v.I("i_straighttube_tate_count"), ref f.straighttube_lines_xyz, ref f.straighttube_lines_xyz_count))
                        && m.step(ConstFigureData.straighttube_triangles_xyz_generate(f.straighttube_peaks_xyz, v.I("i_straighttube_circle_count"), v.I("i_straighttube_tate_count"), ref f.straighttube_triangles_xyz, ref f.straighttube_triangles_xyz_count))
                        && m.step(ConstFigureData.straighttube_coord_xy_generate(v.F("r_rotate"), v.F("tate_height"), v.I("i_straighttube_circle_count"), v.I("i_straighttube_tate_count"), ref f.straighttube_coord_xy, ref f.straighttube_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.straighttube_peaks_xyz, f.straighttube_peaks_xyz_count, ref f.straighttube_peaks_xyz_parm, ref f.straighttube_peaks_index_count, ref f.straighttube_peaks_index_parm,
                            ref f.straighttube_peaks_color, ref f.straighttube_peaks_color_count, ref f.straighttube_peaks_color_parm);
                        m.lines(f.straighttube_lines_xyz, f.straighttube_lines_xyz_count, ref f.straighttube_lines_xyz_parm, ref f.straighttube_lines_index_count, ref f.straighttube_lines_index_parm,
                            ref f.straighttube_lines_color, ref f.straighttube_lines_color_count, ref f.straighttube_lines_color_parm);
                        // The straight tube's counts reach m last.
                        m.counts(f.straighttube_triangles_xyz_count, f.straighttube_coord_xy_count);
                    }
                }),
            new FigureEntry("Thincircleboard", new FigureParm[] {
                    new FigureParm("r_length", 'f', "2"),
                    new FigureParm("i_circle", 'i', "8"),
                    new FigureParm("i_en", 'i', "4") },
                (v, m) =>
                {
                    // Three parameters: r_length 2, i_circle 8 and i_en 4.
                    Thincircleboard f = new Thincircleboard();
                    m.figure = f;
                    // r_length goes to the peaks, triangles and coord calls but not to lines. Each
                    // call takes i_circle before i_en.
                    f.ret_bool = m.step(ConstFigureData.thincircleboard_peaks_xyz_generate(v.F("r_length"), v.I("i_circle"), v.I("i_en"), ref f.thincircleboard_peaks_xyz, ref f.thincircleboard_peaks_xyz_count))
                        && m.step(ConstFigureData.thincircleboard_lines_xyz_generate(f.thincircleboard_peaks_xyz, v.I("i_circle"), v.I("i_en"), ref f.thincircleboard_lines_xyz, ref f.thincircleboard_lines_xyz_count))
                        && m.step(ConstFigureData.thincircleboard_triangles_xyz_generate(f.thincircleboard_peaks_xyz, v.F("r_length"), v.I("i_circle"), v.I("i_en"), ref f.thincircleboard_triangles_xyz, ref f.thincircleboard_triangles_xyz_count))
                        && m.step(ConstFigureData.thincircleboard_coord_xy_generate(f.thincircleboard_peaks_xyz, v.F("r_length"), v.I("i_circle"), v.I("i_en"), ref f.thincircleboard_coord_xy, ref f.thincircleboard_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.thincircleboard_peaks_xyz, f.thincircleboard_peaks_xyz_count, ref f.thincircleboard_peaks_xyz_parm, ref f.thincircleboard_peaks_index_count, ref f.thincircleboard_peaks_index_parm,
                            ref f.thincircleboard_peaks_color, ref f.thincircleboard_peaks_color_count, ref f.thincircleboard_peaks_color_parm);
                        m.lines(f.thincircleboard_lines_xyz, f.thincircleboard_lines_xyz_count, ref f.thincircleboard_lines_xyz_parm, ref f.thincircleboard_lines_index_count, ref f.thincircleboard_lines_index_parm,
                            ref f.thincircleboard_lines_color, ref f.thincircleboard_lines_color_count, ref f.thincircleboard_lines_color_parm);
                        // The thin circle board's counts go to m only when the chain returned
                        // true.
                        m.counts(f.thincircleboard_triangles_xyz_count, f.thincircleboard_coord_xy_count);
                    }
                }),
            new FigureEntry("Trianglefunnel", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("parm_r", 'f', "4"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False") },
                (v, m) =>
                {
                    // Three parameters: upper True, parm_r 4 and LengthIsGaisetsu False. Its
                    // parm_r default is 4, not the 2 used by the other LengthIsGaisetsu figures.
                    Trianglefunnel f = new Trianglefunnel();
                    m.figure = f;
                    // The peaks call takes upper, parm_r and LengthIsGaisetsu before the
                    // gaisetsu_r and naisetsu_r refs. upper is passed again only to the triangles
                    // call; the lines and coord calls never see it.
                    f.ret_bool = m.step(ConstFigureData.trianglefunnel_peaks_xyz_generate(v.B("upper"), v.F("parm_r"), v.B("LengthIsGaisetsu"), ref f.gaisetsu_r, ref f.naisetsu_r, ref f.trianglefunnel_peaks_xyz, ref f.trianglefunnel_peaks_xyz_count))
                        && m.step(ConstFigureData.trianglefunnel_lines_xyz_generate(f.trianglefunnel_peaks_xyz, ref f.trianglefunnel_lines_xyz, ref f.trianglefunnel_lines_xyz_count))
                        && m.step(ConstFigureData.trianglefunnel_triangles_xyz_generate(v.B("upper"), f.trianglefunnel_peaks_xyz, ref f.trianglefunnel_triangles_xyz, ref f.trianglefunnel_triangles_xyz_count))
                        && m.step(ConstFigureData.trianglefunnel_coord_xy_generate(ref f.trianglefunnel_coord_xy, ref f.trianglefunnel_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.trianglefunnel_peaks_xyz, f.trianglefunnel_peaks_xyz_count, ref f.trianglefunnel_peaks_xyz_parm, ref f.trianglefunnel_peaks_index_count, ref f.trianglefunnel_peaks_index_parm,
                            ref f.trianglefunnel_peaks_color, ref f.trianglefunnel_peaks_color_count, ref f.trianglefunnel_peaks_color_parm);
                        m.lines(f.trianglefunnel_lines_xyz, f.trianglefunnel_lines_xyz_count, ref f.trianglefunnel_lines_xyz_parm, ref f.trianglefunnel_lines_index_count, ref f.trianglefunnel_lines_index_parm,
                            ref f.trianglefunnel_lines_color, ref f.trianglefunnel_lines_color_count, ref f.trianglefunnel_lines_color_parm);
                        // The triangle funnel's counts go to m as plain values.
                        m.counts(f.trianglefunnel_triangles_xyz_count, f.trianglefunnel_coord_xy_count);
                    }
                }),
            new FigureEntry("both_Cone", new FigureParm[] {
                    new FigureParm("upper", 'b', "True"),
                    new FigureParm("r_both_cone_rotate", 'f', "1"),
                    new FigureParm("both_cone_first_height", 'f', "2"),
                    new FigureParm("both_cone_second_height", 'f', "1"),
                    new FigureParm("i_both_cone_circle_count", 'i', "8"),
                    new FigureParm("i_both_cone_updown_first_count", 'i', "4"),
                    new FigureParm("i_both_cone_updown_second_count", 'i', "3") },
                (v, m) =>
                {
                    // Seven parameters: upper True, the rotation radius 1, two heights (first 2,
                    // second 1) and three counts (circle 8, updown first 4, updown second 3).
                    both_Cone f = new both_Cone();
                    m.figure = f;
                    // The lines and triangles calls get upper, the peaks array and only the second
                    // height, then the three counts. The coord call gets upper, the radius and
                    // both heights but no peaks array. Each call takes the counts in circle,
                    // first, second order: 8, 4, 3 by default.
                    f.ret_bool = m.step(ConstFigureData.both_cone_peaks_xyz_generate(v.B("upper"), v.F("r_both_cone_rotate"), v.F("both_cone_first_height"), v.F("both_cone_second_height"), v.I("i_both_cone_circle_count"), v.I("i_both_cone_updown_first_count"), v.I("i_both_cone_updown_second_count"), ref f.both_cone_peaks_xyz, ref f.both_cone_peaks_xyz_count))
                        && m.step(ConstFigureData.both_cone_lines_xyz_generate(v.B("upper"), f.both_cone_peaks_xyz, v.F("both_cone_second_height"), v.I("i_both_cone_circle_count"), v.I("i_both_cone_updown_first_count"), v.I("i_both_cone_updown_second_count"), ref f.both_cone_lines_xyz, ref f.both_cone_lines_xyz_count))
                        && m.step(ConstFigureData.both_cone_triangles_xyz_generate(v.B("upper"), f.both_cone_peaks_xyz, v.F("both_cone_second_height"), v.I("i_both_cone_circle_count"), v.I("i_both_cone_updown_first_count"), v.I("i_both_cone_updown_second_count"), ref f.both_cone_triangles_xyz, ref f.both_cone_triangles_xyz_count))
                        && m.step(ConstFigureData.both_cone_coord_xy_generate(v.B("upper"), v.F("r_both_cone_rotate"), v.F("both_cone_first_height"), v.F("both_cone_second_height"), v.I("i_both_cone_circle_count"), v.I("i_both_cone_updown_first_count"), v.I("i_both_cone_updown_second_count"), ref f.both_cone_coord_xy, ref f.both_cone_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.both_cone_peaks_xyz, f.both_cone_peaks_xyz_count, ref f.both_cone_peaks_xyz_parm, ref f.both_cone_peaks_index_count, ref f.both_cone_peaks_index_parm,
                            ref f.both_cone_peaks_color, ref f.both_cone_peaks_color_count, ref f.both_cone_peaks_color_parm);
                        m.lines(f.both_cone_lines_xyz, f.both_cone_lines_xyz_count, ref f.both_cone_lines_xyz_parm, ref f.both_cone_lines_index_count, ref f.both_cone_lines_index_parm,
                            ref f.both_cone_lines_color, ref f.both_cone_lines_color_count, ref f.both_cone_lines_color_parm);
                        // The double cone's triangle and coord counts close its hand-off.
                        m.counts(f.both_cone_triangles_xyz_count, f.both_cone_coord_xy_count);
                    }
                }),
            new FigureEntry("mixed_Thincircleboard", new FigureParm[] {
                    new FigureParm("r_length", 'f', "2"),
                    new FigureParm("i_circle", 'i', "8"),
                    new FigureParm("i_en", 'i', "4"),
                    new FigureParm("i_rot", 'i', "4") },
                (v, m) =>
                {
                    // Four parameters: r_length 2, i_circle 8, i_en 4 and i_rot 4; i_rot is what
                    // this entry adds to the thin circle board's set.
                    mixed_Thincircleboard f = new mixed_Thincircleboard();
                    m.figure = f;
                    // All four calls take i_circle, i_en and i_rot in that order. r_length goes to
                    // the peaks, triangles and coord calls, and both triangles and coord read the
                    // peaks array first.
                    f.ret_bool = m.step(ConstFigureData.mixed_thincircleboard_peaks_xyz_generate(v.F("r_length"), v.I("i_circle"), v.I("i_en"), v.I("i_rot"), ref f.mixed_thincircleboard_peaks_xyz, ref f.mixed_thincircleboard_peaks_xyz_count))
                        && m.step(ConstFigureData.mixed_thincircleboard_lines_xyz_generate(f.mixed_thincircleboard_peaks_xyz, v.I("i_circle"), v.I("i_en"), v.I("i_rot"), ref f.mixed_thincircleboard_lines_xyz, ref f.mixed_thincircleboard_lines_xyz_count))
                        && m.step(ConstFigureData.mixed_thincircleboard_triangles_xyz_generate(f.mixed_thincircleboard_peaks_xyz, v.F("r_length"), v.I("i_circle"), v.I("i_en"), v.I("i_rot"), ref f.mixed_thincircleboard_triangles_xyz, ref f.mixed_thincircleboard_triangles_xyz_count))
                        && m.step(ConstFigureData.mixed_thincircleboard_coord_xy_generate(f.mixed_thincircleboard_peaks_xyz, v.F("r_length"), v.I("i_circle"), v.I("i_en"), v.I("i_rot"), ref f.mixed_thincircleboard_coord_xy, ref f.mixed_thincircleboard_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.mixed_thincircleboard_peaks_xyz, f.mixed_thincircleboard_peaks_xyz_count, ref f.mixed_thincircleboard_peaks_xyz_parm, ref f.mixed_thincircleboard_peaks_index_count, ref f.mixed_thincircleboard_peaks_index_parm,
                            ref f.mixed_thincircleboard_peaks_color, ref f.mixed_thincircleboard_peaks_color_count, ref f.mixed_thincircleboard_peaks_color_parm);
                        m.lines(f.mixed_thincircleboard_lines_xyz, f.mixed_thincircleboard_lines_xyz_count, ref f.mixed_thincircleboard_lines_xyz_parm, ref f.mixed_thincircleboard_lines_index_count, ref f.mixed_thincircleboard_lines_index_parm,
                            ref f.mixed_thincircleboard_lines_color, ref f.mixed_thincircleboard_lines_color_count, ref f.mixed_thincircleboard_lines_color_parm);
                        // The mixed circle board's counts go to m on success only.
                        m.counts(f.mixed_thincircleboard_triangles_xyz_count, f.mixed_thincircleboard_coord_xy_count);
                    }
                }),
            new FigureEntry("mixed_Thinsquareboard", new FigureParm[] {
                    new FigureParm("r_length", 'f', "2"),
                    new FigureParm("LengthIsGaisetsu", 'b', "False"),
                    new FigureParm("i_rot", 'i', "4") },
                (v, m) =>
                {
                    // Three parameters: r_length 2, LengthIsGaisetsu False and i_rot 4.
                    mixed_Thinsquareboard f = new mixed_Thinsquareboard();
                    m.figure = f;
                    // Although it reads LengthIsGaisetsu, this peaks call passes no gaisetsu_r or
                    // naisetsu_r refs, only r_length, the flag, i_rot and its two output refs. The
                    // other three calls take just the peaks array and their own outputs.
                    f.ret_bool = m.step(ConstFigureData.mixed_thinsquareboard_peaks_xyz_generate(v.F("r_length"), v.B("LengthIsGaisetsu"), v.I("i_rot"), ref f.mixed_thinsquareboard_peaks_xyz, ref f.mixed_thinsquareboard_peaks_xyz_count))
                        && m.step(ConstFigureData.mixed_thinsquareboard_lines_xyz_generate(f.mixed_thinsquareboard_peaks_xyz, ref f.mixed_thinsquareboard_lines_xyz, ref f.mixed_thinsquareboard_lines_xyz_count))
                        && m.step(ConstFigureData.mixed_thinsquareboard_triangles_xyz_generate(f.mixed_thinsquareboard_peaks_xyz, ref f.mixed_thinsquareboard_triangles_xyz, ref f.mixed_thinsquareboard_triangles_xyz_count))
                        && m.step(ConstFigureData.mixed_thinsquareboard_coord_xy_generate(f.mixed_thinsquareboard_peaks_xyz, ref f.mixed_thinsquareboard_coord_xy, ref f.mixed_thinsquareboard_coord_xy_count));
                    if (f.ret_bool)
                    {
                        m.peaks(f.mixed_thinsquareboard_peaks_xyz, f.mixed_thinsquareboard_peaks_xyz_count, ref f.mixed_thinsquareboard_peaks_xyz_parm, ref f.mixed_thinsquareboard_peaks_index_count, ref f.mixed_thinsquareboard_peaks_index_parm,
                            ref f.mixed_thinsquareboard_peaks_color, ref f.mixed_thinsquareboard_peaks_color_count, ref f.mixed_thinsquareboard_peaks_color_parm);
                        m.lines(f.mixed_thinsquareboard_lines_xyz, f.mixed_thinsquareboard_lines_xyz_count, ref f.mixed_thinsquareboard_lines_xyz_parm, ref f.mixed_thinsquareboard_lines_index_count, ref f.mixed_thinsquareboard_lines_index_parm,
                            ref f.mixed_thinsquareboard_lines_color, ref f.mixed_thinsquareboard_lines_color_count, ref f.mixed_thinsquareboard_lines_color_parm);
                        // The last entry's counts are handed to m in the same triangle-then-coord
                        // order as every other entry.
                        m.counts(f.mixed_thinsquareboard_triangles_xyz_count, f.mixed_thinsquareboard_coord_xy_count);
                    }
                })
        };

        /// <summary>
        /// Linear search over figures, comparing names with string ==, which is ordinal and
        /// case-sensitive. find("Torus") returns the Torus entry, while find("torus") and
        /// find(null) return null. The scan makes at most as many comparisons as there are entries,
        /// 40 here.
        /// </summary>
        public static FigureEntry find(string name)
        {
            foreach (FigureEntry entry in figures)
            {
                // The first match wins, so if two entries shared a name the later could never be
                // found.
                if (entry.name == name)
                {
                    return entry;
                }
            }
            // An unknown name yields null, not an exception, so a caller must check the result
            // before using the entry.
            return null;
        }
    }
}
