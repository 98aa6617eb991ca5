/*
 * Exercises the window, input parsing, figure generation, colour spreading and buffer release
 * around the figure code. close_message_box runs a call under a WinForms timer so that a modal box
 * raised by the call gets closed and its caption returned. Module1.buffer_count is read before and
 * after each build. Equal counts show that closing or disposing released every buffer the build
 * took.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FigureGui;
using Xunit;

namespace GraphicFigureTest.Tests
{
    public unsafe class StartTests
    {
        /// <summary>
        /// Runs the call with a timer that, ticking inside a message box's modal loop, closes the
        /// box; returns the box's caption, or null when no box showed.
        /// </summary>
        static string close_message_box(Action call)
        {
            string caption = null;
            // A Forms timer ticks through the thread's message loop, which a modal box keeps
            // pumping while the call blocks.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // Copying the forms first keeps the loop valid while Close removes them from
                    // OpenForms; caption ends as the last one closed.
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        caption = form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                call();
            }
            // Disposing the timer stops it, so no later tick touches other tests.
            return caption;
        }

        /// <summary>
        /// Depth first, each control yielded before its children, so nested controls are found.
        /// </summary>
        static IEnumerable<Control> all_controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in all_controls(c))
                {
                    yield return inner;
                }
            }
        }

        [Fact]
        public void the_window_draws_the_chosen_figure_and_releases_it_when_closed()
        {
            // Only the difference from this baseline is asserted, so earlier allocations do not
            // matter.
            int before = Module1.buffer_count;
            using (MainForm window = new MainForm())
            {
                window.Show();
                ListBox figures = all_controls(window).OfType<ListBox>().Single();
                // The list index is taken from the catalog position, so the list must follow
                // catalog order.
                figures.SelectedIndex = Array.FindIndex(FigureCatalog.figures, f => f.name == "Funnel");
                all_controls(window).OfType<Button>().Single(b => b.Text == "Generate").PerformClick();
                // The status line is the one label docked at the bottom.
                Label status = all_controls(window).OfType<Label>().Single(l => l.Dock == DockStyle.Bottom);
                Assert.Equal("Funnel  peaks 99 / lines 384 / triangles 1008 / coords 672", status.Text);
                // Generating Funnel takes six buffers.
                Assert.Equal(before + 6, Module1.buffer_count);
                window.Close();
            }
            // Closing and disposing the window must bring the count back to the baseline.
            Assert.Equal(before, Module1.buffer_count);
        }

        [Fact]
        public void typed_numbers_are_checked()
        {
            int count = 0;
            float size = 0;
            bool ok = false;
            // Surrounding spaces are accepted and no box appears.
            Assert.Null(close_message_box(() => ok = FigureUtilCommon.ParseCheckInt32(" 12 ", ref count)));
            Assert.True(ok);
            Assert.Equal(12, count);
            // Exponent notation parses: 1.5e-1 gives 0.15.
            Assert.Null(close_message_box(() => ok = FigureUtilCommon.ParseCheckFloat("1.5e-1", ref size)));
            Assert.True(ok);
            Assert.Equal(0.15f, size);
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under a culture whose decimal separator is a comma, "1.5" still reads as 1.5;
                // finally restores the culture for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.True(FigureUtilCommon.ParseCheckFloat("1.5", ref size));
                Assert.Equal(1.5f, size);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            // Blank input shows the check box and returns false.
            Assert.Equal("入力チェック", close_message_box(() => ok = FigureUtilCommon.ParseCheckInt32("  ", ref count)));
            Assert.False(ok);
            // A space inside the number is refused.
            Assert.Equal("入力チェック", close_message_box(() => ok = FigureUtilCommon.ParseCheckFloat("1 5", ref size)));
            Assert.False(ok);
        }

        [Fact]
        public void a_refused_box_builds_nothing()
        {
            FigureEntry funnel = FigureCatalog.find("Funnel");
            // The figure already shown must survive a refused check.
            using (Shape shown = new Shape("Straighttube"))
            {
                FigureValues v = new FigureValues();
                // The empty fourth value raises the box and leaves v null.
                Assert.Equal("入力チェック", close_message_box(() => v = FigureMaker.check_values(funnel, new[] { "True", "1", "2", "", "4" })));
                Assert.Null(v);
                Assert.IsType<Straighttube>(shown.maker.figure);
            }
        }

        [Fact]
        public void a_generator_returning_false_is_named_and_nothing_is_handed_on()
        {
            FigureEntry tubes = FigureCatalog.find("sphered_Tubes");
            // Defaults everywhere except ido_mawari_count set to 2, which the generator rejects.
            string[] typed = tubes.parms.Select(p => p.name == "ido_mawari_count" ? "2" : p.value).ToArray();
            using (FigureMaker maker = new FigureMaker())
            {
                Assert.False(maker.build_figure(tubes, FigureMaker.check_values(tubes, typed)));
                // failed holds the name of the generator that returned false.
                Assert.Equal("sphered_tubes_peaks_xyz_generate", maker.failed);
                Assert.False(((sphered_Tubes)maker.figure).ret_bool);
                // A failed build hands on neither peaks nor lines.
                Assert.True(maker.peaks_parm == null && maker.lines_parm == null);
            }
        }

        [Fact]
        public void colours_are_spread_over_the_slots()
        {
            float[][] palette = { new float[] { 1, 0, 0, 1 }, new float[] { 0, 1, 0, 1 }, new float[] { 0, 0, 1, 1 } };
            float[][] color = null;
            int color_count = 0;
            // Seven slots cycle through three colours, giving 7 × 4 = 28 floats.
            Assert.True(FigureUtilCommon.ColorDispatch(7, palette, ref color, ref color_count));
            Assert.Equal(28, color_count);
            Assert.Equal(new[] { palette[0], palette[1], palette[2], palette[0], palette[1], palette[2], palette[0] }, color);

            FigureUtilCommon.ColorDispatch(2, null, ref color, ref color_count);
            // With no palette each slot gets grey with alpha 0.
            Assert.Equal(new[] { new[] { 0.5f, 0.5f, 0.5f, 0f }, new[] { 0.5f, 0.5f, 0.5f, 0f } }, color);
            FigureUtilCommon.ColorDispatch(1, new float[0][], ref color, ref color_count);
            // An empty palette gives white with alpha 0.
            Assert.Equal(new[] { new[] { 1f, 1f, 1f, 0f } }, color);
        }

        [Fact]
        public void the_hand_off_copies_the_lines_and_dispose_releases_them()
        {
            int before = Module1.buffer_count;
            // The shape is disposed by hand below so the count can be checked at each step.
            Shape pillar = new Shape("Pillar");
            Pillar f = (Pillar)pillar.holder;
            Assert.Equal(before + 6, Module1.buffer_count);

            // The stored lines match the native buffer's contents.
            Assert.Equal(pillar.stored("pillar_lines_xyz"), Shape.native(f.pillar_lines_xyz_parm, f.pillar_lines_xyz_count));
            // Three floats per point and one index per point.
            Assert.Equal(f.pillar_lines_xyz_count / 3, f.pillar_lines_index_count);
            for (int i = 0; i < f.pillar_lines_index_count; i++)
            {
                Assert.Equal(i, f.pillar_lines_index_parm[i]);
            }
            // Four colour floats per index; element 4 is the first component of the second colour.
            Assert.Equal(f.pillar_lines_index_count * 4, f.pillar_lines_color_count);
            Assert.Equal(f.pillar_lines_color[1][0], f.pillar_lines_color_parm[4]);

            pillar.Dispose();
            Assert.Equal(before, Module1.buffer_count);
            // Disposing the figure after the shape releases nothing more.
            f.Dispose();
            Assert.Equal(before, Module1.buffer_count);
        }
    }
}
