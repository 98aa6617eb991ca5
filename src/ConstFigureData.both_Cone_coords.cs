/*
 * Builds 2D coordinate pairs (u around the circle, v from 0 to 1 along each part) for every
 * triangle of a two-part cone and returns them through the ref array with a running float count.
 * The result has four sections: sections 0 and 1 hold the first part, and sections 2 and 3 hold
 * the second. Each section is either a fan with one triangle per circle segment, whose tip sits at
 * v=0 or v=1, or a set of ring rows with two triangles per segment. The upper flag selects between
 * two layouts. The sign of both_cone_second_height decides which end of the second part gets the
 * fan. The ref array is always replaced with a new one, and the count is reset.
 */
using System;

namespace GraphicFigureTest
{
    sealed partial class ConstFigureData
    {
        /// <summary>
        /// Layout is [section][row][segment][triangle][vertex][u,v]. The counts must be at least 1,
        /// because rows are sized count-1, and i_both_cone_circle_count must be positive. It always
        /// returns true. Example with circle count N=4, first count F=2, second count S=2 and upper
        /// set: 4 + 8 + 4 + 8 = 24 triangles and a count of 144.
        /// </summary>
        public static Boolean both_cone_coord_xy_generate(Boolean upper, float r_both_cone_rotate, float both_cone_first_height, float both_cone_second_height, int i_both_cone_circle_count, int i_both_cone_first_count, int i_both_cone_second_count, ref float[][][][][][] both_cone_coord_xy, ref int both_cone_coord_xy_count) 
		{
			int i, j, it;
			// Angle of one circle segment; it is only used to compute chord lengths, and those
			// cancel out of u.
			float r_unit = (float)(2 * (float)Math.PI / i_both_cone_circle_count);
			float x, y, z;
			float[] p0, p1, p2, p3;
	
			// Accumulates two floats for each vertex, so each triangle adds 6.
			both_cone_coord_xy_count = 0;

			if (upper == true)
			{
                // Slant length of the first part. a0 is one slant step, and a0*a0_1 always gives
                // 1/F.
                float temp0 = (float)(Math.Sqrt(both_cone_first_height * both_cone_first_height + r_both_cone_rotate * r_both_cone_rotate));
				float a0 = temp0 / i_both_cone_first_count;
				float a0_1 = 1/temp0;
				float a1 = both_cone_first_height/ i_both_cone_first_count; //第1层三角直角边
				float b0 = (float)(Math.Sqrt(both_cone_second_height * both_cone_second_height + r_both_cone_rotate * r_both_cone_rotate));
				float b0_1 = 1/b0;
				float b1 = (float)(both_cone_second_height) / i_both_cone_second_count; //第2层三角直角边

				//上底面
			    both_cone_coord_xy = new float[4][][][][][];
				it = 0;
				both_cone_coord_xy[it] = new float[1][][][][];
				both_cone_coord_xy[it][0] = new float[i_both_cone_circle_count][][][];
				for (i = 0; i < i_both_cone_circle_count; i++)
				{
					x = a1;
					y = a0;
					// Slant step squared minus height step squared leaves the radius step, r/F. x
					// then becomes the chord of one segment at that radius.
					z = (float)(Math.Sqrt(y*y - x*x));
					x = (float)(2.0*z*(float)Math.Sin(r_unit/2.0f));
					// Reciprocal of the full circumference in chords, so x*i*y reduces to i/N.
					// With N=4 and i=1, that gives u=0.25 up to float rounding. The radius must be
					// nonzero, or the chord is zero and this becomes infinite.
					y = 1/(float)(x * i_both_cone_circle_count);

					// The base edge of fan triangle i runs from u=i/N to (i+1)/N at v=1/F. For N=4
					// and F=2 with i=1: (0.25,0.5) to (0.5,0.5).
					p0 = new float[2] {(float)(x*i*y), (float)(a0*a0_1)};
					p1 = new float[2] {(float)(x*(i+1)*y), (float)(a0*a0_1)};
					// The tip sits at v=0, halfway along the base edge in u, so each segment gets
					// its own tip vertex instead of sharing one.
					p2 = new float[2] {(float)((p0[0] + p1[0]) / 2.0f), 0.0f};  //中心点

					both_cone_coord_xy[it][0][i]    = new float[1][][];
					both_cone_coord_xy[it][0][i][0] = new float[3][];
					FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][0], p2);
					FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][1], p0);
					FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][2], p1);
					// One triangle per segment: centre, then p0, then p1.
					both_cone_coord_xy_count += 3 * 2;
				}
				//上半部分
				it = 1;
				// Rows 0..F-2 cover v from 1/F up to 1, continuing from the fan's base at 1/F.
				both_cone_coord_xy[it] = new float[i_both_cone_first_count - 1][][][][];
				for (j = 0; j < i_both_cone_first_count-1; j++)
				{
					x = (float)((j+1) * a1);
					y = (float)((j+1) * a0);
					// Same chord trick as in the fan for rings j+1 and j+2. w0*w2 and w1*w3 each
					// reduce to 1/N, so the u values on both ring edges match the fan's.
					z = (float)(Math.Sqrt(y*y - x*x));
					float w0 = (float)(2.0*z*(float)Math.Sin(r_unit/2.0f));
					float w2 = 1/(float)(w0 * i_both_cone_circle_count);

					float y0 = (float)((j+2) * a1);
					float y1 = (float)((j+2) * a0);
					float z1 = (float)(Math.Sqrt(y1*y1 - y0*y0));
					float w1 = (float)(2.0*z1*(float)Math.Sin(r_unit/2.0f));
					float w3 = 1/(float)(w1 * i_both_cone_circle_count);

					both_cone_coord_xy[it][j] = new float[i_both_cone_circle_count][][][];
					for (i = 0; i < i_both_cone_circle_count; i++)
					{
						// p0/p2 lie on the lower ring (v=(j+1)/F) and p1/p3 on the upper ring
						// (v=(j+2)/F). The quad is split along the p0–p3 diagonal.
						p0 = new float[2] {(float)(w0*i*w2), (float)(y*a0_1)};
						p1 = new float[2] {(float)(w1*i*w3), (float)(y1*a0_1)};
						p2 = new float[2] {(float)(w0*(i+1)*w2), (float)(y*a0_1)};
						p3 = new float[2] {(float)(w1*(i+1)*w3), (float)(y1*a0_1)};

						// Two triangles per quad, (p0,p1,p3) and (p3,p2,p0), adding 12 floats in
						// total.
						both_cone_coord_xy[it][j][i] = new float[2][][];
						both_cone_coord_xy[it][j][i][0] = new float[3][];                      //三边
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][0], p0);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][1], p1);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][2], p3);
						both_cone_coord_xy_count += 3 * 2;

						both_cone_coord_xy[it][j][i][1] = new float[3][]; //三边
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][0], p3);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][1], p2);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][2], p0);
						both_cone_coord_xy_count += 3 * 2;
					}
				}
				// For a non-negative second height, the second part mirrors the first: a fan in
				// section 2 and S-1 ring rows in section 3. The vertex orders are listed in the
				// reverse direction from the first part's.
				if (both_cone_second_height >= 0)
				{
					//第2层
				    float temp1 = both_cone_second_height / i_both_cone_second_count;
					float temp0_1 = (float)(Math.Sqrt(both_cone_second_height*both_cone_second_height + r_both_cone_rotate*r_both_cone_rotate));
					float temp2 = temp0_1 / i_both_cone_second_count;
					float temp3 = 1/temp0_1;
					// Same construction as section 0, but built from the second slant. temp2*temp3
					// is 1/S, and the fan triangle is stored as (centre, p1, p0).
					it = 2;
					both_cone_coord_xy[it] = new float[1][][][][];
					both_cone_coord_xy[it][0] = new float[i_both_cone_circle_count][][][];
					for (i = 0; i < i_both_cone_circle_count; i++)
					{
						x = temp1;
					    y = temp2;
						z = (float)(Math.Sqrt(y*y - x*x));
						x = (float)(2.0*z*(float)Math.Sin(r_unit/2.0f));
						y = 1/(float)(x * i_both_cone_circle_count);

						p0 = new float[2] {(float)(x*i*y), (float)(temp2*temp3)};
						p1 = new float[2] {(float)(x*(i+1)*y), (float)(temp2*temp3)};
						p2 = new float[2] {(float)((p0[0] + p1[0]) / 2.0f), 0.0f};  //中心点

						both_cone_coord_xy[it][0][i] = new float[1][][];
						both_cone_coord_xy[it][0][i][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][0], p2);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][1], p1);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][2], p0);
						both_cone_coord_xy_count += 3 * 2;
					}
					// Rows cover v from 1/S to 1. The triangles are (p3,p1,p0) and (p0,p2,p3), the
					// reverse of section 1's order.
					it = 3;
					both_cone_coord_xy[it] = new float[i_both_cone_second_count - 1][][][][];
					for (j = 0; j < i_both_cone_second_count-1; j++)
					{
						x = (j+1) * temp1;
						y = (j+1) * temp2;
						z = (float)(Math.Sqrt(y*y - x*x));
						float w0 = (float)(2.0*z*(float)Math.Sin(r_unit/2.0f));
						float w2 = 1/(float)(w0 * i_both_cone_circle_count);

						float y0 = (j+2) * temp1;
						float y1 = (j+2) * temp2;
					    float z1 = (float)(Math.Sqrt(y1*y1 - y0*y0));
						float w1 = (float)(2.0*z1*(float)Math.Sin(r_unit/2.0f));
					    float w3 = 1/(float)(w1 * i_both_cone_circle_count);

						both_cone_coord_xy[it][j] = new float[i_both_cone_circle_count][][][];
						for (i = 0; i < i_both_cone_circle_count; i++)
						{
							p0 = new float[2] {(float)(w0*i*w2), (float)(y*temp3)};
							p1 = new float[2] {(float)(w1*i*w3), (float)(y1*temp3)};
							p2 = new float[2] {(float)(w0*(i+1)*w2), (float)(y*temp3)};
							p3 = new float[2] {(float)(w1*(i+1)*w3), (float)(y1*temp3)};

							both_cone_coord_xy[it][j][i] = new float[2][][];
					        both_cone_coord_xy[it][j][i][0] = new float[3][];                      //三边
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][0], p3);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][1], p1);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][2], p0);
					        both_cone_coord_xy_count += 3 * 2;

					        both_cone_coord_xy[it][j][i][1] = new float[3][]; //三边
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][0], p0);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][1], p2);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][2], p3);
					        both_cone_coord_xy_count += 3 * 2;
						}
					}
				}
				else
				{
					// For a negative second height, its magnitude is used. The ring rows come
					// first from v=0, and the fan closes the part with its tip at v=1.
					float x_1 = (float)(0 - both_cone_second_height);
					float temp1 = x_1 / i_both_cone_second_count;
					float temp0_1 = (float)(Math.Sqrt(x_1*x_1 + r_both_cone_rotate*r_both_cone_rotate));
					float temp2 = temp0_1 / i_both_cone_second_count;
					float temp3 = 1/temp0_1;
					float x_2 = r_both_cone_rotate;
					// Radius step r/S, taken from slant step squared minus height step squared.
					// Ring j has radius r - j*temp4.
					float temp4 =(float)(Math.Sqrt(temp2*temp2 - temp1*temp1));
					it = 2;
					both_cone_coord_xy[it] = new float[i_both_cone_second_count-1][][][][];
					// Rows run j=0..S-2, so the inner radius z never drops below r/S and the chord
					// reciprocal stays finite.
					for (j = 0; j <= (i_both_cone_second_count-2); j++)
					{
						float temp5, tempa, tempb, tempc;
						// tempa/tempb are the slant distances of the row's two edges. For j=0 the
						// general formula also gives 0 and temp2, so both arms agree. After
						// scaling by temp3, v runs j/S to (j+1)/S.
						if (j == 0) {
						    tempa = 0;
							tempb = temp2;
						} else {
					        tempa = j * temp2;
					        tempb = (j + 1) * temp2;
						}

						//x_2方向
						x = (float)(x_2 - temp4*j);
						// z is the next ring inward. temp5 and tempc are the chords at radii x and
						// z; each cancels against its own reciprocal, so u is still i/N.
						z = (float)(x - temp4);
						temp5 = (float)(2.0*x*(float)Math.Sin(r_unit/2.0f));
						tempc = (float)(2.0*z*(float)Math.Sin(r_unit/2.0f));

						float fTemp1 = 1/(float)(temp5 * i_both_cone_circle_count);
						float fTemp2 = 1/(float)(tempc * i_both_cone_circle_count);

						// Quads are split as in section 1: (p0,p1,p3) and (p3,p2,p0).
						both_cone_coord_xy[it][j] = new float[i_both_cone_circle_count][][][];
						for (i = 0; i < i_both_cone_circle_count; i++)
						{
							p0 = new float[2] {(float)(temp5*i*fTemp1), (float)(tempa*temp3)};
							p1 = new float[2] {(float)(tempc*i*fTemp2), (float)(tempb*temp3)};
							p2 = new float[2] {(float)(temp5*(i+1)*fTemp1), (float)(tempa*temp3)};
							p3 = new float[2] {(float)(tempc*(i+1)*fTemp2), (float)(tempb*temp3)};

						    both_cone_coord_xy[it][j][i] = new float[2][][];
					        both_cone_coord_xy[it][j][i][0] = new float[3][];                      //三边
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][0], p0);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][1], p1);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][0][2], p3);
							both_cone_coord_xy_count += 3 * 2;

					        both_cone_coord_xy[it][j][i][1] = new float[3][]; //三边
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][0], p3);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][1], p2);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][j][i][1][2], p0);
							both_cone_coord_xy_count += 3 * 2;
						}
					}

					it = 3;
					// Chord at the innermost ring, radius r/S. temp6*i*temp7 reduces to i/N.
					float temp6 = (float)(2.0*temp4*(float)Math.Sin(r_unit/2.0f));			
					float temp7 = 1/(float)(temp6 * i_both_cone_circle_count);
					both_cone_coord_xy[it] = new float[1][][][][];
					both_cone_coord_xy[it][0] = new float[i_both_cone_circle_count][][][];
					for (i = 0; i < i_both_cone_circle_count; i++)
					{
						x = (float)(temp6*i*temp7);
					    // The base of the closing fan sits at 1 - 1/S, the top edge of the last
					    // ring row. Example: S=2 gives v=0.5.
					    y = (float)(1 - temp2*temp3);
					    z = (float)((temp6*(i+1))*temp7);

						p0 = new float[2] {x, y};
						p1 = new float[2] {z, y};
						// The tip is at v=1 here, unlike the other fans with their tips at v=0.
						// The triangle is stored as (p1,p0,centre).
						p2 = new float[2] {(float)((p0[0] + p1[0]) / 2.0f), 1.0f};  //中心点

						both_cone_coord_xy[it][0][i] = new float[1][][];
						both_cone_coord_xy[it][0][i][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][0], p1);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][1], p0);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][i][0][2], p2);
						both_cone_coord_xy_count += 3 * 2;
					}
				}
			}
			else
			{
				//下底面
				both_cone_coord_xy = new float[4][][][][][];
				// The lower layout uses plain fractions with no slant geometry: u=j/N, and v is in
				// steps of 1/F or 1/S. Section 0 is F-1 ring rows starting at v=0.
				it = 0;
				float rd = (float)(1.0/(float)i_both_cone_circle_count);
				float co = (float)(1.0/i_both_cone_first_count);
				both_cone_coord_xy[it] = new float[i_both_cone_first_count-1][][][][];
				for (i = 0; i <= (i_both_cone_first_count-2); i++)
				{
					both_cone_coord_xy[it][i] = new float[i_both_cone_circle_count][][][];
					for (j = 0; j < i_both_cone_circle_count; j++)
					{
						// Here i is the row and j the segment, swapped relative to the upper
						// layout. Example: N=4, F=2, i=0, j=1 gives p0=(0.25,0) and p3=(0.5,0.5).
						p0 = new float[2] {(float)(j * rd), (float)(co * i)};
						p1 = new float[2] {(float)(j * rd), (float)(co * (i + 1))};
						p2 = new float[2] {(float)((j + 1) * rd), (float)(co * i)};
						p3 = new float[2] {(float)((j + 1) * rd), (float)(co * (i + 1))};

						// Same split and order as section 1: (p0,p1,p3) and (p3,p2,p0).
						both_cone_coord_xy[it][i][j] = new float[2][][];
						both_cone_coord_xy[it][i][j][0] = new float[3][];//三边
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][0], p0);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][1], p1);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][2], p3);
						both_cone_coord_xy_count += 3 * 2;

						both_cone_coord_xy[it][i][j][1] = new float[3][]; //三边
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][0], p3);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][1], p2);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][2], p0);
						both_cone_coord_xy_count += 3 * 2;
					}
				}
				// Section 1 closes the first part with a fan whose base is at v=1-1/F and whose
				// tip is at v=1, stored as (p0,centre,p1).
				it = 1;
				float rd1 = (float)(1.0/i_both_cone_circle_count);
				float co1 = (float)(1.0/i_both_cone_first_count);
				both_cone_coord_xy[it] = new float[1][][][][];
				both_cone_coord_xy[it][0] = new float[i_both_cone_circle_count][][][];
				for (j = 0; j < i_both_cone_circle_count; j++)
				{
					p0 = new float[2] {(float)(rd1*j), (float)(1.0f - co1)};
					p1 = new float[2] {(float)(rd1*(j+1)), (float)(1.0f - co1)};
					p2 = new float[2] {(float)((p0[0] + p1[0]) / 2.0f), 1.0f};  //中心点

					both_cone_coord_xy[it][0][j] = new float[1][][];
					both_cone_coord_xy[it][0][j][0] = new float[3][];
					FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][0], p0);
					FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][1], p2);
					FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][2], p1);
					both_cone_coord_xy_count += 3 * 2;
				}
				//圆台部分
				if (both_cone_second_height >= 0)
				{
					// Second part, non-negative height: S-1 rows from v=0 in section 2, then the
					// fan at v=1 in section 3.
					it = 2;
					float rd_1 = (float)(1.0/i_both_cone_circle_count);
					float co_1 = (float)(1.0/i_both_cone_second_count);
					both_cone_coord_xy[it] = new float[i_both_cone_second_count-1][][][][];
					for (i = 0; i <= (i_both_cone_second_count - 2); i++)
					{
						both_cone_coord_xy[it][i] = new float[i_both_cone_circle_count][][][];
						for (j = 0; j < i_both_cone_circle_count; j++)
						{
							p0 = new float[2] {(float)(j*rd_1), (float)(co_1*i)};
							p1 = new float[2] {(float)(j*rd_1), (float)(co_1*(i+1))};
							p2 = new float[2] {(float)((j+1)*rd_1), (float)(co_1*i)};
							p3 = new float[2] {(float)((j+1)*rd_1), (float)(co_1*(i+1))};

							// This split uses the p1–p2 diagonal: (p2,p3,p1) and (p1,p0,p2).
							both_cone_coord_xy[it][i][j] = new float[2][][];
						    both_cone_coord_xy[it][i][j][0] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][0], p2);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][1], p3);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][2], p1);
						    both_cone_coord_xy[it][i][j][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][0], p1);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][1], p0);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][2], p2);
							// Added once for both triangles: 12 floats, the same total as two
							// additions of 6.
							both_cone_coord_xy_count += 3 * 4;
						}
					}
					
					// Fan base at 1-1/S and tip at 1, in the order (p0,p1,centre).
					it = 3;
					float rd_2 = (float)(1.0/i_both_cone_circle_count);
					float co_2 = (float)(1.0/i_both_cone_second_count);
					both_cone_coord_xy[it] = new float[1][][][][];
					both_cone_coord_xy[it][0] = new float[i_both_cone_circle_count][][][];
					for (j = 0; j < i_both_cone_circle_count; j++)
					{
						p0 = new float[2] {(float)(j*rd_2), (float)(1.0f - co_2)};
						p1 = new float[2] {(float)((j+1)*rd_2), (float)(1.0f - co_2)};
						p2 = new float[2] {(float)((p0[0] + p1[0]) / 2.0f), 1.0f};  //中心点

						both_cone_coord_xy[it][0][j] = new float[1][][];
						both_cone_coord_xy[it][0][j][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][0], p0);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][1], p1);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][2], p2);
						both_cone_coord_xy_count += 3 * 2;
					}
				}
				else
				{
					// Negative second height: the fan comes first, with its tip at v=0 and its
					// base at v=1/S, followed by the rows.
					it = 2;
					float rd_3 = (float)(1.0/i_both_cone_circle_count);
					float co_3 = (float)(1.0/i_both_cone_second_count);
					both_cone_coord_xy[it] = new float[1][][][][];
					both_cone_coord_xy[it][0] = new float[i_both_cone_circle_count][][][];
					for (j = 0; j < i_both_cone_circle_count; j++)
					{
						// Base edge at v=1/S. The triangle is stored as (centre,p0,p1).
						p0 = new float[2] {(float)(j*rd_3), (float)(co_3)};
						p1 = new float[2] {(float)((j+1)*rd_3), (float)(co_3)};
						p2 = new float[2] {(float)((p0[0] + p1[0]) / 2.0f), 0.0f};  //中心点

						both_cone_coord_xy[it][0][j] = new float[1][][];
						both_cone_coord_xy[it][0][j][0] = new float[3][];
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][0], p2);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][1], p0);
						FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][0][j][0][2], p1);
						both_cone_coord_xy_count += 3 * 2;
					}

					it = 3;
					float rd_4 = (float)(1.0/i_both_cone_circle_count);
					float co_4 = (float)(1.0/i_both_cone_second_count);
					// Rows start one step up, covering v from 1/S to 1, so they meet the fan's
					// base edge.
					both_cone_coord_xy[it] = new float[i_both_cone_second_count-1][][][][];
					for (i = 0; i <= (i_both_cone_second_count-2); i++)
					{
						both_cone_coord_xy[it][i] = new float[i_both_cone_circle_count][][][];
						for (j = 0; j < i_both_cone_circle_count; j++)
						{
							// The row's v runs from (i+1)/S to (i+2)/S. The split and order match
							// section 0 of this layout.
							p0 = new float[2] {(float)(j*rd_4), (float)(co_4 * (i+1))};
							p1 = new float[2] {(float)(j*rd_4), (float)(co_4 * (i+2))};
							p2 = new float[2] {(float)((j+1)*rd_4), (float)(co_4 * (i+1))};
							p3 = new float[2] {(float)((j+1)*rd_4), (float)(co_4 * (i+2))};

							both_cone_coord_xy[it][i][j] = new float[2][][];
						    both_cone_coord_xy[it][i][j][0] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][0], p0);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][1], p1);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][0][2], p3);
						    both_cone_coord_xy[it][i][j][1] = new float[3][];
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][0], p3);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][1], p2);
							FigureUtilCommon.ArrayNewCopyFloat2(ref both_cone_coord_xy[it][i][j][1][2], p0);
							both_cone_coord_xy_count += 3 * 4;
						} 
					}
				}
			}
			// No input is checked here, so the result is always true. Bad counts show up as
			// exceptions or non-finite values instead.
			return true;
		}
    }
}
