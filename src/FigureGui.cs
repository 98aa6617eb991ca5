/*
 * The window lists every catalog figure by name, and choosing one rebuilds the parameter column
 * from that figure's parms. Generate reads the boxes back as strings and has
 * FigureMaker.check_values convert them. When they pass, it has the one shared FigureMaker build
 * the figure and hands its native peak and line buffers to the screen. Each build disposes the
 * figure before it, and closing the form disposes the last one. The status line shows the four
 * float counts, the first generator that returned false, or the exception text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GameScreenCommon;

namespace FigureGui
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }

    /// <summary>
    /// The main window: the figure list, one box per value of the chosen figure, Generate, the
    /// screen and a status line with the float counts.
    /// </summary>
    internal sealed class MainForm : Form
    {
        ListBox figure_list = new ListBox();
        TableLayoutPanel parm_panel = new TableLayoutPanel();
        Button generate_button = new Button();
        Label status_line = new Label();
        GameScreen screen = new GameScreen();
        /// <summary>
        /// Index i of this array always matches chosen.parms[i], which lets typed_values hand
        /// check_values one string per parm in order.
        /// </summary>
        Control[] parm_boxes = new Control[0];
        /// <summary>
        /// Kept for the window's life, so the native buffers of the figure on screen stay owned
        /// here until the next build or close.
        /// </summary>
        FigureMaker maker = new FigureMaker();

        public MainForm()
        {
            Text = "GraphicFigureTest";
            ClientSize = new Size(1000, 700);

            Panel side = new Panel();
            side.Dock = DockStyle.Left;
            side.Width = 320;

            figure_list.Dock = DockStyle.Top;
            figure_list.Height = 300;
            // Drawn by hand with room below the text: Mono's own drawing cuts off the underscores.
            figure_list.DrawMode = DrawMode.OwnerDrawFixed;
            // The extra 4 pixels are the room below the text that figure_list_DrawItem draws into.
            figure_list.ItemHeight = figure_list.Font.Height + 4;
            figure_list.DrawItem += figure_list_DrawItem;
            foreach (FigureEntry entry in FigureCatalog.figures)
            {
                figure_list.Items.Add(entry.name);
            }
            figure_list.SelectedIndexChanged += figure_list_SelectedIndexChanged;

            parm_panel.Dock = DockStyle.Fill;
            parm_panel.ColumnCount = 2;
            parm_panel.AutoScroll = true;

            generate_button.Text = "Generate";
            generate_button.Dock = DockStyle.Bottom;
            generate_button.Click += generate_button_Click;

            // The Fill panel is added before the Top list and the Bottom button, so WinForms docks
            // the edges first and the panel takes the space that remains.
            side.Controls.Add(parm_panel);
            side.Controls.Add(generate_button);
            side.Controls.Add(figure_list);

            status_line.Dock = DockStyle.Bottom;
            status_line.Height = 24;
            screen.Dock = DockStyle.Fill;

            // Same rule as the side panel: the Fill screen goes in first, so the side panel and
            // status line claim their edges before it.
            Controls.Add(screen);
            Controls.Add(side);
            Controls.Add(status_line);

            FormClosed += delegate { maker.Dispose(); };
            // This assignment fires figure_list_SelectedIndexChanged, which builds the first
            // figure's boxes, so it must follow the handler hookup and needs a non-empty catalog.
            figure_list.SelectedIndex = 0;
        }

        FigureEntry chosen
        {
            // The list was filled from the catalog in order, so a list position is a catalog
            // index.
            get { return FigureCatalog.figures[figure_list.SelectedIndex]; }
        }

        void figure_list_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, FigureCatalog.figures[e.Index].name, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
        }

        void figure_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            parm_panel.Controls.Clear();
            parm_boxes = new Control[chosen.parms.Length];
            for (int i = 0; i < parm_boxes.Length; i++)
            {
                FigureParm p = chosen.parms[i];
                // A check box carries its own name, so column 0 gets an empty Label to keep the
                // row aligned. Other kinds get a name label and a TextBox holding the working
                // value.
                if (p.kind == 'b')
                {
                    CheckBox check = new CheckBox();
                    check.Text = p.name;
                    check.Checked = bool.Parse(p.value);
                    check.AutoSize = true;
                    parm_boxes[i] = check;
                    parm_panel.Controls.Add(new Label(), 0, i);
                }
                else
                {
                    Label label = new Label();
                    label.Text = p.name;
                    label.AutoSize = true;
                    TextBox box = new TextBox();
                    box.Text = p.value;
                    parm_boxes[i] = box;
                    parm_panel.Controls.Add(label, 0, i);
                }
                parm_panel.Controls.Add(parm_boxes[i], 1, i);
            }
        }

        /// <summary>
        /// The values of the boxes, as FigureMaker.check_values takes them.
        /// </summary>
        string[] typed_values()
        {
            string[] typed = new string[parm_boxes.Length];
            for (int i = 0; i < parm_boxes.Length; i++)
            {
                CheckBox check = parm_boxes[i] as CheckBox;
                // Checked.ToString() gives "True" or "False", which check_values reads back with
                // bool.Parse.
                typed[i] = check != null ? check.Checked.ToString() : parm_boxes[i].Text;
            }
            return typed;
        }

        unsafe void generate_button_Click(object sender, EventArgs e)
        {
            FigureValues v = FigureMaker.check_values(chosen, typed_values());
            if (v == null)
            {
                // A refused box leaves the screen and the previous build untouched.
                return;
            }
            // The screen is cleared first, so a build that fails or throws leaves it blank rather
            // than showing the previous figure.
            screen.clear_figure();
            try
            {
                if (maker.build_figure(chosen, v))
                {
                    // show_figure copies the buffers into managed arrays at once, so the maker may
                    // free them at the next build.
                    screen.show_figure(maker.peaks_parm, maker.peaks_color_parm, maker.peaks_count,
                                       maker.lines_parm, maker.lines_color_parm, maker.lines_count);
                    status_line.Text = chosen.name + "  peaks " + maker.peaks_count + " / lines " + maker.lines_count
                                     + " / triangles " + maker.triangles_count + " / coords " + maker.coord_count;
                }
                else
                {
                    status_line.Text = chosen.name + ": " + maker.failed + " returned false";
                }
            }
            catch (Exception ex)
            {
                status_line.Text = chosen.name + ": " + ex.GetType().Name + " " + ex.Message;
            }
        }
    }
}
