 
/*
 * Builds the point, edge, triangle and texture-coordinate arrays for four solids: a thin triangle
 * board, a four-peak funnel that can point up or down, a thin pentagon board, and the corner set
 * of a pentagon pillar. For each shape, a peaks method turns parm_r into gaisetsu_r, naisetsu_r
 * and a peak array. The lines and triangles methods then read that peak array by index, directly
 * or through static index tables such as triangle_funnel_pointer and flat_pentagon_rotate_pointer,
 * and fill jagged arrays of three-float points. So the peaks method has to run first, and its
 * array has to be passed on with its slot order intact. The texture methods take no peaks; they
 * lay out fixed coordinates in the same nesting as the matching triangle arrays. Every method sets
 * a count through a ref argument and returns true.
 */
namespace GraphicFigureTest{
	// constant value
	sealed internal partial class ConstFigureData{

		// *********************** ThinTriangleBoard の基本図形 *********************** 

		// ThinTriangleBoard の 座標リスト　ThinTriangleBoard_peaks_xyz
		public static bool thintriangleboard_peaks_xyz_generate(
				ref float[][] thintriangleboard_peaks_xyz, 
				float parm_r, ref float gaisetsu_r, ref float naisetsu_r, bool LengthIsGaisetsu, 
				ref int thintriangleboard_peaks_xyz_count) {
			// Produces the three peaks of the thin triangle board and the two radii the caller
			// gets back; the lines and triangles methods below index this array as slots 0, 1 and
			// 2.
			bool thintriangleboard_peaks_xyz_generate_bool;
			float height; 
			int d = 0;
			// parm_r is NaisetenGaisetuLengthType.Naisetsu or NaisetenGaisetuLengthType.Gaisetsu 

			thintriangleboard_peaks_xyz_count = 0;

			// When parm_r is not a gaisetsu length, it is taken as the value handed on as height,
			// and both radii are derived from it. Example: parm_r = 3 gives gaisetsu_r ≈ 1.732 and
			// naisetsu_r ≈ 0.866. The other branch is the inverse, so feeding gaisetsu_r back in
			// with LengthIsGaisetsu set gives height 3 again.
			if (LengthIsGaisetsu == false) {
				height = parm_r; 
				gaisetsu_r = (float) ( (double) height / 1.7320507764816284d );  
				naisetsu_r = (float) ((double) gaisetsu_r  / 2d); 
			} else { // LengthIsGaisetsu == true
				// With gaisetsu_r given, the height becomes gaisetsu_r * √3. Example: parm_r = 2
				// gives height ≈ 3.464 and naisetsu_r = 1.
				gaisetsu_r = parm_r; 
				naisetsu_r = (float) ((double) gaisetsu_r / 2d);
				height = (float) ((double) gaisetsu_r * 1.7320507764816284d);
			}
			// create peaks xyz 
			thintriangleboard_peaks_xyz = new float[3][];

			// The peak array is allocated with three slots just above and d starts at 0, so the
			// helper writes from slot 0 and the count reported is exactly what it returns through
			// d.
			bool peak_bool = ConstFigureCommon.get_peaks_flat_triangle(height , 0f,  0, ref thintriangleboard_peaks_xyz, ref d);
			thintriangleboard_peaks_xyz_count = thintriangleboard_peaks_xyz_count  + d;
 			
			thintriangleboard_peaks_xyz_generate_bool =  true;
			return thintriangleboard_peaks_xyz_generate_bool;
		}

		// ThinTriangleBoard の 座標リスト　ThinTriangleBoard_lines_xyz
		public static bool thintriangleboard_lines_xyz_generate(
				float[][] thintriangleboard_peaks_xyz, 
				ref float[][][] thintriangleboard_lines_xyz, ref int thintriangleboard_lines_xyz_count) {
			// Builds the board outline as three two-point edges, peak 0 to 1, 1 to 2 and 2 to 0,
			// so the outline closes on itself; the peak array needs at least three slots.
			bool thintriangleboard_lines_bool;

			thintriangleboard_lines_xyz_count = 0;
			// Shape is [3 edges][2 endpoints][3 floats]; each inner endpoint array is filled by
			// ArrayNewCopyFloat3 from the matching peak.
			thintriangleboard_lines_xyz = new float[3][][];

			thintriangleboard_lines_xyz[0] = new float [2][];  
			bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_lines_xyz[0][0], 
				thintriangleboard_peaks_xyz[0]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_lines_xyz[0][1], 
				thintriangleboard_peaks_xyz[1]);
  
			thintriangleboard_lines_xyz[1] = new float [2][];  
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_lines_xyz[1][0], 
				thintriangleboard_peaks_xyz[1]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_lines_xyz[1][1], 
				thintriangleboard_peaks_xyz[2]);
 
			// This third edge runs from the last peak back to the first, closing the loop.
			thintriangleboard_lines_xyz[2] = new float [2][];  
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_lines_xyz[2][0], 
				thintriangleboard_peaks_xyz[2]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_lines_xyz[2][1], 
				thintriangleboard_peaks_xyz[0]);
 
			// Adds 3 edges × 2 points × 3 floats = 18 in one step, rather than once per edge.
			thintriangleboard_lines_xyz_count = thintriangleboard_lines_xyz_count +  ( 3 * (2+1))*2;
	
			thintriangleboard_lines_bool =  true;
			return thintriangleboard_lines_bool;
		}

		// ThinTriangleBoard の 座標リスト　ThinTriangleBoard_triangles_xyz
		public static bool thintriangleboard_triangles_xyz_generate(
				float[][] thintriangleboard_peaks_xyz, 
				ref float[][][] thintriangleboard_polygons_xyz, 
				ref int thintriangleboard_polygons_xyz_count ) {
			// Lists the same three peaks as two triangles, once as 0-1-2 and once as 0-2-1, so the
			// board has a triangle for each of its two faces.
			bool thintriangleboard_polygons_bool;
	 
			thintriangleboard_polygons_xyz_count = 0;
			// Shape is [2 triangles][3 corners][3 floats].
			thintriangleboard_polygons_xyz = new float[2][][];  

			thintriangleboard_polygons_xyz[0] = new float [3][];  
			bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_polygons_xyz[0][0], 
				thintriangleboard_peaks_xyz[0]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_polygons_xyz[0][1], 
				thintriangleboard_peaks_xyz[1]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_polygons_xyz[0][2], 
				thintriangleboard_peaks_xyz[2]);
  			// Each triangle adds 3 corners × 3 floats = 9, giving 18 after both.
  			thintriangleboard_polygons_xyz_count = thintriangleboard_polygons_xyz_count +  (3 + 3 + 3 );

			// a line(0,2)-(2,1) 
			thintriangleboard_polygons_xyz[1] = new float [3][];  
			// Swapping the last two corners reverses the winding order of the first triangle,
			// which gives the board's second face.
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_polygons_xyz[1][0], 
				thintriangleboard_peaks_xyz[0]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_polygons_xyz[1][1], 
				thintriangleboard_peaks_xyz[2]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thintriangleboard_polygons_xyz[1][2], 
				thintriangleboard_peaks_xyz[1]);
 			thintriangleboard_polygons_xyz_count = thintriangleboard_polygons_xyz_count +  (3 + 3 + 3 );
	 	
			thintriangleboard_polygons_bool =  true;
			return thintriangleboard_polygons_bool;
		}

		// ThinTriangleBoard の テクスチャ3D座標
		// ******************  ThinTriangleBoard's Texture Coords *****************

		//  ThinTriangleBoard の テクスチャ3D座標 を 作る Method
		public static bool thintriangleboard_coord_xy_generate( ref float[][] thintriangleboard_coord_xy, ref int thintriangleboard_coord_xy_count ) {
			// Builds one texture entry per board triangle, so index k1 lines up with triangle k1
			// of thintriangleboard_triangles_xyz_generate.
			bool thintriangleboard_coord_xy_bool;
			bool bool_tmp;

			thintriangleboard_coord_xy_count = 0;
			thintriangleboard_coord_xy = new float[ 2 ][ ];

			for ( int k1 = 0 ; k1 < 2 ; k1++ ) {
				// Each entry is filled from the static tetra_float_pointer through
				// ArrayNewCopyFloat6.
				bool_tmp = FigureUtilCommon.ArrayNewCopyFloat6( ref thintriangleboard_coord_xy[ k1 ] , tetra_float_pointer );
				bool_tmp = bool_tmp;
				// The count grows by tetra_float_pointer.Length per entry, so it follows that
				// array's size rather than a fixed number.
				thintriangleboard_coord_xy_count = thintriangleboard_coord_xy_count + tetra_float_pointer.Length;
			}
			thintriangleboard_coord_xy_bool = true;
			return thintriangleboard_coord_xy_bool;
		}
		// *************** END of  ThinTriangleBoard の 座標リスト ***************    



		//   三角錐 a Yajirushi Triangle Right の 基本図形 
		//   三角錐 a Yajirushi Triangle Right の 座標リスト　TriangleFunnel_peaks_xyz 
		public static bool trianglefunnel_peaks_xyz_generate( bool upper_bool, 
				float parm_r,  
				bool LengthIsGaisetsu, 
				ref float gaisetsu_r, ref float naisetsu_r, 
				ref float[][] trianglefunnel_peaks_xyz, ref int trianglefunnel_peaks_xyz_count) {

			// Produces the four peaks A, B, C, D of the funnel. upper_bool decides whether A sits
			// above the other three or below them; the base ring B, C, D keeps the same x and z
			// either way.
			bool trianglefunnel_peaks_xyz_generate_bool = true;
			float nakanka_side, teihen_split_height; 
			float[] fanel_peak_A_xyz, fanel_peak_B_xyz, fanel_peak_C_xyz, fanel_peak_D_xyz; 

			// parm_r is NaisetenGaisetuLengthType.Naisetsu or NaisetenGaisetuLengthType.Gaisetsu 
			trianglefunnel_peaks_xyz = new float[4][];

			float gaisetsu_height_tmp;
			// gaisetsu_height_tmp is the working length both radii come from. A gaisetsu parm_r is
			// first scaled by 4 / 2.4494898…, which the next line undoes by multiplying by
			// 2.4494898… / 4, so gaisetsu_r then equals parm_r.
			if (LengthIsGaisetsu == false) {
				gaisetsu_height_tmp = parm_r; }
			else { // LengthIsGaisetsu == true
				gaisetsu_height_tmp = (float) ( 4d * (double) parm_r / 2.4494898319244385d);
			}
		// Dividing the same product by 4 for gaisetsu_r and by 12 for naisetsu_r makes gaisetsu_r
		// exactly three times naisetsu_r. Example: parm_r = 2 with LengthIsGaisetsu false gives
		// gaisetsu_r ≈ 1.2247 and naisetsu_r ≈ 0.4082.
		gaisetsu_r = (float) ( (double) gaisetsu_height_tmp / 4d * 2.4494898319244385d);
		naisetsu_r = (float) ( (double) gaisetsu_height_tmp / 12d * 2.4494898319244385d);

		// nakanka_side is the radius of the ring the base corners stand on, gaisetsu_r * 2√2 / 3,
		// which puts them at gaisetsu_r from the centre, naisetsu_r above the base. With
		// gaisetsu_r = 2 it is ≈ 1.886.
		nakanka_side = (float)((double) gaisetsu_r * 0.9428090453147888);
		// teihen_split_height is nakanka_side * √3 / 2 and sets the x offset of B and C. With
		// nakanka_side ≈ 1.886 it is ≈ 1.633.
		teihen_split_height = (float)((double) nakanka_side * 0.8660253882408142);

		// Top layout: A is raised to naisetsu_r + gaisetsu_r on y, and B, C, D lie at y = 0.
		// Continuing parm_r = 2, A is at y ≈ 1.633, nakanka_side ≈ 1.155 and teihen_split_height ≈
		// 1.0.
		if ( upper_bool == true ){  
	// Top Mark   !   Top Mark   !   Top Mark   !   Top Mark   !   Top Mark
			//   A	
			// B E F C      
			//    D

		fanel_peak_A_xyz = new float[3];  
		fanel_peak_A_xyz[0] = (float) ( 0d ); 
		fanel_peak_A_xyz[1] = (float) ( (double) naisetsu_r + (double) gaisetsu_r); 
		fanel_peak_A_xyz[2] = (float) ( 0d); 
		trianglefunnel_peaks_xyz[0] = fanel_peak_A_xyz;

		fanel_peak_B_xyz = new float[3];  
		// B and C mirror each other across x = 0 at z = nakanka_side / 2, so with the example
		// numbers B ≈ (−1, 0, 0.577) and C ≈ (1, 0, 0.577), and BC = 2 = parm_r.
		fanel_peak_B_xyz[0] = (float) ( 0d - teihen_split_height ); 
		fanel_peak_B_xyz[1] = (float) ( 0d  ); 
		fanel_peak_B_xyz[2] = (float) ( (double)  nakanka_side/2d ); 
		trianglefunnel_peaks_xyz[1] = fanel_peak_B_xyz;

		fanel_peak_C_xyz = new float[3];  
		fanel_peak_C_xyz[0] = (float) ( teihen_split_height ); 
		fanel_peak_C_xyz[1] = (float) ( 0d  ); 
		fanel_peak_C_xyz[2] = (float) ( (double)  nakanka_side/2d ); 
		trianglefunnel_peaks_xyz[2] = fanel_peak_C_xyz; // check ok

		fanel_peak_D_xyz = new float[3];  
		fanel_peak_D_xyz[0] = (float) ( 0d ); 
		fanel_peak_D_xyz[1] = (float) ( 0d ); 
		// D sits on the negative z axis at distance nakanka_side, so B, C and D are all
		// nakanka_side from the y axis. With the example numbers, each of the six distances
		// between peaks works out to 2. For instance BD = √(1 + 1.732²) = 2 and AB = √(1 + 1.633²
		// + 0.577²) = 2.
		fanel_peak_D_xyz[2] = (float) ( 0d - nakanka_side); 
		trianglefunnel_peaks_xyz[3] = fanel_peak_D_xyz; // chk ok
		}
		else { // Bottom Mark   !   Bottom Mark   !   Bottom Mark   !   Bottom Mark

			// Bottom layout: A drops to the origin and B, C, D are lifted to y = naisetsu_r +
			// gaisetsu_r with the same x and z as in the top layout, so the funnel points
			// downward.
			fanel_peak_A_xyz = new float[3];  
			fanel_peak_A_xyz[0] = (float)  0d;  
			fanel_peak_A_xyz[1] = (float)  0d ;  
			fanel_peak_A_xyz[2] = (float) 0d ; 
			trianglefunnel_peaks_xyz[0] = fanel_peak_A_xyz;

			fanel_peak_B_xyz = new float[3];  
			fanel_peak_B_xyz[0] = (float) ( 0d - teihen_split_height ); 
			fanel_peak_B_xyz[1] = (float) ( (double) naisetsu_r + (double) gaisetsu_r  ); 
			fanel_peak_B_xyz[2] = (float) ( (double)  nakanka_side/2d ); 
		trianglefunnel_peaks_xyz[1] = fanel_peak_B_xyz;

		fanel_peak_C_xyz = new float[3];  
		fanel_peak_C_xyz[0] = (float) ( teihen_split_height ); 
		fanel_peak_C_xyz[1] = (float) ( (double) naisetsu_r + (double) gaisetsu_r  ); 
		fanel_peak_C_xyz[2] = (float) ( (double)  nakanka_side/2d ); 
		trianglefunnel_peaks_xyz[2] = fanel_peak_C_xyz; // check ok

		fanel_peak_D_xyz = new float[3];  
		fanel_peak_D_xyz[0] = (float) ( 0d ); 
		fanel_peak_D_xyz[1] = (float) ( (double) naisetsu_r + (double) gaisetsu_r); 
		fanel_peak_D_xyz[2] = (float) ( 0d - nakanka_side); 
		trianglefunnel_peaks_xyz[3] = fanel_peak_D_xyz; // chk ok

		}// Top of Bottom Mark skip back
		// Four peaks of three floats each give 12, set outright rather than accumulated.
		trianglefunnel_peaks_xyz_count = trianglefunnel_peaks_xyz.Length * 3;

		return trianglefunnel_peaks_xyz_generate_bool ;
		}

		//   三角錐 a Yajirushi Triangle Right の 座標リスト　TriangleFunnel_lines_xyz   
		public static bool trianglefunnel_lines_xyz_generate(
				float[][] trianglefunnel_peaks_xyz, 
				ref float[][][] trianglefunnel_lines_xyz, ref int trianglefunnel_lines_xyz_count) {

			// TriangleFunnel_lines_xyz
			trianglefunnel_lines_xyz_count = 0;
			// Six line entries, as many as there are pairs among four peaks; which pairs are used
			// comes from the rows of triangle_funne_line_pointer.
			trianglefunnel_lines_xyz = new float[6][][];


			// Six floats per line: two endpoints of three floats each.
			int lines_point_count;  lines_point_count = 6; // 1line 3point * 2

			for (int i = 0; i < trianglefunnel_lines_xyz.Length; i++)  {
				trianglefunnel_lines_xyz[i] = new float [2][];  
				// Each row of triangle_funne_line_pointer must hold two indices in 0..3, since
				// they select slots of the four-peak array.
				bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(
					ref trianglefunnel_lines_xyz[i][0], 
					trianglefunnel_peaks_xyz[ triangle_funne_line_pointer[i][0] ]); // tes 3/16
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(
					ref trianglefunnel_lines_xyz[i][1], 
					trianglefunnel_peaks_xyz[ triangle_funne_line_pointer[i][1] ]); // tes 3/16
				// After six lines the count is 36.
				trianglefunnel_lines_xyz_count = trianglefunnel_lines_xyz_count + lines_point_count;
				}
			bool TriangleFunnel_lines_bool =  true;

			return TriangleFunnel_lines_bool;
		}

		//   三角錐 a Yajirushi Triangle Right の 座標リスト　TriangleFunnel_triangles_xyz_generate
		public static bool trianglefunnel_triangles_xyz_generate( bool      upper_bool, 
		 		float[][]    trianglefunnel_peaks_xyz, 
				ref float[][][][] trianglefunnel_polygons_xyz, 
				ref int trianglefunnel_polygons_xyz_count ) {

			// Named constant used only to make the upper_bool test read as top versus bottom.
			const bool	Top		= true;

			trianglefunnel_polygons_xyz_count = 0; // ツライ予感
			// upper_bool is read on its own here, not from the peaks. To keep the triangle groups
			// in step with the layout, the caller has to pass the same flag that built the peaks.
			if (upper_bool == Top) { //  !!!!!!!!!!  upper_bool == Top
	 
				// Shape is [2 groups][3 triangles][3 corners][3 floats] in both branches; only the
				// index table feeding each group changes.
				trianglefunnel_polygons_xyz = new float[2][][][];    // 2 Polygons

			//	1st polygon  

				// 1st triangles  
				int polygons_base;  polygons_base = 0;

				// Top group 0 takes its triangles from the first three rows of
				// triangle_funnel_pointer; each row needs three indices in 0..3.
				trianglefunnel_polygons_xyz[polygons_base] = new float [3][][]; 
				for (int i = 0; i < 3; i++) {  // check tes 3/16 nemui
					trianglefunnel_polygons_xyz[polygons_base][i] = new float [3][];   // Triangle each line 
		
					bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(
						ref trianglefunnel_polygons_xyz[polygons_base][i][0], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer[i][0] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(
						ref trianglefunnel_polygons_xyz[polygons_base][i][1], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer[i][1] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(
						ref trianglefunnel_polygons_xyz[polygons_base][i][2], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer[i][2] ]); // tes 3/16

					// Nine floats per triangle; after both groups of three the count is 54.
					trianglefunnel_polygons_xyz_count = trianglefunnel_polygons_xyz_count + (3 + 3 + 3 );
				}


			//  Map	2

				// 2nd polygon's each triangle
				polygons_base = 1;
				// Top group 1 takes its triangles from the first three rows of
				// triangle_funnel_pointer_2.
				trianglefunnel_polygons_xyz[polygons_base] = new float [3][][];

				// 2nd triangles  
				for (int i = 0; i < 3; i++ ) {
					trianglefunnel_polygons_xyz[polygons_base][i] = new float [3][];   // Triangle each line 
					bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][0], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer_2[i][0] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][1], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer_2[i][1] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][2], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer_2[i][2] ]); // check tes 3/16

					trianglefunnel_polygons_xyz_count = trianglefunnel_polygons_xyz_count + (3 + 3 + 3 );
					}
			 
			} else { //  !!!!!!!!!!  upper_bool != Top , Bottom
				// Bottom ΛΛ  not  VV 
			
				trianglefunnel_polygons_xyz = new float[2][][][];    // 2 Polygons

			//	1st polygon  
				// 1st triangles  
				int polygons_base;  polygons_base = 0;
				trianglefunnel_polygons_xyz[polygons_base] = new float [3][][]; 
				for (int i = 0; i < 3; i++) {
					trianglefunnel_polygons_xyz[polygons_base][i] = new float [3][];   // Triangle each line 
		
					bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][0], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer_2[i][0] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][1], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer_2[i][1] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][2], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer_2[i][2] ]); // tes 3/16

					trianglefunnel_polygons_xyz_count = trianglefunnel_polygons_xyz_count + (3 + 3 + 3);
					}

			//  Map	2

				// 2nd polygon's each triangle
				polygons_base = 1;
				trianglefunnel_polygons_xyz[polygons_base] = new float [3][][];   

				// 2nd triangles  
				for (int i = 0; i < 3; i++ ) {
					trianglefunnel_polygons_xyz[polygons_base][i] = new float [3][];   // Triangle each line 
					
		 			bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][0], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer[i][0] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][1], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer[i][1] ]); // tes 3/16
					peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref trianglefunnel_polygons_xyz[polygons_base][i][2], 
						trianglefunnel_peaks_xyz[ triangle_funnel_pointer[i][2] ]); // tes 3/16
					
					 trianglefunnel_polygons_xyz_count = trianglefunnel_polygons_xyz_count + (3 + 3 + 3 );
				}
			 
			} // IF UPPER
			// 三角錐　Top Bottom　Common Parts 、、既処理

			bool res = true;
			return res;
		}

		//   三角錐 a Yajirushi Triangle Right の テクスチャ3D座標　TriangleFunnel_coord_xy
		public static bool trianglefunnel_coord_xy_generate( ref float[][][] trianglefunnel_coord_xy, ref int trianglefunnel_coord_xy_count ) {

			//    for Texture Coord 
			trianglefunnel_coord_xy_count = 0;
			// Texture entries are nested [2][3] like the funnel triangle groups, so entry [g][j]
			// pairs with triangle [g][j]; the same layout is used for top and bottom.
			trianglefunnel_coord_xy = new float[ 2 ][ ][ ]; // 2 ShakuHo Top and Bottom // 3 polygons
			trianglefunnel_coord_xy[ 0 ] = new float[ 3 ][ ]; // 3 are each 3 lines

			bool bool_tmp;

		// 1st polygon each triangle 
			for ( int j1 = 0 ; j1 < 3 ; j1++ ) {
				// Every entry is filled from tetra_float_pointer through ArrayNewCopyFloat6.
				bool_tmp = FigureUtilCommon.ArrayNewCopyFloat6( ref trianglefunnel_coord_xy[ 0 ][ j1 ] , 
					tetra_float_pointer );
				// Unlike the thin triangle board, which adds tetra_float_pointer.Length, this adds
				// a literal 6 per entry, for 36 in total.
				trianglefunnel_coord_xy_count = trianglefunnel_coord_xy_count + 6;
			}  // 3/16 nemui

			trianglefunnel_coord_xy[ 1 ] = new float[ 3 ][ ]; // 3 are each 3 lines

		// 2nd polygon each triangle  
			for ( int j1 = 0 ; j1 < 3 ; j1++ ) {
				bool_tmp = FigureUtilCommon.ArrayNewCopyFloat6( ref trianglefunnel_coord_xy[ 1 ][ j1 ] , 
					tetra_float_pointer );
				trianglefunnel_coord_xy_count = trianglefunnel_coord_xy_count + 6;
			}

			bool trianglefunnel_coord_xy_generate_bool = true;
			return trianglefunnel_coord_xy_generate_bool;
		}
		// **************  三角錐 a Yajirushi Triangle Right の 座標リスト *************** 



		// *********************   RightPentagon  の    Connected Shape    ********************
		//     RightPentagon  の  Thin Board 座標リスト  ThinPentagonBoard_peaks_xyz
		//     RightPentagon  の  Thin Board 座標リスト  ThinPentagonBoard_peaks_xyz
		//             RightPentagon  の 座標リスト　ThinPentagonPillar_peaks_xyz
		public static bool thinpentagonboard_peaks_xyz_generate(
				bool LengthIsGaisetsu, float parm_r,
				ref float gaisetsu_r, ref float naisetsu_r, 
				ref float[][]  thinpentagonboard_peaks_xyz, 
				ref int thinpentagonboard_peaks_xyz_count)
		{ // RightPentagon parm_r は テクスチャを置く側の長さが望ましい。
		// Produces the pentagon board's peaks. The lines and triangles methods below treat slot 0
		// as the shared centre and slots 1 to 5 as the outer corners.
		bool thinpentagonboard_peaks_xyz_generate_bool;
		float gaisetsu_height;

		// The branches invert each other, because 2 × 0.5877852… equals 1.1755704…. Example:
		// parm_r = 1 as a non-gaisetsu length gives gaisetsu_r ≈ 0.8507 and naisetsu_r ≈ 0.6882.
		// In both branches naisetsu_r is gaisetsu_r × 0.809017.
		if (LengthIsGaisetsu == false) {
			gaisetsu_height = parm_r;
			gaisetsu_r = (float) ((double) gaisetsu_height / 1.1755704879760742d);
			naisetsu_r = (float) ((double) gaisetsu_r * 0.80901700258255d);
		} else {
			gaisetsu_r = parm_r;
			gaisetsu_height = (float) ((double) gaisetsu_r * 2d * 0.5877852439880371d);
			naisetsu_r = (float) ((double) gaisetsu_r * 0.80901700258255d);
		}
 
		// create peaks xyz
		thinpentagonboard_peaks_xyz_count = 0;
		// Six slots: the centre plus five corners, as the other pentagon methods read them.
		thinpentagonboard_peaks_xyz = new float [6] [];

		int pentagon_count = 0;
		// Starts writing at slot 0 with a zero second argument; the count reported is whatever the
		// helper returns through pentagon_count.
		bool pentagon_bool = ConstFigureCommon.get_peaks_flat_pentagon_with_center(gaisetsu_height, 0f, 0,
				ref thinpentagonboard_peaks_xyz, ref pentagon_count);
		thinpentagonboard_peaks_xyz_count = thinpentagonboard_peaks_xyz_count + pentagon_count;

		thinpentagonboard_peaks_xyz_generate_bool = true;
		return thinpentagonboard_peaks_xyz_generate_bool;
		}

		//     RightPentagon  の 座標リスト  ThinPentagonBoard_lines_xyz
		public static bool thinpentagonboard_lines_xyz_generate(
				float[][] thinpentagonboard_peaks_xyz, 
				ref float[][][][] thinpentagonboard_lines_xyz,ref int thinpentagonboard_lines_xyz_count) {

				// Builds two groups of five lines: group 0 follows the rows of
				// flat_pentagon_rotate_pointer, and group 1 runs spokes from the centre to each
				// corner.
				int polygons_base;  polygons_base = 0;
		bool thinpentagonboard_lines_bool;
		thinpentagonboard_lines_xyz_count = 0; 
		// Shape is [2 groups][5 lines][2 endpoints][3 floats].
		thinpentagonboard_lines_xyz = new float[2][][][];  // two faces ( [5][][] and [5][][] ) 

		thinpentagonboard_lines_xyz[polygons_base] = new float [5][][];  // [5][][]  : five lines
		// Each row of flat_pentagon_rotate_pointer must hold two indices in 0..5, since the peak
		// array has six slots.
		for (int i2 = 0;i2 < 5;i2++) {
			thinpentagonboard_lines_xyz[polygons_base][i2] = new float [2][];  
			bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_lines_xyz[polygons_base][i2][0], 
				thinpentagonboard_peaks_xyz[ flat_pentagon_rotate_pointer[i2][0] ]);
			peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_lines_xyz[polygons_base][i2][1], 
				thinpentagonboard_peaks_xyz[ flat_pentagon_rotate_pointer[i2][1] ]);
 
				// Six floats per line; after both groups the count is 60.
				thinpentagonboard_lines_xyz_count = thinpentagonboard_lines_xyz_count + 3 * 2;
			}
			polygons_base = 1;

			thinpentagonboard_lines_xyz[polygons_base] = new float [5][][];
			for (int i3 = 0;i3 < 5;i3++) {
				thinpentagonboard_lines_xyz[polygons_base][i3] = new float [2][];   
				// Every spoke starts at slot 0 and ends at slot i3 + 1, so i3 = 0..4 reaches
				// corners 1 to 5. This needs the centre in slot 0.
				bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_lines_xyz[polygons_base][i3][0], 
					thinpentagonboard_peaks_xyz[ 0 ]);
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_lines_xyz[polygons_base][i3][1], 
					thinpentagonboard_peaks_xyz[ i3+1 ]);

  				thinpentagonboard_lines_xyz_count = thinpentagonboard_lines_xyz_count + 3 * 2;
			}

			thinpentagonboard_lines_bool =  true;
			return thinpentagonboard_lines_bool;
		}

		//     RightPentagon  の 座標リスト  ThinPentagonBoard_triangles_xyz
		public static bool thinpentagonboard_triangles_xyz_generate(
				float[][] thinpentagonboard_peaks_xyz, 
				ref float[][][][] thinpentagonboard_polygons_xyz, ref int thinpentagonboard_polygons_xyz_count ) {
		
		 // RightPentagon    f = 8 : 5 polygons are each base
			int polygons_base; 

			// for Board Face
			float[] backside_pentagon_center_peak = null;  
			// The centre peak is filled once, before the loops, and passed as the third corner of
			// every triangle in both groups.
			bool peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref backside_pentagon_center_peak, 
				thinpentagonboard_peaks_xyz[ 0 ]);


			thinpentagonboard_polygons_xyz_count = 0;  
			// Shape is [2 groups][5 triangles][3 corners][3 floats], ten triangles in all.
			thinpentagonboard_polygons_xyz = new float[2][][][]; // ThinPentagonBoard polygons xyz
 
			polygons_base = 0;
			// Group 0 is a fan: two corners from a row of flat_pentagon_rotate_pointer, then the
			// centre.
			thinpentagonboard_polygons_xyz[polygons_base] = new float [5][][]; 
			for (int i = 0;i < 5; i++) {
				thinpentagonboard_polygons_xyz[polygons_base][i] = new float [3][];   // ThinPentagonBoard each triangle, for Top cube
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_polygons_xyz[polygons_base][i][0], 
						thinpentagonboard_peaks_xyz[ flat_pentagon_rotate_pointer[i][0] ]);
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_polygons_xyz[polygons_base][i][1], 
						thinpentagonboard_peaks_xyz[ flat_pentagon_rotate_pointer[i][1] ]);
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_polygons_xyz[polygons_base][i][2], 
						backside_pentagon_center_peak );
	
				// Nine floats per triangle, so 45 per group.
				thinpentagonboard_polygons_xyz_count = thinpentagonboard_polygons_xyz_count + (3 + 3 + 3 ); // 5 face collect 7/22
			}
			polygons_base = 1;
			// Group 1 is a second fan, taking its two corners from
			// flat_pentagon_rev_rotate_pointer and again closing on the centre.
			thinpentagonboard_polygons_xyz[polygons_base] = new float [5][][]; 
			for ( int i = 0;i < 5; i++) {
				thinpentagonboard_polygons_xyz[polygons_base][i] = new float [3][];   // ThinPentagonBoard each triangle, for Top cube
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_polygons_xyz[polygons_base][i][0], 
						thinpentagonboard_peaks_xyz[ flat_pentagon_rev_rotate_pointer[i][0] ]);
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_polygons_xyz[polygons_base][i][1], 
						thinpentagonboard_peaks_xyz[ flat_pentagon_rev_rotate_pointer[i][1] ]);
				peak_bool =  FigureUtilCommon.ArrayNewCopyFloat3(ref thinpentagonboard_polygons_xyz[polygons_base][i][2],
						backside_pentagon_center_peak );
		
				// After both fans the count is 90.
				thinpentagonboard_polygons_xyz_count = thinpentagonboard_polygons_xyz_count + (3 + 3 + 3 ); // 5 face collect 7/22
			}

		bool ThinPentagonBoard_polygons_Bool =  true;
		return ThinPentagonBoard_polygons_Bool;
		}



		//    RightPentagon  の テクスチャ3D座標
		//   ↓ RightPentagon テクスチャ per1 mesh それぞれ 面 facenum 枚ずつ。  ThinPentagonBoard のみ
		// 多角形は中央を原点、（上側に配置）頂点は　長さ　naisetsu_height *1 / 2  naisetsu_height については長さ指定の方法を継ぎ足し済み
		//   brifly prosedure 端点の　テクスチャ座標。
		public static bool thinpentagonboard_coord_xy_generate(
					ref float[][][][] thinpentagonboard_coord_xy, ref int thinpentagonboard_coord_xy_count) {

		// Lays out fixed texture coordinates for the pentagon board, shaped [2][5][3][2] like its
		// triangle array. In each triangle the third point is the centre, matching the
		// third-corner position of the centre peak there.
		thinpentagonboard_coord_xy_count = 0;
		thinpentagonboard_coord_xy = new float[2][][][]; // ThinPentagonBoard_coord_xy [2][5][3][2]

		// The five corner points all lie 0.5 from (0.5, 0.5). For example, (0.97552824, 0.3454915)
		// is 0.4755 across and 0.1545 down from it, and √(0.4755² + 0.1545²) ≈ 0.5. Together they
		// sit on a circle inside the unit square.
		float[] RightPentagonBoard_Peak_00_XY    = new float[2] {  0.5f,  0.0f};
		float[] RightPentagonBoard_Peak_09_XY    = new float[2] {  0.97552824f,  0.3454915f};
		float[] RightPentagonBoard_Peak_11_XY    = new float[2] {  0.7938926f,   0.9045085f};
		float[] RightPentagonBoard_Peak_13_XY    = new float[2] {  0.20610738f,  0.9045085f};
		float[] RightPentagonBoard_Peak_21_XY    = new float[2] {  0.02447173f, 0.3454915f};
		// The centre of that circle, used as the third point of every texture triangle.
		float[] RightPentagonBoard_Peak_01_XY    = new float[2] {  0.5f,  0.5f};
 
		int rightpentagonboard_coord_xy_base; 
		rightpentagonboard_coord_xy_base = 0;
		// Group 0 walks the rim 00 → 21 → 13 → 11 → 09 → 00, taking each neighbouring pair plus
		// the centre.
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base] = new float [5][][]; // 5 faces each pentagon
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0] = new float [3][];  
		bool toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0][0],
				RightPentagonBoard_Peak_00_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0][1],
				RightPentagonBoard_Peak_21_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0][2],
				RightPentagonBoard_Peak_01_XY  );

		// Two floats per point and three points per triangle, so 6 per triangle.
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );

		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1][0],
				RightPentagonBoard_Peak_21_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1][1],
				RightPentagonBoard_Peak_13_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1][2],
				RightPentagonBoard_Peak_01_XY  );

		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2][0],
				RightPentagonBoard_Peak_13_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2][1],
				RightPentagonBoard_Peak_11_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2][2],
				RightPentagonBoard_Peak_01_XY  );

		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3][0],
				RightPentagonBoard_Peak_11_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3][1],
				RightPentagonBoard_Peak_09_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3][2],
				RightPentagonBoard_Peak_01_XY  );

		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4][0],
				RightPentagonBoard_Peak_09_XY  );

		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4][1],
				RightPentagonBoard_Peak_00_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4][2],
				RightPentagonBoard_Peak_01_XY  );
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );

		// Group 1 repeats group 0's rim order and points exactly, so both sides of the board get
		// the same mapping.
		rightpentagonboard_coord_xy_base = 1;
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base] = new float [5][][]; // 5 faces each pentagon
		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0][0],
				RightPentagonBoard_Peak_00_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0][1],
				RightPentagonBoard_Peak_21_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][0][2],
				RightPentagonBoard_Peak_01_XY  );
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );

		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1][0],
				RightPentagonBoard_Peak_21_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1][1],
				RightPentagonBoard_Peak_13_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][1][2],
				RightPentagonBoard_Peak_01_XY  );
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );

		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2][0],
				RightPentagonBoard_Peak_13_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2][1],
				RightPentagonBoard_Peak_11_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][2][2],
				RightPentagonBoard_Peak_01_XY  );
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );

		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3][0],
				RightPentagonBoard_Peak_11_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3][1],
				RightPentagonBoard_Peak_09_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][3][2],
				RightPentagonBoard_Peak_01_XY  );
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );

		thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4] = new float [3][];  
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4][0],
				RightPentagonBoard_Peak_09_XY  );

		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4][1],
				RightPentagonBoard_Peak_00_XY  );
		toobool = FigureUtilCommon.ArrayNewCopyFloat2(
				ref thinpentagonboard_coord_xy[rightpentagonboard_coord_xy_base][4][2],
				RightPentagonBoard_Peak_01_XY  );
		// After ten triangles the count is 60.
		thinpentagonboard_coord_xy_count = thinpentagonboard_coord_xy_count + 2 * ( 2 + 1 );



		// end of RightPentagon テクスチャ per1 mesh それぞれ 面 facenum 枚ずつ。  ThinPentagonBoard のみ (def 5)
		bool thinpentagonboard_coord_xy_generate_bool = true;
		return thinpentagonboard_coord_xy_generate_bool;
		}
		// ************   RightPentagon  の    Connected Shape    **************** 




		// *********************   PentagonPillar の    Connected Shape    ********************
		//     PentagonPillar の  Thin Board 座標リスト  ThinPentagonBoard_peaks_xyz
		//             PentagonPillar の 座標リスト　ThinPentagonPillar_peaks_xyz
		public static bool pentagonpillar_peaks_xyz_generate(bool LengthIsGaisetsu, 
				float parm_r, float height, 
				ref float gaisetsu_r, ref float naisetsu_r, 
				ref float[][]  pentagonpillar_peaks_xyz, 
				ref int pentagonpillar_peaks_xyz_count)
		{ // PentagonPillar parm_r は テクスチャを置く側の長さが望ましい。
		// Produces the pillar's twelve peak slots as two pentagon rings, each with its centre.
		// parm_r and LengthIsGaisetsu are handled as for the thin pentagon board, and height sets
		// the spacing between the rings.
		bool pentagonpillar_peaks_xyz_generate_bool; 
		float gaisetsu_height;

		// Same radius conversion as the thin pentagon board. For example, parm_r = 1 non-gaisetsu
		// gives gaisetsu_r ≈ 0.8507.
		if (LengthIsGaisetsu == false) {
			gaisetsu_height = parm_r;
			gaisetsu_r = (float) ((double) gaisetsu_height / 1.1755704879760742d);
			naisetsu_r = (float) ((double) gaisetsu_r * 0.80901700258255d);
		} else {
			gaisetsu_r = parm_r;
			gaisetsu_height = (float) ((double) gaisetsu_r * 2d * 0.5877852439880371d);
			naisetsu_r = (float) ((double) gaisetsu_r * 0.80901700258255d);
		}
 
		// create peaks xyz
		pentagonpillar_peaks_xyz_count = 0;
		// Twelve slots: six for each ring, using the same centre-plus-five layout as the thin
		// board.
		pentagonpillar_peaks_xyz = new float [6 * 2 ] [];

		// Each ring is offset half the height from zero, so height = 2 gives offsets of +1 and −1.
		int pentagon_count = 0;  float center_height;  center_height = (float) ((double) height /2d );
		// The first ring gets +height/2 as its second argument and starts at slot 0.
		bool pentagon_bool = ConstFigureCommon.get_peaks_flat_pentagon_with_center(gaisetsu_height, center_height, 0,
				ref pentagonpillar_peaks_xyz, ref pentagon_count);
		pentagonpillar_peaks_xyz_count = pentagonpillar_peaks_xyz_count + pentagon_count;


		// The second ring gets −height/2 and starts at slot 6, directly after the first ring's six
		// slots, so the two rings never overlap.
		pentagon_bool = ConstFigureCommon.get_peaks_flat_pentagon_with_center(gaisetsu_height, (float) (0d - center_height), 6, 
				ref pentagonpillar_peaks_xyz, ref pentagon_count);
		// The total adds what the helper reports through pentagon_count for each of the two calls.
		pentagonpillar_peaks_xyz_count = pentagonpillar_peaks_xyz_count + pentagon_count;

		pentagonpillar_peaks_xyz_generate_bool = true;
		return pentagonpillar_peaks_xyz_generate_bool;
		} // END 

	}// End of ConstFigureData Class
}// End of GraphicFigure_Test namespace
