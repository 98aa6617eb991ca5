// GameScreen is a stand-in for the program's 3D renderer, which is not rebuilt here: it draws the
// lines of a figure from their native buffers in their colours, and its peaks as dots, in a fixed
// oblique view scaled to fit. Triangles and textures are not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GameScreenCommon
{
    public class GameScreen : Control
    {
        // Fixed view: turned 30 degrees about y, then tipped 20 degrees about x.
        static readonly double cos_y = Math.Cos(Math.PI / 6), sin_y = Math.Sin(Math.PI / 6);
        static readonly double cos_x = Math.Cos(Math.PI / 9), sin_x = Math.Sin(Math.PI / 9);

        float[] peaks_xy;
        Color[] peaks_colors;
        float[] lines_xy;
        Color[] lines_colors;

        public GameScreen()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        /// <summary>
        /// Reads the peaks and lines (count floats, 3 a point) and their colours (4 floats a
        /// point) from the native buffers; the buffers may be released afterwards.
        /// </summary>
        public unsafe void show_figure(float* peaks, float* peaks_color, int peaks_count,
                                       float* lines, float* lines_color, int lines_count)
        {
            peaks_xy = project(peaks, peaks_count / 3);
            peaks_colors = colors(peaks_color, peaks_count / 3);
            lines_xy = project(lines, lines_count / 3);
            lines_colors = colors(lines_color, lines_count / 3);
            Invalidate();
        }

        public void clear_figure()
        {
            peaks_xy = null;
            lines_xy = null;
            Invalidate();
        }

        static unsafe float[] project(float* xyz, int points)
        {
            float[] xy = new float[points * 2];
            for (int i = 0; i < points; i++)
            {
                double x = xyz[i * 3], y = xyz[i * 3 + 1], z = xyz[i * 3 + 2];
                double z1 = z * cos_y - x * sin_y;
                xy[i * 2] = (float)(x * cos_y + z * sin_y);
                xy[i * 2 + 1] = (float)(y * cos_x - z1 * sin_x);
            }
            return xy;
        }

        static unsafe Color[] colors(float* rgba, int points)
        {
            Color[] c = new Color[points];
            for (int i = 0; i < points; i++)
            {
                c[i] = Color.FromArgb(level(rgba[i * 4]), level(rgba[i * 4 + 1]), level(rgba[i * 4 + 2]));
            }
            return c;
        }

        static int level(float f)
        {
            return (int)(Math.Max(0f, Math.Min(1f, f)) * 255);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (peaks_xy == null || peaks_xy.Length == 0)
            {
                return;
            }
            float min_x = float.MaxValue, min_y = float.MaxValue, max_x = float.MinValue, max_y = float.MinValue;
            for (int i = 0; i < peaks_xy.Length; i += 2)
            {
                min_x = Math.Min(min_x, peaks_xy[i]);
                max_x = Math.Max(max_x, peaks_xy[i]);
                min_y = Math.Min(min_y, peaks_xy[i + 1]);
                max_y = Math.Max(max_y, peaks_xy[i + 1]);
            }
            float scale = Math.Min((Width - 20) / Math.Max(max_x - min_x, 1e-6f),
                                   (Height - 20) / Math.Max(max_y - min_y, 1e-6f));
            float centre_x = Width / 2f - scale * (min_x + max_x) / 2;
            float centre_y = Height / 2f + scale * (min_y + max_y) / 2;

            for (int i = 0; i + 1 < lines_colors.Length; i += 2)
            {
                using (Pen pen = new Pen(lines_colors[i]))
                {
                    e.Graphics.DrawLine(pen,
                        centre_x + scale * lines_xy[i * 2], centre_y - scale * lines_xy[i * 2 + 1],
                        centre_x + scale * lines_xy[i * 2 + 2], centre_y - scale * lines_xy[i * 2 + 3]);
                }
            }
            for (int i = 0; i < peaks_colors.Length; i++)
            {
                using (SolidBrush brush = new SolidBrush(peaks_colors[i]))
                {
                    e.Graphics.FillRectangle(brush, centre_x + scale * peaks_xy[i * 2] - 1.5f,
                                             centre_y - scale * peaks_xy[i * 2 + 1] - 1.5f, 3, 3);
                }
            }
        }
    }
}
