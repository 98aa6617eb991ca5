/*
 * Builds the geometry for a pillar with a domed or stepped top and bottom and for a straight tube,
 * as jagged float arrays: 3D peak points, 3D line segments, 3D triangles, and 2D coordinates of
 * the unfolded net that pair up with those triangles. The straight-tube path runs in order:
 * straighttube_peaks_xyz_generate fills rings of peak points, and its output feeds
 * straighttube_lines_xyz_generate and straighttube_triangles_xyz_generate.
 * straighttube_coord_xy_generate builds the matching 2D coordinates from the radius and counts
 * alone, so it must be called with the same circle and tate counts as the other calls.
 * pillar_coord_xy_generate does the same job for the pillar from peak data built elsewhere. Every
 * method returns a count of the floats it wrote, not of vertices or triangles.
 */
using System;
using System.Windows.Forms;

namespace  GraphicFigureTest
{
	    ///<summary>
    ///円の配列データ生成用クラス
    ///</summary>
    internal sealed partial class ConstFigureData
    {
		/// 柱を環状に配置するアレイの座標を返す
		/// pillar_peaks_xyzは別途、1番目の円の座標を例えば、１番目の円の３６０座標から作っておくこと
		public static bool pillar_coord_xy_generate(float[][][][] pillar_peaks_xyz, float r_pillar_circle, float tate_pillar_height, int i_pillar_circle, int i_pillar_en_top, int i_pillar_tate, int i_pillar_en_bottom, ref float[][][][][] pillar_coord_xy, ref int pillar_coord_xy_count) {

		    //------ 頂点の座標

		    //点と点を結んで、その点情報を、xy平面に展開し、テクスチャ平面の座標系に合わせるのに使う。
		    float[] xy_w1_v1;
		    // One set of [u,v] pairs for each net part: w1 top disc, w2 upper ring band, w3
		    // straight side, w4 lower ring band, w5 bottom disc. v1 to v4 are the corners of one
		    // cell, and the disc parts need only three.
		    float[] xy_w1_v2;
		    float[] xy_w1_v3;

		    float[] xy_w2_v1;
		    float[] xy_w2_v2;
		    float[] xy_w2_v3;
		    float[] xy_w2_v4;

		    float[] xy_w3_v1;
		    float[] xy_w3_v2;
		    float[] xy_w3_v3;
		    float[] xy_w3_v4;

		    float[] xy_w4_v1;
		    float[] xy_w4_v2;
		    float[] xy_w4_v3;
		    float[] xy_w4_v4;

		    float[] xy_w5_v1 = null;
		    float[] xy_w5_v2 = null;
		    float[] xy_w5_v3 = null;

		    //------ 柱のパターンを座標配置する--------------
		    pillar_coord_xy_count = 0;
		    // Outer index 0..4 is the part, in the order top disc, upper band, side, lower band,
		    // bottom disc. Each part is then indexed by row, column, vertex and [u,v].
		    pillar_coord_xy = new float[5][][][][];

		    //------ 円周線を生成する
		    float r_pillar = (float)(0.5 / r_pillar_circle);

		    //展開図の上円の演算
		    int pk_ind_w = 0;
		    // r_pillar is 0.5 / r_pillar_circle, so a peak at distance r_pillar_circle from the
		    // axis lands 0.5 from the net centre. With r_pillar_circle = 2, x = 2 maps to 0.5 +
		    // 2*0.25 = 1.0 and x = -2 maps to 0.0.
		    pillar_coord_xy[pk_ind_w] = new float[1][][][];
		    pillar_coord_xy[pk_ind_w][0] = new float[i_pillar_circle][][];

		    // Each column gives one fan triangle: the fixed centre (0.5,0.5) and two neighbouring
		    // points of the first ring of pillar_peaks_xyz[1]. pillar_peaks_xyz[1][0] must hold
		    // i_pillar_circle points.
		    for (int k_cir = 0; k_cir < i_pillar_circle; k_cir++) {
		        xy_w1_v1 = new float[] { 0.5f, 0.5f };
		        // Only components 0 and 2 of a peak are used and component 1 is dropped, so the
		        // ring is projected flat before it is scaled into the net.
		        xy_w1_v2 = new float[] { (float)(0.5 + pillar_peaks_xyz[1][0][k_cir][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[1][0][k_cir][2] * r_pillar) };
		        // The last column joins back to point 0 so the fan closes the circle without an
		        // extra seam point.
		        if (k_cir == i_pillar_circle - 1) {
		            xy_w1_v3 = new float[] { (float)(0.5 + pillar_peaks_xyz[1][0][0][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[1][0][0][2] * r_pillar) };
		        } else {
		            xy_w1_v3 = new float[] { (float)(0.5 + pillar_peaks_xyz[1][0][k_cir + 1][0] * r_pillar),
		                (float)(0.5 + pillar_peaks_xyz[1][0][k_cir + 1][2] * r_pillar) };
		        }
		        // A disc cell holds one triangle (3 vertices), while band and side cells hold two
		        // triangles (6 vertices).
		        pillar_coord_xy[pk_ind_w][0][k_cir] = new float[3][];//ここだけ3分割

		        bool ans1;
		        // Each vertex goes through a ref copy helper into its slot rather than sharing the
		        // temporary array. The boolean results are not checked.
		        ans1 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][0][k_cir][0], xy_w1_v1);
		        ans1 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][0][k_cir][1], xy_w1_v2);
		        ans1 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][0][k_cir][2], xy_w1_v3);
		        // 3 vertices of 2 floats each add 6 floats per disc triangle.
		        pillar_coord_xy_count = pillar_coord_xy_count + 6;
		    }
		    ////展開図の上円の演算


		    //展開図の外面の演算

		    //6:円柱の側面のengawa
		    pk_ind_w = 1;
		    // The upper band has one row per pair of consecutive rings in pillar_peaks_xyz[1], so
		    // i_pillar_en_top rings give i_pillar_en_top - 1 rows. A value of 1 leaves this part
		    // empty, and 0 makes the array size -1, which throws.
		    pillar_coord_xy[pk_ind_w] = new float[i_pillar_en_top - 1][][][];

		    for (int tate_ind = 0; tate_ind < i_pillar_en_top - 1; tate_ind++) {
		        pillar_coord_xy[pk_ind_w][tate_ind] = new float[i_pillar_circle][][];

		        for (int k_cir = 0; k_cir < i_pillar_circle; k_cir++) {

		            // v1 is the current ring at this column and v2 is the next ring down at the
		            // same column. v3 and v4 are the same two rings one column on.
		            xy_w2_v1 = new float[]
		           {
                    (float)(0.5 + pillar_peaks_xyz[1][tate_ind][k_cir][0] * r_pillar ),
                    (float)(0.5 + pillar_peaks_xyz[1][tate_ind][k_cir][2] * r_pillar )
                };
		            xy_w2_v2 = new float[]
		            {
                    (float)(0.5 + pillar_peaks_xyz[1][tate_ind + 1][k_cir][0] * r_pillar ),
                    (float)(0.5 + pillar_peaks_xyz[1][tate_ind + 1][k_cir][2] * r_pillar )
                };
		            // At the last column v3 and v4 take column 0, so the band closes around the
		            // pillar.
		            if (k_cir == i_pillar_circle - 1) {
		                xy_w2_v3 = new float[]
		               {
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind][0][0] * r_pillar),
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind][0][2] * r_pillar)
                    };
		                xy_w2_v4 = new float[]
		                {
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind + 1][0][0] * r_pillar),
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind + 1][0][2] * r_pillar)
                    };
		            } else {
		                xy_w2_v3 = new float[]
		               {
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind][k_cir + 1][0] * r_pillar),
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind][k_cir + 1][2] * r_pillar)
                    };
		                xy_w2_v4 = new float[]
		                {
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind + 1][k_cir + 1][0] * r_pillar),
                        (float)(0.5 + pillar_peaks_xyz[1][tate_ind + 1][k_cir + 1][2] * r_pillar)
                    };
		            }
		            // Stored order is v1,v2,v4 then v4,v3,v1: two triangles that share the
		            // diagonal v1–v4 and cover the cell.
		            pillar_coord_xy[pk_ind_w][tate_ind][k_cir] = new float[6][];

		            bool ans2;
		            ans2 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][0], xy_w2_v1);
		            ans2 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][1], xy_w2_v2);
		            ans2 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][2], xy_w2_v4);
		            ans2 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][3], xy_w2_v4);
		            ans2 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][4], xy_w2_v3);
		            ans2 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][5], xy_w2_v1);
		            // 6 vertices of 2 floats add 12 floats per cell.
		            pillar_coord_xy_count = pillar_coord_xy_count + 12;
		        }
		    }
		    ////展開図の外面の演算



		    //展開図の外面の演算
		    pk_ind_w = 2;
		    // The straight side is a flat rectangle. Rows split v evenly by 1/i_pillar_tate, and
		    // columns step u by one chord of the circle.
		    float len_h_ax = 1 / (float)i_pillar_tate;
		    float kumikomi = (float)(2 * (float)Math.PI / (float)i_pillar_circle);
		    // The chord between neighbouring points is 2r·sin(π/n). Because len_h is n chords and
		    // lim = 1/len_h, each column spans 1/n of u whatever the radius. With n = 36, column
		    // cc runs from cc/36 to (cc+1)/36.
		    float circle = (float)(2 * r_pillar_circle * (float)Math.Sin(kumikomi / 2));
		    float len_h = circle * i_pillar_circle;
		    //展開図上のリミットサイズ
		    float lim = 1 / len_h; //長方形1/36
		    pillar_coord_xy[pk_ind_w] = new float[i_pillar_tate][][][];
		    // tt runs 0..i_pillar_tate-1, so v goes from 0 at the first row to 1 at the far edge
		    // of the last row.
		    for (int tt = 0; tt <= i_pillar_tate - 1; tt++) {
		        float tate1 = (float)(tt * len_h_ax);
		        float tate2 = (float)((tt + 1) * len_h_ax);
		        pillar_coord_xy[pk_ind_w][tt] = new float[i_pillar_circle][][];
		        for (int cc = 0; cc < i_pillar_circle; cc++) {
		            float yoko1 = (float)(cc * circle);
		            float yoko2 = (float)((cc + 1) * circle);
		            // v1/v2 are the left edge at the low and high row, and v3/v4 the right edge.
		            // They are stored in the same v1,v2,v4,v4,v3,v1 order as the bands, so both
		            // share one triangle layout.
		            xy_w3_v1 = new float[] { (float)(yoko1 * lim), tate1 };
		            xy_w3_v2 = new float[] { (float)(yoko1 * lim), tate2 };
		            xy_w3_v3 = new float[] { (float)(yoko2 * lim), tate1 };
		            xy_w3_v4 = new float[] { (float)(yoko2 * lim), tate2 };
		            pillar_coord_xy[pk_ind_w][tt][cc] = new float[6][];

		            bool ans3;
		            ans3 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tt][cc][0], xy_w3_v1);
		            ans3 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tt][cc][1], xy_w3_v2);
		            ans3 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tt][cc][2], xy_w3_v4);
		            ans3 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tt][cc][3], xy_w3_v4);
		            ans3 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tt][cc][4], xy_w3_v3);
		            ans3 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tt][cc][5], xy_w3_v1);
		            pillar_coord_xy_count = pillar_coord_xy_count + 12;
		        }
		    }


		    //展開図下の外面の演算
		    //6:円柱の側面のengawa
		    pk_ind_w = 3;
		    // The lower band reads consecutive rings of pillar_peaks_xyz[3], one row per ring
		    // pair, and needs i_pillar_en_bottom >= 1 in the same way as the upper band.
		    pillar_coord_xy[pk_ind_w] = new float[i_pillar_en_bottom - 1][][][];
		    for (int tate_ind = 0; tate_ind < i_pillar_en_bottom - 1; tate_ind++) {

		        pillar_coord_xy[pk_ind_w][tate_ind] = new float[i_pillar_circle][][];
		        for (int k_cir = 0; k_cir < i_pillar_circle; k_cir++) {

		            // u is 0.5 minus the scaled component 0, not plus, so the lower band is
		            // mirrored left to right compared with the upper band. This matches viewing
		            // the bottom from below.
		            xy_w4_v1 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][tate_ind][k_cir][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[3][tate_ind][k_cir][2] * r_pillar) };
		            xy_w4_v2 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][tate_ind + 1][k_cir][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[3][tate_ind + 1][k_cir][2] * r_pillar) };
		            if (k_cir == i_pillar_circle - 1) {
		                xy_w4_v3 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][tate_ind][0][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[3][tate_ind][0][2] * r_pillar) };
		                xy_w4_v4 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][tate_ind + 1][0][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[3][tate_ind + 1][0][2] * r_pillar) };

		            } else {
		                xy_w4_v3 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][tate_ind][k_cir + 1][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[3][tate_ind][k_cir + 1][2] * r_pillar) };
		                xy_w4_v4 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][tate_ind + 1][k_cir + 1][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[3][tate_ind + 1][k_cir + 1][2] * r_pillar) };

		            }
		            pillar_coord_xy[pk_ind_w][tate_ind][k_cir] = new float[6][];

		            bool ans4;
		            ans4 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][0], xy_w4_v1);
		            ans4 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][1], xy_w4_v2);
		            ans4 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][2], xy_w4_v4);
		            ans4 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][3], xy_w4_v4);
		            ans4 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][4], xy_w4_v3);
		            ans4 = FigureUtilCommon.ArrayNewCopyFloat2(ref pillar_coord_xy[pk_ind_w][tate_ind][k_cir][5], xy_w4_v1);
		            // The same 12 floats per cell as the upper band.
		            pillar_coord_xy_count = pillar_coord_xy_count + 12;
		        }
		    }

		    //展開図の下円の演算
		    pk_ind_w = 4;
		    // The bottom disc is a fan. Its apex is point 0 of pillar_peaks_xyz[4][0], and its rim
		    // is the last ring of pillar_peaks_xyz[3], index i_pillar_en_bottom - 1, so the disc
		    // meets the lower band's last row.
		    pillar_coord_xy[pk_ind_w] = new float[1][][][];
		    pillar_coord_xy[pk_ind_w][0] = new float[i_pillar_circle][][];
		    for (int k_cir = 0; k_cir < i_pillar_circle; k_cir++) {
		        if (k_cir == i_pillar_circle - 1) {
		            pillar_coord_xy[pk_ind_w][0][k_cir] = new float[3][];//ここだけ3分割
		            // In the wrap case the next rim point is column 0, which closes the fan.
		            xy_w5_v1 = new float[] { (float)(0.5 - pillar_peaks_xyz[4][0][0][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[4][0][0][2] * r_pillar) };
		            // Disc vertices are stored as the fresh arrays built just above, not copied
		            // through the helper. Each iteration makes new arrays, so no slot shares
		            // storage with another.
		            pillar_coord_xy[pk_ind_w][0][k_cir][0] = xy_w5_v1;
		            // The vertex order here is apex, next rim point, current rim point. This is
		            // the reverse of the top fan's centre, current, next, which keeps the bottom's
		            // winding opposite to the top's.
		            xy_w5_v2 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][i_pillar_en_bottom - 1][0][0] * r_pillar),
                    (float)(0.5 + pillar_peaks_xyz[3][i_pillar_en_bottom - 1][0][2] * r_pillar) };
		            pillar_coord_xy[pk_ind_w][0][k_cir][1] = xy_w5_v2;
		            xy_w5_v3 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][i_pillar_en_bottom - 1][k_cir][0] * r_pillar),
                    (float)(0.5 + pillar_peaks_xyz[3][i_pillar_en_bottom - 1][k_cir][2] * r_pillar) };
		            pillar_coord_xy[pk_ind_w][0][k_cir][2] = xy_w5_v3;
		            pillar_coord_xy_count = pillar_coord_xy_count + 6;
		        } else {
		            pillar_coord_xy[pk_ind_w][0][k_cir] = new float[3][];//ここだけ3分割
		            // The apex is taken from pillar_peaks_xyz[4] and mirrored like every bottom
		            // point, so the disc apex lines up with the mirrored rim.
		            xy_w5_v1 = new float[] { (float)(0.5 - pillar_peaks_xyz[4][0][0][0] * r_pillar), (float)(0.5 + pillar_peaks_xyz[4][0][0][2] * r_pillar) };
		            pillar_coord_xy[pk_ind_w][0][k_cir][0] = xy_w5_v1;
		            xy_w5_v2 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][i_pillar_en_bottom - 1][k_cir + 1][0] * r_pillar),
                    (float)(0.5 + pillar_peaks_xyz[3][i_pillar_en_bottom - 1][k_cir + 1][2] * r_pillar) };
		            pillar_coord_xy[pk_ind_w][0][k_cir][1] = xy_w5_v2;
		            xy_w5_v3 = new float[] { (float)(0.5 - pillar_peaks_xyz[3][i_pillar_en_bottom - 1][k_cir][0] * r_pillar),
                    (float)(0.5 + pillar_peaks_xyz[3][i_pillar_en_bottom - 1][k_cir][2] * r_pillar) };
		            pillar_coord_xy[pk_ind_w][0][k_cir][2] = xy_w5_v3;
		            // Totals with n = 36, en_top = en_bottom = 3, tate = 4: 216 + 864 + 1728 + 864
		            // + 216 = 3888 floats.
		            pillar_coord_xy_count = pillar_coord_xy_count + 6;
		        }
		    }
		    ////展開図の下円の演算

		    return true;
		}


		/// <summary>
		/// Makes the 3D peak rings of a straight tube by delegating to the shared pillar peak
		/// helper. Height is split evenly above and below zero.
		/// </summary>
		public static bool straighttube_peaks_xyz_generate(float r_rotate, float tate_height, int i_straighttube_circle_count, int i_straighttube_tate_count, ref float[][][][] straighttube_peaks_xyz, ref int straighttube_peaks_xyz_count) {
			straighttube_peaks_xyz_count = 0;
			
			// The outer array has a single slot, index 0, which is the slot the lines and
			// triangles methods read as straighttube_peaks_xyz[0].
			straighttube_peaks_xyz = new float[1][][][];

			//-----straighttube_peaks_xyz 円柱---------
		    straighttube_peaks_xyz_count = 0;

		    int peak_index;
		    peak_index = 0;

		    float top_z;
		    // top_z = h/2 and bottom_z = -h/2 centre the tube on zero. With tate_height = 2 the
		    // rings run from 1 down to -1.
		    top_z = (float)(tate_height / 2.0f);
		    float bottom_z;
		    bottom_z = (float)(0.0f - tate_height / 2.0f);

		    // The helper gets both arrays by ref along with peak_index 0, and its boolean result
		    // is kept in isok but does not change the returned value.
		    bool isok;

		    //trueで上からピーク座標
		    isok = ConstFigureCommon.get_peaks_pillar_up_to_down(r_rotate, top_z, bottom_z, i_straighttube_circle_count, i_straighttube_tate_count, peak_index, ref straighttube_peaks_xyz, ref straighttube_peaks_xyz_count);
		    //-----straighttube_peaks_xyz 円柱---------

			return true;
		}


		//xy平面の展開図とリンクする座標を生成する.
		public static bool straighttube_lines_xyz_generate (
			float[][][][] straighttube_peaks_xyz, int i_circle_parm, int i_tate_parm,
			ref float[][][][][] straighttube_lines_xyz, ref int straighttube_lines_xyz_count	) {
			
			// Two groups of segments: index 0 runs along the tube between rings, and index 1 runs
			// around each ring.
			straighttube_lines_xyz_count = 0;
		    straighttube_lines_xyz = new float[2][][][][];
		
			//------------------------------straighttube_lines_xyz 円柱のline座標---------------------------
		    int k1;
		    k1 = 0;
		    //tate

		    straighttube_lines_xyz[k1] = new float[i_tate_parm][][][];

		    // i_tate_parm rows each join ring k2 to ring k2+1, so peaks[0] must hold i_tate_parm +
		    // 1 rings of i_circle_parm points.
		    for (int k2 = 0; k2 < i_tate_parm; k2++) {
		        straighttube_lines_xyz[k1][k2] = new float[i_circle_parm][][];

		        for (int k3 = 0; k3 < i_circle_parm; k3++) {

		            straighttube_lines_xyz[k1][k2][k3] = new float[2][];

		            bool ansx;
		            ansx = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_lines_xyz[k1][k2][k3][0], straighttube_peaks_xyz[0][k2][k3]);
		            ansx = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_lines_xyz[k1][k2][k3][1], straighttube_peaks_xyz[0][k2 + 1][k3]);
		            // 2 endpoints of 3 floats add 6 floats per segment.
		            straighttube_lines_xyz_count = straighttube_lines_xyz_count + 6;

		        }
		    }

		    k1 = 1;
		    //yokomawari
		    straighttube_lines_xyz[k1] = new float[i_tate_parm + 1][][][];
		    // The loop bound is inclusive, so every ring, i_tate_parm + 1 in all, gets its own
		    // circle of segments.
		    for (int k2 = 0; k2 <= i_tate_parm; k2++) {
		        straighttube_lines_xyz[k1][k2] = new float[i_circle_parm][][];
		        for (int k3 = 0; k3 < i_circle_parm; k3++) {
		            straighttube_lines_xyz[k1][k2][k3] = new float[2][];

		            bool ansy;
		            ansy = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_lines_xyz[k1][k2][k3][0], straighttube_peaks_xyz[0][k2][k3]);
		            // The last segment of a ring goes back to point 0 to close it. With
		            // i_tate_parm = 2 and i_circle_parm = 4 there are 8 + 12 = 20 segments, which
		            // gives a count of 120.
		            if (k3 == i_circle_parm - 1) {
		                ansy = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_lines_xyz[k1][k2][k3][1], straighttube_peaks_xyz[0][k2][0]);
		            } else {
		                ansy = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_lines_xyz[k1][k2][k3][1], straighttube_peaks_xyz[0][k2][k3 + 1]);
		            }
		            straighttube_lines_xyz_count = straighttube_lines_xyz_count + 6;
		        }
		    }
		    //------------------------------straighttube_lines_xyz 円柱のline座標---------------------------

			return true;
		}

		//xy平面の展開図とリンクする三角形ポリゴンを生成する
		public static bool straighttube_triangles_xyz_generate (
			float[][][][] straighttube_peaks_xyz, int i_circle, int i_tate,
			ref float[][][][][][] straighttube_polygons_xyz, ref int straighttube_polygons_xyz_count		
		) {
			 //------------------------------straighttube_polygons_xyz 円柱のpolygon座標---------------------------
		    bool boo3;

		    //polygonのxyz座標データの配列
		    //それぞれ三角ポリゴン

		    //1.上から見て右回りで演算している。
		    //2.下から見て右回りで演算している。

		    straighttube_polygons_xyz_count = 0;
		    // Two layers of the same side cells with opposite winding. Layer 0 is clockwise seen
		    // from above, and layer 1 is clockwise seen from below, as the notes say.
		    straighttube_polygons_xyz = new float[2][][][][][];

		    int k1, k2, k3;
		    k1 = 0;
		    straighttube_polygons_xyz[k1] = new float[i_tate][][][][];
		    for (k2 = 0; k2 < i_tate; k2++) {
		        straighttube_polygons_xyz[k1][k2] = new float[i_circle][][][];
		        for (k3 = 0; k3 < i_circle; k3++) {

		            float[] x1234 = null;
		            float[] y1234 = null;
		            float[] x1555 = null;
		            float[] y1555 = null;

		            // Cell corners: x1234 = ring k2/col k3, x1555 = ring k2+1/col k3, y1234 = ring
		            // k2+1/next col, y1555 = ring k2/next col. At the last column, next col is 0.
		            if (k3 == i_circle - 1) {
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1234, straighttube_peaks_xyz[0][k2][k3]);//１角目
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1555, straighttube_peaks_xyz[0][k2 + 1][k3]);//2角目-4角

		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1234, straighttube_peaks_xyz[0][k2 + 1][0]);//4角目-2角
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1555, straighttube_peaks_xyz[0][k2][0]);//5角目-1角
		            } else {

		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1234, straighttube_peaks_xyz[0][k2][k3]);//１角目
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1555, straighttube_peaks_xyz[0][k2 + 1][k3]);//2角目-4角

		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1234, straighttube_peaks_xyz[0][k2 + 1][k3 + 1]);//4角目-2角
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1555, straighttube_peaks_xyz[0][k2][k3 + 1]);//5角目-1角
		            }


		            // Triangle 0 is (x1234, x1555, y1234) and triangle 1 is (y1234, y1555, x1234).
		            // Together they split the cell along the x1234–y1234 diagonal.
		            straighttube_polygons_xyz[k1][k2][k3] = new float[2][][];

		            //１角
		            straighttube_polygons_xyz[k1][k2][k3][0] = new float[3][];
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][0][0], x1234);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][0][1], x1555);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][0][2], y1234);
		            // 3 vertices of 3 floats add 9 floats per triangle.
		            straighttube_polygons_xyz_count = straighttube_polygons_xyz_count + 9;


		            //2角
		            straighttube_polygons_xyz[k1][k2][k3][1] = new float[3][];
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][1][0], y1234);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][1][1], y1555);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][1][2], x1234);
		            straighttube_polygons_xyz_count = straighttube_polygons_xyz_count + 9;

		        }
		    }

		    // Layer 1 swaps the two columns inside each cell. The same quad is then emitted with
		    // the two triangles' winding reversed.
		    k1 = 1;
		    straighttube_polygons_xyz[k1] = new float[i_tate][][][][];
		    for (k2 = 0; k2 <= i_tate - 1; k2++) {
		        straighttube_polygons_xyz[k1][k2] = new float[i_circle][][][];
		        for (k3 = 0; k3 < i_circle; k3++) {

		            float[] x1234 = null;
		            float[] y1234 = null;
		            float[] x1555 = null;
		            float[] y1555 = null;

		            // At the last column the next column is 0, so x1234/x1555 come from column 0
		            // and y1234/y1555 from column k3.
		            if (k3 == i_circle - 1) {
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1234, straighttube_peaks_xyz[0][k2][0]);//１角目
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1555, straighttube_peaks_xyz[0][k2 + 1][0]);//2角目-4角

		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1234, straighttube_peaks_xyz[0][k2 + 1][k3]);//4角目-2角
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1555, straighttube_peaks_xyz[0][k2][k3]);//5角目-1角
		            } else {

		                // Here x1234/x1555 sit on column k3+1 and y1234/y1555 on column k3. This
		                // mirrors layer 0, so the shared diagonal now runs from ring k2/col k3+1
		                // to ring k2+1/col k3.
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1234, straighttube_peaks_xyz[0][k2][k3 + 1]);//１角目
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref x1555, straighttube_peaks_xyz[0][k2 + 1][k3 + 1]);//2角目-4角

		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1234, straighttube_peaks_xyz[0][k2 + 1][k3]);//4角目-2角
		                boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref y1555, straighttube_peaks_xyz[0][k2][k3]);//5角目-1角
		            }


		            straighttube_polygons_xyz[k1][k2][k3] = new float[2][][];

		            //１角
		            straighttube_polygons_xyz[k1][k2][k3][0] = new float[3][];
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][0][0], x1234);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][0][1], x1555);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][0][2], y1234);
		            straighttube_polygons_xyz_count = straighttube_polygons_xyz_count + 9;


		            //2角
		            straighttube_polygons_xyz[k1][k2][k3][1] = new float[3][];
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][1][0], y1234);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][1][1], y1555);
		            boo3 = FigureUtilCommon.ArrayNewCopyFloat3(ref straighttube_polygons_xyz[k1][k2][k3][1][2], x1234);
		            straighttube_polygons_xyz_count = straighttube_polygons_xyz_count + 9;

		        }
		    }
		    // The count is the float total of both layers: 2 × i_tate × i_circle × 2 triangles ×
		    // 9.
		    return true;
		}

	
		///円柱の平面座標
		/// 横はxで0-1  上がyで0-1に直線で展開したh_lim分

	    //円柱の平面座標
	    public static bool straighttube_coord_xy_generate (
			float r_rotate, float tate_height, int i_straighttube_circle_count, int i_straighttube_tate_count,
			ref float[][][][][][] straighttube_coord_xy, ref int straighttube_coord_xy_count
		) {

			int k1, k2, k3; bool ans;
			straighttube_coord_xy_count = 0;

			///列間の角度
			float kumikomi = (float)(2 * (float)Math.PI / (float)i_straighttube_circle_count);

			///縦横の基準長さ
			float circle = (float)(2 * r_rotate * (float)Math.Sin(kumikomi / 2));
			// n chords of 2r·sin(π/n) give len_circle, so yoko·lim comes out as k3/n. With r = 1
			// and n = 4: chord ≈ 1.414, lim ≈ 0.177, and column 1 starts at u ≈ 0.25.
			float len_circle = circle * i_straighttube_circle_count;

			///基準長さの数値を逆にしておく。
			float lim = (float)(1 / len_circle);

			//タテの分割
			float h_lim1 = (float)(1 / (float)i_straighttube_tate_count);

			///--------面1---------

			///座標は
			///==>左から右、が横(X値)　増える。

			//x means yoko             y means tate
			straighttube_coord_xy = new float[2][][][][][];

			// Layer 0 matches layer 0 of straighttube_triangles_xyz_generate vertex for vertex:
			// column k3 maps to u = k3/n and ring k2 maps to v = k2/tate count.
			k1 = 0;
			straighttube_coord_xy[k1] = new float[i_straighttube_tate_count][][][][];

			for (k2 = 0; k2 <= i_straighttube_tate_count - 1; k2++) {

				float tate1 = (float)((float)k2 * h_lim1);
				float tate2 = (float)((float)(k2 + 1) * h_lim1);

				straighttube_coord_xy[k1][k2] = new float[i_straighttube_circle_count][][][];
				for (k3 = 0; k3 < i_straighttube_circle_count; k3++) {

					float yoko1 = (float)((float)k3 * circle);
					float yoko2 = (float)((float)(k3 + 1) * circle);

					// m is the lower row (tate1) and n the upper row (tate2). yoko1m/yoko1n/yoko2n
					// line up with x1234/x1555/y1234 of the 3D triangle.
					float[] yoko1m = { (float)(yoko1 * lim), tate1 };
					float[] yoko1n = { (float)(yoko1 * lim), tate2 };
					float[] yoko2m = { (float)(yoko2 * lim), tate1 };
					float[] yoko2n = { (float)(yoko2 * lim), tate2 };

					straighttube_coord_xy[k1][k2][k3] = new float[2][][];
					straighttube_coord_xy[k1][k2][k3][0] = new float[3][];
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][0][0], yoko1m);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][0][1], yoko1n);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][0][2], yoko2n);
					straighttube_coord_xy_count = straighttube_coord_xy_count + 6;

					straighttube_coord_xy[k1][k2][k3][1] = new float[3][];
					// The second triangle yoko2n, yoko2m, yoko1m follows y1234, y1555, x1234. The
					// order must stay in step with the 3D triangles or the texture will be
					// sheared.
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][1][0], yoko2n);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][1][1], yoko2m);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][1][2], yoko1m);
					straighttube_coord_xy_count = straighttube_coord_xy_count + 6;
				}
			}
			///--------面1---------



			///--------面2---------

			k1 = 1;
			// Layer 1 pairs with the reversed layer of 3D triangles, so its columns are swapped
			// and its u runs the other way.
			straighttube_coord_xy[k1] = new float[i_straighttube_tate_count][][][][];

			for (k2 = 0; k2 <= i_straighttube_tate_count - 1; k2++) {

				float tate1 = (float)((float)k2 * h_lim1);
				float tate2 = (float)((float)(k2 + 1) * h_lim1);

				straighttube_coord_xy[k1][k2] = new float[i_straighttube_circle_count][][][];
				for (k3 = 0; k3 < i_straighttube_circle_count; k3++) {

					// yoko1 is the k3+1 edge here, matching layer 1 of the triangles, where the
					// first corner sits on column k3+1.
					float yoko1 = (float)((float)(k3 + 1) * circle);
					float yoko2 = (float)((float)k3 * circle);

					// u = 0.5 - k/n, so u goes from 0.5 at k = 0 down to -0.5 at k = n. With n =
					// 4, column 0 spans 0.25..0.5 and column 3 spans -0.5..-0.25.
					float[] yoko1m = { (float)(0.5 - yoko1 * lim), tate1 };
					float[] yoko1n = { (float)(0.5 - yoko1 * lim), tate2 };
					float[] yoko2m = { (float)(0.5 - yoko2 * lim), tate1 };
					float[] yoko2n = { (float)(0.5 - yoko2 * lim), tate2 };

					straighttube_coord_xy[k1][k2][k3] = new float[2][][];
					straighttube_coord_xy[k1][k2][k3][0] = new float[3][];

					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][0][0], yoko1m);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][0][1], yoko1n);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][0][2], yoko2n);
					straighttube_coord_xy_count = straighttube_coord_xy_count + 6;

					straighttube_coord_xy[k1][k2][k3][1] = new float[3][];
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][1][0], yoko2n);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][1][1], yoko2m);
					ans = FigureUtilCommon.ArrayNewCopyFloat2(ref straighttube_coord_xy[k1][k2][k3][1][2], yoko1m);
					straighttube_coord_xy_count = straighttube_coord_xy_count + 6;

				}
			}
			// The count covers both layers: 2 × tate × circle × 2 triangles × 6 floats.
			return true;

		}

    }
}
