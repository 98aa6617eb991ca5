/*
 * Builds normalized 2D coordinates for every triangle of a bowl mesh from its 3D peak points, and
 * wraps the ConstFigureCommon helpers that produce half-sphere bowl peaks. The coordinate method
 * reads one meridian of the peaks, which is column 0 of each ring. It turns the 3D distances
 * between successive rings into arc lengths and sets y to the cumulative arc length divided by the
 * total; x comes from the column index over the column count. Groups 0 and 1 hold a fan and a ring
 * strip, in opposite order for the two branches. Groups 2 and 3 repeat them with x taken as 0.5
 * minus the value and with the vertex order reversed. The count output grows by six floats per
 * triangle.
 */
using System;
using System.Windows.Forms;


namespace GraphicFigureTest
{
    sealed internal partial class ConstFigureData
    {
        #region public static bool parabolabowl_coord_xy_generate

        /// <summary>
        /// Fills parabolabowl_coord_xy[group][row][column][triangle][vertex] with float pairs. With
        /// upper_bool true, peaks[0][0][0] is the apex and peaks[1][i][0] are the rings going out
        /// from it. With upper_bool false, peaks[0][i][0] are the rings and peaks[1][0][0] is the
        /// end point after the last ring. An i_parabolabowl_updown_count of 0 makes new float[-1]
        /// throw. A count of 1 leaves the strip groups with zero rows.
        /// </summary>
        public static bool parabolabowl_coord_xy_generate(
            bool upper_bool, float[][][][] parabolabowl_peaks_xyz, float r_parabolabowl_rotate, float parabolabowl_height, int i_parabolabowl_circle_count, int i_parabolabowl_updown_count,
            ref float[][][][][][] parabolabowl_coord_xy, ref int parabolabowl_coord_xy_count
        )
        {
            bool flag = true;
            int i = 0; int j = 0; int k = 0;
            float r = 0; float h = 0; float dz = 0; float r_full = 0;
            // Both operands are widened to double before dividing. For a circle count of 0 the
            // angle is therefore infinity rather than an exception, the per-row arrays get length
            // zero, and no column loop runs.
            const float PI2 = (float)(Math.PI * 2);
            // This is the angle between neighbouring columns; a count of 8 gives π/4.
            float f_angle = (float)((double)PI2 / i_parabolabowl_circle_count);

            // The count is reset because every triangle adds 6 to it. For example, the upper
            // branch with 4 columns and 3 rings gives two fans of 4×6 = 48 floats plus two strips
            // of 2 rows×4 columns×2 triangles×6 = 192, for 240 in total.
            parabolabowl_coord_xy_count = 0;

            if (upper_bool == true)
            {
                r_full = 0;
                // h, r and dz hold the x, y and z differences between the apex and ring 0, column
                // 0. Their Euclidean length is the first arc segment.
                h = parabolabowl_peaks_xyz[0][0][0][0] - parabolabowl_peaks_xyz[1][0][0][0];
                r = parabolabowl_peaks_xyz[0][0][0][1] - parabolabowl_peaks_xyz[1][0][0][1];
                dz = parabolabowl_peaks_xyz[0][0][0][2] - parabolabowl_peaks_xyz[1][0][0][2];
                float parabolabowl_height_abs = (float)(Math.Sqrt((double)(h * h + r * r + dz * dz)));
                r_full = r_full + parabolabowl_height_abs;

                // Holds one entry per gap between consecutive rings, so updown−1 entries.
                float[] r_parabolabowl_height_abs = new float[i_parabolabowl_updown_count - 1];

                // proportion

                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    // Adds the gap between ring i and ring i+1 to r_full, so r_full spans from the
                    // apex to the last ring. For example, an apex segment of 1 and gaps of 2 and 1
                    // give r_full = 4, and the ring y values become 0.25, 0.75 and 1.
                    h = parabolabowl_peaks_xyz[1][i][0][0] - parabolabowl_peaks_xyz[1][i + 1][0][0];
                    r = parabolabowl_peaks_xyz[1][i][0][1] - parabolabowl_peaks_xyz[1][i + 1][0][1];
                    dz = parabolabowl_peaks_xyz[1][i][0][2] - parabolabowl_peaks_xyz[1][i + 1][0][2];
                    r_parabolabowl_height_abs[i] = (float)(Math.Sqrt((double)(h * h + r * r + dz * dz)));
                    r_full = r_full + r_parabolabowl_height_abs[i];
                }
                // Every y value is multiplied by this inverse. If all points coincide, r_full is 0
                // and the rate becomes infinity.
                float proportion_rate_r_full = 1 / r_full;

                parabolabowl_coord_xy = new float[4][][][][][];

                int n = 0;

                // X and Z give the distance R of ring 0 from the y axis.
                float X = parabolabowl_peaks_xyz[1][0][0][0];
                float Z = (parabolabowl_peaks_xyz[1][0][0][2]);
                float n1_n2_abs = (float)Math.Sqrt(Z * Z + X * X);
                // The chord between neighbouring columns is 2R·sin(f_angle/2), and the full value
                // is that chord times the column count. Because of this, x = chord·j/full reduces
                // to j/count; with 4 columns and j = 1, x is 0.25. If X and Z are both 0, the
                // chord is 0, the rate is infinite and x becomes NaN.
                float f_cos_n1_n2 = 2 * n1_n2_abs * (float)Math.Sin(f_angle / 2);
                float n1_n2_abs_full = f_cos_n1_n2 * (i_parabolabowl_circle_count);
                float proportion_rate_n1_n2_abs_full = 1 / n1_n2_abs_full;

                // A fan has a single row: one triangle per column around the apex.
                parabolabowl_coord_xy[n] = new float[1][][][][];
                parabolabowl_coord_xy[n][0] = new float[i_parabolabowl_circle_count][][][];
                for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                {
                    // Both rim vertices lie on ring 0, at y = apex segment / r_full.
                    float[] xy11 = { f_cos_n1_n2 * j * proportion_rate_n1_n2_abs_full, parabolabowl_height_abs * proportion_rate_r_full };
                    float[] xy12 = { f_cos_n1_n2 * (j + 1) * proportion_rate_n1_n2_abs_full, parabolabowl_height_abs * proportion_rate_r_full };
                    // The apex vertex sits at y 0, horizontally midway between the two rim
                    // vertices. With 4 columns and j = 1, the rim x values are 0.25 and 0.5, so
                    // the centre x is 0.375.
                    float[] xy_cnt1 = { ((xy11[0] + xy12[0]) / 2.0f), 0 };
                    parabolabowl_coord_xy[n][0][j] = new float[1][][];
                    parabolabowl_coord_xy[n][0][j][0] = new float[3][];
                    bool flag_rtn;
                    // The vertex order is centre, column j, then column j+1.
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][0], xy_cnt1);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][1], xy11);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][2], xy12);
                    // Adds 3 vertices × 2 floats per triangle.
                    parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                }

                n = 1;
                // The strip has one row per gap between rings, and each row has one quad per
                // column.
                parabolabowl_coord_xy[n] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    X = (parabolabowl_peaks_xyz[1][i][0][0]);
                    Z = (parabolabowl_peaks_xyz[1][i][0][2]);
                    n1_n2_abs = (float)Math.Sqrt((double)(Z * Z + X * X));
                    f_cos_n1_n2 = 2 * n1_n2_abs * (float)Math.Sin(f_angle / 2);
                    n1_n2_abs_full = f_cos_n1_n2 * (i_parabolabowl_circle_count);
                    proportion_rate_n1_n2_abs_full = 1 / n1_n2_abs_full;
                    float X2 = (parabolabowl_peaks_xyz[1][i + 1][0][0]);
                    float Z2 = (parabolabowl_peaks_xyz[1][i + 1][0][2]);
                    float n1_n2_abs2 = (float)Math.Sqrt((double)(Z2 * Z2 + X2 * X2));
                    float f_cos2 = 2 * n1_n2_abs2 * (float)Math.Sin(f_angle / 2);
                    float n1_n2_abs_full2 = f_cos2 * (i_parabolabowl_circle_count);
                    float proportion_rate_n1_n2_abs_full2 = 1 / n1_n2_abs_full2;
                    // r2 is the arc length from the apex to ring i: the apex segment plus gaps
                    // 0..i−1. r2n adds gap i, which reaches ring i+1. With segments 1, 2 and 1,
                    // row i=0 gives 1 and 3, and row i=1 gives 3 and 4.
                    float r2 = parabolabowl_height_abs;
                    for (k = 0; k <= i - 1; k++)
                    {
                        r2 = r2 + r_parabolabowl_height_abs[k];
                    }
                    float r2n = r2 + r_parabolabowl_height_abs[i];
                    parabolabowl_coord_xy[n][i] = new float[i_parabolabowl_circle_count][][][];
                    for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                    {
                        // xy11 and xy12 are columns j and j+1 on ring i; xy21 and xy22 are the
                        // same columns on ring i+1.
                        float[] xy11 = { f_cos_n1_n2 * j * proportion_rate_n1_n2_abs_full, r2 * proportion_rate_r_full };
                        float[] xy21 = { f_cos2 * j * proportion_rate_n1_n2_abs_full2, r2n * proportion_rate_r_full };
                        float[] xy12 = { f_cos_n1_n2 * (j + 1) * proportion_rate_n1_n2_abs_full, r2 * proportion_rate_r_full };
                        float[] xy22 = { f_cos2 * (j + 1) * proportion_rate_n1_n2_abs_full2, r2n * proportion_rate_r_full };
                        parabolabowl_coord_xy[n][i][j] = new float[2][][];
                        parabolabowl_coord_xy[n][i][j][0] = new float[3][];
                        bool flag_rtn;
                        // The quad is split along the xy11–xy22 diagonal into the triangles (11,
                        // 21, 22) and (22, 12, 11).
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][0], xy11);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][1], xy21);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][2], xy22);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                        parabolabowl_coord_xy[n][i][j][1] = new float[3][];
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][0], xy22);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][1], xy12);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][2], xy11);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                    }
                }

                // The mirrored fan recomputes the ring-0 scale, which gives the same values that
                // group 0 used.
                n = 2;
                X = parabolabowl_peaks_xyz[1][0][0][0];
                Z = (parabolabowl_peaks_xyz[1][0][0][2]);
                n1_n2_abs = (float)Math.Sqrt(Z * Z + X * X);
                f_cos_n1_n2 = 2 * n1_n2_abs * (float)Math.Sin(f_angle / 2);
                n1_n2_abs_full = f_cos_n1_n2 * (i_parabolabowl_circle_count);
                proportion_rate_n1_n2_abs_full = 1 / n1_n2_abs_full;

                parabolabowl_coord_xy[n] = new float[1][][][][];
                parabolabowl_coord_xy[n][0] = new float[i_parabolabowl_circle_count][][][];
                for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                {
                    // x = 0.5 − j/count, so column 0 sits at 0.5 and the last edge at 0.5 − 1 =
                    // −0.5. With 4 columns and j = 1, the two rim x values are 0.25 and 0.
                    float[] xy11 = { (0.5f - f_cos_n1_n2 * j * proportion_rate_n1_n2_abs_full), parabolabowl_height_abs * proportion_rate_r_full };
                    float[] xy12 = { (0.5f - f_cos_n1_n2 * (j + 1) * proportion_rate_n1_n2_abs_full), parabolabowl_height_abs * proportion_rate_r_full };
                    float[] xy_cnt1 = { ((xy11[0] + xy12[0]) / 2.0f), 0 };
                    parabolabowl_coord_xy[n][0][j] = new float[1][][];
                    parabolabowl_coord_xy[n][0][j][0] = new float[3][];
                    bool flag_rtn;
                    // The order is centre, j+1, j, which is the reverse of group 0 because x now
                    // runs the other way.
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][0], xy_cnt1);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][1], xy12);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][2], xy11);
                    parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                }

                // The mirrored strip uses the same rows and arc lengths as group 1.
                n = 3;
                parabolabowl_coord_xy[n] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    X = (parabolabowl_peaks_xyz[1][i][0][0]);
                    Z = (parabolabowl_peaks_xyz[1][i][0][2]);
                    n1_n2_abs = (float)Math.Sqrt((double)(Z * Z + X * X));
                    f_cos_n1_n2 = 2 * n1_n2_abs * (float)Math.Sin(f_angle / 2);
                    n1_n2_abs_full = f_cos_n1_n2 * (i_parabolabowl_circle_count);
                    proportion_rate_n1_n2_abs_full = 1 / n1_n2_abs_full;
                    float X2 = (parabolabowl_peaks_xyz[1][i][0][0]);
                    float Z2 = (parabolabowl_peaks_xyz[1][i][0][2]);
                    float n1_n2_abs2 = (float)Math.Sqrt((double)(Z2 * Z2 + X2 * X2));
                    float f_cos2 = 2 * n1_n2_abs2 * (float)Math.Sin(f_angle / 2);
                    float n1_n2_abs_full2 = f_cos2 * (i_parabolabowl_circle_count);
                    float proportion_rate_n1_n2_abs_full2 = 1 / n1_n2_abs_full2;
                    float r2 = parabolabowl_height_abs;
                    for (k = 0; k <= i - 1; k++)
                    {
                        r2 = r2 + r_parabolabowl_height_abs[k];
                    }
                    float r2n = r2 + r_parabolabowl_height_abs[i];
                    parabolabowl_coord_xy[n][i] = new float[i_parabolabowl_circle_count][][][];
                    for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                    {
                        // x is mirrored as in group 2, while y still comes from r2 and r2n.
                        float[] xy11 = { (0.5f - f_cos_n1_n2 * j * proportion_rate_n1_n2_abs_full), r2 * proportion_rate_r_full };
                        float[] xy21 = { (0.5f - f_cos2 * j * proportion_rate_n1_n2_abs_full2), r2n * proportion_rate_r_full };
                        float[] xy12 = { (0.5f - f_cos_n1_n2 * (j + 1) * proportion_rate_n1_n2_abs_full), r2 * proportion_rate_r_full };
                        float[] xy22 = { (0.5f - f_cos2 * (j + 1) * proportion_rate_n1_n2_abs_full2), r2n * proportion_rate_r_full };
                        parabolabowl_coord_xy[n][i][j] = new float[2][][];
                        parabolabowl_coord_xy[n][i][j][0] = new float[3][];
                        bool flag_rtn;
                        // The triangles (22, 21, 11) and (11, 12, 22) use the same diagonal as
                        // group 1 but with the vertex order reversed.
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][0], xy22);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][1], xy21);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][2], xy11);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                        parabolabowl_coord_xy[n][i][j][1] = new float[3][];
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][0], xy11);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][1], xy12);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][2], xy22);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                    }
                }
            }
            else
            {
                // In this branch the arc starts at ring 0, so ring 0 gets y 0.
                r_full = 0;
                float[] r_parabolabowl_height_abs = new float[i_parabolabowl_updown_count - 1];
                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    h = (float)(parabolabowl_peaks_xyz[0][i][0][0] - parabolabowl_peaks_xyz[0][i + 1][0][0]);
                    r = (float)(parabolabowl_peaks_xyz[0][i][0][1] - parabolabowl_peaks_xyz[0][i + 1][0][1]);
                    dz = (float)(parabolabowl_peaks_xyz[0][i][0][2] - parabolabowl_peaks_xyz[0][i + 1][0][2]);
                    r_parabolabowl_height_abs[i] = (float)Math.Sqrt((double)(h * h + r * r + dz * dz));
                    r_full = r_full + r_parabolabowl_height_abs[i];
                }
                // The last segment runs from the final ring to peaks[1][0][0]. It is added after
                // the gaps so that r_full covers the whole meridian.
                h = (float)(parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][0] - parabolabowl_peaks_xyz[1][0][0][0]);
                r = (float)(parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][1] - parabolabowl_peaks_xyz[1][0][0][1]);
                dz = (float)((parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][2]) - (parabolabowl_peaks_xyz[1][0][0][2]));
                float parabolabowl_height_abs = (float)(Math.Sqrt((double)(h * h + r * r + dz * dz)));
                r_full = r_full + parabolabowl_height_abs;

                // proportion
                float proportion_rate_r_full = 1.0f / r_full;

                // The groups here are: 0 the strip, 1 the fan closing at the end point, 2 the
                // mirrored strip, and 3 the mirrored fan.
                parabolabowl_coord_xy = new float[4][][][][][];

                int n = 0;

                parabolabowl_coord_xy[n] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    float X = (parabolabowl_peaks_xyz[0][i][0][0]);
                    float Z = (parabolabowl_peaks_xyz[0][i][0][2]);
                    float n1_n2_abs = (float)Math.Sqrt((double)(Z * Z + X * X));
                    float f_cos_n1_n2 = 2 * n1_n2_abs * (float)Math.Sin(f_angle / 2);
                    float n1_n2_abs_full = f_cos_n1_n2 * (i_parabolabowl_circle_count);
                    float proportion_rate_n1_n2_abs_full = 1 / n1_n2_abs_full;
                    float X2 = (parabolabowl_peaks_xyz[0][i + 1][0][0]);
                    float Z2 = (parabolabowl_peaks_xyz[0][i + 1][0][2]);
                    float n1_n2_abs2 = (float)Math.Sqrt((double)(Z2 * Z2 + X2 * X2));
                    float f_cos2 = 2 * n1_n2_abs2 * (float)Math.Sin(f_angle / 2);
                    float n1_n2_abs_full2 = f_cos2 * (i_parabolabowl_circle_count);
                    float proportion_rate_n1_n2_abs_full2 = 1 / n1_n2_abs_full2;
                    // With gaps of 2 and 1 and an end segment of 1, r_full is 4. The ring y values
                    // are then 0, 0.5 and 0.75, and the end point is at 1.
                    float r2 = 0;
                    for (k = 0; k <= i - 1; k++)
                    {
                        r2 = r2 + r_parabolabowl_height_abs[k];
                    }
                    float r2n = (float)(r2 + r_parabolabowl_height_abs[i]);
                    parabolabowl_coord_xy[n][i] = new float[i_parabolabowl_circle_count][][][];
                    for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                    {
                        float[] xy11 = { f_cos_n1_n2 * j * proportion_rate_n1_n2_abs_full, r2 * proportion_rate_r_full };
                        float[] xy21 = { f_cos2 * j * proportion_rate_n1_n2_abs_full2, r2n * proportion_rate_r_full };
                        float[] xy12 = { f_cos_n1_n2 * (j + 1) * proportion_rate_n1_n2_abs_full, r2 * proportion_rate_r_full };
                        float[] xy22 = { f_cos2 * (j + 1) * proportion_rate_n1_n2_abs_full2, r2n * proportion_rate_r_full };
                        parabolabowl_coord_xy[n][i][j] = new float[2][][];
                        parabolabowl_coord_xy[n][i][j][0] = new float[3][];
                        bool flag_rtn;
                        // The triangle order matches upper group 1.
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][0], xy11);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][1], xy21);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][2], xy22);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                        parabolabowl_coord_xy[n][i][j][1] = new float[3][];
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][0], xy22);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][1], xy12);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][2], xy11);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                    }
                }

                // 1個
                n = 1;
                // The fan's x scale comes from the last ring, at index updown−1.
                float X1 = (parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][0]);
                float Z1 = (parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][2]);
                float n1_n2_abs5 = (float)Math.Sqrt(Z1 * Z1 + X1 * X1);
                float f_cos_n1_n25 = 2 * n1_n2_abs5 * (float)Math.Sin(f_angle / 2);
                float n1_n2_abs_full5 = f_cos_n1_n25 * (i_parabolabowl_circle_count);
                float proportion_rate_n1_n2_abs_full5 = 1 / n1_n2_abs_full5;
                parabolabowl_coord_xy[n] = new float[1][][][][];
                parabolabowl_coord_xy[n][0] = new float[i_parabolabowl_circle_count][][][];
                float rr;
                // rr is the arc length to the last ring, the sum of all gaps; in the example above
                // this gives rim y = 3/4 = 0.75.
                float r2b = 0;
                for (k = 0; k <= (i_parabolabowl_updown_count - 1 - 1); k++)
                {
                    r2b = r2b + r_parabolabowl_height_abs[k];
                }
                rr = r2b;
                for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                {
                    float[] xy11 = { f_cos_n1_n25 * j * proportion_rate_n1_n2_abs_full5, rr * proportion_rate_r_full };
                    float[] xy12 = { f_cos_n1_n25 * (j + 1) * proportion_rate_n1_n2_abs_full5, rr * proportion_rate_r_full };
                    // The centre vertex gets y 1.0 directly. This equals (gaps + end
                    // segment)/r_full, the end point of the arc.
                    float[] xy_cnt1 = { ((xy11[0] + xy12[0]) / 2.0f), 1.0f };
                    parabolabowl_coord_xy[n][0][j] = new float[1][][];
                    parabolabowl_coord_xy[n][0][j][0] = new float[3][];
                    bool flag_rtn;
                    // The vertex order is centre, j+1, j.
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][0], xy_cnt1);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][1], xy12);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][2], xy11);
                    parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                }

                // This mirrored strip uses the same arc lengths as group 0, with x = 0.5 −
                // j/count.
                n = 2;
                parabolabowl_coord_xy[n] = new float[i_parabolabowl_updown_count - 1][][][][];
                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    float X = (parabolabowl_peaks_xyz[0][i][0][0]);
                    float Z = (parabolabowl_peaks_xyz[0][i][0][2]);
                    float n1_n2_abs = (float)Math.Sqrt((double)(Z * Z + X * X));
                    float f_cos_n1_n2 = 2 * n1_n2_abs * (float)Math.Sin(f_angle / 2);
                    float n1_n2_abs_full = f_cos_n1_n2 * (i_parabolabowl_circle_count);
                    float proportion_rate_n1_n2_abs_full = 1 / n1_n2_abs_full;
                    float X2 = (parabolabowl_peaks_xyz[0][i + 1][0][0]);
                    float Z2 = (parabolabowl_peaks_xyz[0][i + 1][0][2]);
                    float n1_n2_abs2 = (float)Math.Sqrt((double)(Z2 * Z2 + X2 * X2));
                    float f_cos2 = 2 * n1_n2_abs2 * (float)Math.Sin(f_angle / 2);
                    float n1_n2_abs_full2 = f_cos2 * (i_parabolabowl_circle_count);
                    float proportion_rate_n1_n2_abs_full2 = 1 / n1_n2_abs_full2;
                    float r2 = 0;
                    for (k = 0; k <= i - 1; k++)
                    {
                        r2 = r2 + r_parabolabowl_height_abs[k];
                    }
                    float r2n = (float)(r2 + r_parabolabowl_height_abs[i]);
                    parabolabowl_coord_xy[n][i] = new float[i_parabolabowl_circle_count][][][];
                    for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                    {
                        float[] xy11 = { (0.5f - f_cos_n1_n2 * j * proportion_rate_n1_n2_abs_full), r2 * proportion_rate_r_full };
                        float[] xy21 = { (0.5f - f_cos2 * j * proportion_rate_n1_n2_abs_full2), r2n * proportion_rate_r_full };
                        float[] xy12 = { (0.5f - f_cos_n1_n2 * (j + 1) * proportion_rate_n1_n2_abs_full), r2 * proportion_rate_r_full };
                        float[] xy22 = { (0.5f - f_cos2 * (j + 1) * proportion_rate_n1_n2_abs_full2), r2n * proportion_rate_r_full };
                        parabolabowl_coord_xy[n][i][j] = new float[2][][];
                        parabolabowl_coord_xy[n][i][j][0] = new float[3][];
                        bool flag_rtn;
                        // The triangle orders match upper group 3.
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][0], xy22);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][1], xy21);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][0][2], xy11);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                        parabolabowl_coord_xy[n][i][j][1] = new float[3][];
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][0], xy11);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][1], xy12);
                        flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][i][j][1][2], xy22);
                        parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                    }
                }

                // 1個
                n = 3;
                // The mirrored fan closes at the end point and takes its scale from the last ring.
                float X33 = (parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][0]);
                float Z33 = (parabolabowl_peaks_xyz[0][i_parabolabowl_updown_count - 1][0][2]);
                float n1_n2_abs33 = (float)Math.Sqrt((double)(Z33 * Z33 + X33 * X33));
                float f_cos_n1_n233 = 2 * n1_n2_abs33 * (float)Math.Sin(f_angle / 2);
                float n1_n2_abs_full33 = f_cos_n1_n233 * (i_parabolabowl_circle_count);
                float proportion_rate_n1_n2_abs_full33 = 1.0f / n1_n2_abs_full33;
                parabolabowl_coord_xy[n] = new float[1][][][][];
                parabolabowl_coord_xy[n][0] = new float[i_parabolabowl_circle_count][][][];
                // q comes out equal to rr: the arc length up to the last ring.
                float q = 0f;
                for (i = 0; i <= (i_parabolabowl_updown_count - 1 - 1); i++)
                {
                    q = q + r_parabolabowl_height_abs[i];
                }
                for (j = 0; j <= (i_parabolabowl_circle_count - 1); j++)
                {
                    float[] xy11 = { (0.5f - f_cos_n1_n233 * j * proportion_rate_n1_n2_abs_full33), q * proportion_rate_r_full };
                    float[] xy12 = { (0.5f - f_cos_n1_n233 * (j + 1) * proportion_rate_n1_n2_abs_full33), q * proportion_rate_r_full };
                    float[] xy_cnt1 = { ((xy11[0] + xy12[0]) / 2.0f), 1.0f };
                    parabolabowl_coord_xy[n][0][j] = new float[1][][];
                    parabolabowl_coord_xy[n][0][j][0] = new float[3][];
                    bool flag_rtn;
                    // The order is centre, j, j+1, which is the reverse of group 1.
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][0], xy_cnt1);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][1], xy11);
                    flag_rtn = FigureUtilCommon.ArrayNewCopyFloat2(ref parabolabowl_coord_xy[n][0][j][0][2], xy12);

                    parabolabowl_coord_xy_count = parabolabowl_coord_xy_count + 3 * 2;
                }
            }

            // flag is never set to false, so every path returns true.
            return flag;
        }
        #endregion

        #region public static bool halfspherebowl_peaks_xyz_generate

        /// <summary>
        /// Resets the count, allocates the two-part outer array, then calls the upper or the lower
        /// narrow helper from ConstFigureCommon with 0 and nn = 0. It returns true whatever the
        /// helper returns.
        /// </summary>
        public static bool halfspherebowl_peaks_xyz_generate(
            bool upper_bool,
           float r, int i_halfspherebowl_circle_count, int i_halfspherebowl_updown_count,
            ref float[][][][] halfspherebowl_peaks_xyz, ref int halfspherebowl_peaks_xyz_count
        )
        {
            bool flag = true;
            bool flag_rtn;
            halfspherebowl_peaks_xyz_count = 0;
            // The two outer parts are allocated before either helper runs and are passed by ref.
            // Any array the caller held before is replaced.
            halfspherebowl_peaks_xyz = new float[2][][][];

            int nn = 0;
            // upper_bool alone picks the helper; r and both counts are passed through unchanged.
            if (upper_bool == true)
            {
                flag_rtn = ConstFigureCommon.get_peaks_halfspherebowl_upper_narrow(r, 0, i_halfspherebowl_circle_count, i_halfspherebowl_updown_count, nn, ref halfspherebowl_peaks_xyz, ref halfspherebowl_peaks_xyz_count);
            }
            else
            {
                flag_rtn = ConstFigureCommon.get_peaks_halfspherebowl_lower_narrow(r, 0, i_halfspherebowl_circle_count, i_halfspherebowl_updown_count, nn, ref halfspherebowl_peaks_xyz, ref halfspherebowl_peaks_xyz_count);
            }

            return flag;
        }

        #endregion
    }
}
