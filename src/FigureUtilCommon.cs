/*
 * Static helpers for a Windows Forms program: two methods check text input and turn it into a
 * positive int or a float, and they show a warning message box and return false on each rejection.
 * Three helpers copy a fixed number of leading floats into a newly allocated array. ColorDispatch
 * expands a color list to a requested count of four-float entries, cycling or falling back to a
 * default gray or white. Two public static string tables, texture file names and device property
 * labels, sit alongside. No method depends on another, so they can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
//
using System.Drawing.Imaging;

namespace GraphicFigureTest
{
    /// <summary>
    /// Holds only static members. The two string tables are public mutable arrays shared by every
    /// caller.
    /// </summary>
    sealed class FigureUtilCommon
    {
        //------------
        // テクスチャ画像ファイル名
        //------------
        static public string[] ImageFileName
        = new string[] {
            @"\earth.jpg" 
          , @"\texture_46.png" 
          , @"\hydrangea.bmp" 
          , @"\cube_PX.png" 
          , @"\texture6.png" 
        };

        //------------
        // 整数入力チェック
        //------------
        static
        public bool ParseCheckInt32(string chk, ref int i_Receiver)
        {
            char[] proc0  = null;

            string proc1  = null;
            string[] proc2  = null;
            char[] proc3  = null;
            //
            bool b_Parse;

            proc0 = null;

            proc1 = null;
            proc2 = null;
            proc3 = null;

            //
            i_Receiver     = 0;

            //
            proc0 = chk.ToCharArray();
            //
            proc1 = chk.Trim();
            // Input made only of whitespace trims to an empty string and is rejected here. A null
            // chk would already have thrown at ToCharArray above.
            if( proc1.Length == 0 ) {
                MessageBox.Show( "全空白", "入力チェック"
                               , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return false;
            }
            else {
                proc3 = new char[1] { ' ' };
                // Splitting the trimmed text on a single space finds inner blanks: "1 2" gives two
                // pieces and is rejected, while " 12 " trims to "12" and gives one.
                proc2 = proc1.Split( proc3 );
                if( proc2.Length != 1 ) {
                    MessageBox.Show( "途中空白", "入力チェック"
                                   , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    return false;
                }
                else {
                    proc3 = proc2[0].ToCharArray();
                    // The first character must be a sign or a digit. The empty branch means
                    // "accept"; every other case falls to the warning box.
                    if( proc3[0] == '-' ||
                        proc3[0] == '+' || (proc3[0] >= '0' && proc3[0] <= '9') ) {
                    }
                    else {
                        MessageBox.Show( "先頭文字", "入力チェック"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        return false;
                    }
                    //
                    b_Parse = Int32.TryParse( proc1, out i_Receiver );
                    //
                    if( b_Parse == false ) {
                        MessageBox.Show( "文字形式", "入力チェック"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        return false;
                    }
                    else if( i_Receiver <= 0 ) {
                        MessageBox.Show( "0負数"  , "入力チェック"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        i_Receiver = 0;
                        return false;
                    }
                    else {
                        return true;
                    }
                }
            }
        } // function

        //------------
        // 実数入力チェック
        //------------
        static
        public bool ParseCheckFloat( string chk, ref float Receiver )
        {
            char[] proc0 = null;

            string proc1 = null;
            string[] proc2 = null;
            char[] proc3 = null;
            //
            bool   flg1;
            bool   flg2;
            bool   flg3;
            //
            bool b_Loop;
            //
            int j;

            proc0 = null;

            proc1 = null;
            proc2 = null;
            proc3 = null;

            //
            flg1 = false;
            flg2 = false;
            flg3 = false;
            //
            Receiver = 0;

            //
            proc0 = chk.ToCharArray();
            //
            proc1 = chk.Trim();
            if( proc1.Length == 0 ) {
                MessageBox.Show( "全空白", "入力チェック"
                               , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return false;
            }
            else {
                proc3 = new char[1] { ' ' };
                proc2 = proc1.Split( proc3 );
                if( proc2.Length != 1 ) {
                    MessageBox.Show( "途中空白", "入力チェック"
                                   , MessageBoxButtons.OK,  MessageBoxIcon.Exclamation );
                    return false;
                }
                else {
                    proc3 = proc2[0].ToCharArray();
                    // As in ParseCheckInt32, the first character may only be a sign or a digit.
                    // This rejects words such as "Infinity" or "NaN" that float.TryParse would
                    // otherwise accept.
                    if( proc3[0] == '-' || 
                        proc3[0] == '+' || (proc3[0] >= '0' && proc3[0] <= '9') ) {
                    }
                    else {
                        MessageBox.Show( "先頭文字", "入力チェック"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        return false;
                    }
                    //
                    for( j = 1; j < proc3.Length; j++ ) {
                            if( proc3[j] >= '0' && proc3[j] <= '9' ) {
                            }
                        else if( proc3[j] == 'e' || proc3[j] == 'E' ) {
                            if( flg1 == true ) {
                                MessageBox.Show( "文字形式", "入力チェック"
                                               , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                                return false;
                            }
                            else {
                                flg1 = true;
                            }
                        }
                        else if( proc3[j] == '.' ) {
                            // Only '.' is accepted as the decimal point here, matching the
                            // invariant culture that float.TryParse uses below.
                            if( flg2 == true ) {
                                MessageBox.Show( "文字形式", "入力チェック"
                                               , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                                return false;
                            }
                            else {
                                flg2 = true;
                            }
                        }
                        else if( proc3[j] == '+' || proc3[j] == '-' ) {
                            if( flg3 == true ) {
                                MessageBox.Show( "文字形式", "入力チェック"
                                               , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                                return false;
                            }
                            else {
                                flg3 = true;
                            }
                        }
                        else {
                            MessageBox.Show( "文字形式", "入力チェック"
                                           , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                            return false;
                        }
                    }
                    //
                    b_Loop = float.TryParse( proc1, NumberStyles.Float, CultureInfo.InvariantCulture, out Receiver );
                    if( b_Loop == false ) {
                        MessageBox.Show( "文字形式", "入力チェック"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        return false;
                    }
                    else {
                        return true;
                    }
                }
            }
        } // function

        //------------
        // [add. line] 
        //   bool ArrayNewCopyFloat2( ref float[] Destination, float[] Source )
        //   bool ArrayNewCopyFloat3( ref float[] Destination, float[] Source )
        //   bool ArrayNewCopyFloat6( ref float[] Destination, float[] Source )
        //  
        static public bool ArrayNewCopyFloat2( ref float[] Destination, float[] Source ) {
            // A new array is always allocated, so Destination never aliases Source. Only the first
            // two elements are copied, and any extra elements in Source are ignored. Array.Copy
            // throws if Source is null or has fewer than two elements, so the method either
            // returns true or throws.
            Destination = new float[2];
            Array.Copy( Source, 0, Destination, 0, 2 );
            return true;
        }
        static public bool ArrayNewCopyFloat3( ref float[] Destination, float[] Source ) {
            // Same as the two-element copy, with three elements: Source must hold at least three.
            Destination = new float[3];
            Array.Copy( Source, 0, Destination, 0, 3 );
            return true;
        }
        static public bool ArrayNewCopyFloat6( ref float[] Destination, float[] Source ) {
            // Same pattern with six elements: Source must hold at least six.
            Destination = new float[6];
            Array.Copy( Source, 0, Destination, 0, 6 );
            return true;
        }

        //------------
        // 
        //    「色配列は index_count で 指定された配列数へ 展開して セットされる」。
        //    そのときの color_count の値が「展開された色配列数」へ更新される。
        // 
        static
        public bool ColorDispatch( int index_count, float[][] parm_color
                                 , ref float[][] color, ref int color_count )
        {
            // 色配列セット
            // 0.5f, 0.5f, 0.5f, 0.0f
            //                    : parm_color == null
            //                      color.Length: index_count
            // 1.0f, 1.0f, 1.0f, 0.0f
            //                    : parm_color.Length = 0
            //                      color.Length: index_count

            float[] proc_color;

            proc_color = null;

            //
            //  「色配列は index_count で 指定された配列数へ 展開して セットされる」。
            //    そのときの color_count の値が「展開された色配列数」へ更新される。
            // 
            color_count = index_count * 4;
            // color_count is the total float count at four floats per entry, so index_count 5
            // gives 20. This holds regardless of the lengths of the entries in parm_color.
            color       = new float[index_count][];

            // エラーチェック : parm_color == null
            if( parm_color == null ) {
                // With no color list, every entry gets its own new array of gray components 0.5
                // and a last component of 0.0.
                for( int i = 0; i < index_count; i++ ) {
                    proc_color = new float[4];
                    //
                    proc_color[0]  = 0.5f;
                    proc_color[1]  = 0.5f;
                    proc_color[2]  = 0.5f;
                    proc_color[3]  = 0.0f;
                    //
                    color[i]  = proc_color;
                }
                return true;
            }
            else {
                int proc_color_num;
                proc_color_num = parm_color.Length;

                // エラーチェック : parm_color.Lenthg == 0
                if( proc_color_num == 0 ) {
                    // An empty color list instead yields white components 1.0 and a last component
                    // of 0.0, again as a separate array per entry.
                    for( int i = 0; i < index_count; i++ ) {
                        proc_color = new float[4];
                        //
                        proc_color[0]  = 1.0f;
                        proc_color[1]  = 1.0f;
                        proc_color[2]  = 1.0f;
                        proc_color[3]  = 0.0f;
                        //
                        color[i] = proc_color;
                    }
                    return true;
                }
                else {
                    int proc_color_index;
                    proc_color_index = 0;
                    for( int i = 0; i < index_count; i++ ) {
                        // Entries are assigned by reference, so color and parm_color share the
                        // same inner arrays, and a change through one is seen through the other.
                        color[i] = parm_color[proc_color_index];
                        //
                        proc_color_index++;
                        // Wrapping the index cycles the given colors. With index_count 5 and two
                        // colors p0 and p1, color becomes p0, p1, p0, p1, p0. A longer list is cut
                        // off after index_count entries.
                        if( proc_color_index >= proc_color_num ) {
                            proc_color_index = 0;
                        }
                    }
                    return true;
                }
            }
        }

        //
        public static string[] nvidia_names
            = new string[] { 
            /* 00 */ "DeviceCount"
          , /* 01 */ "Device Name"
          , /* 02 */ "maxThreadsDim"
          , /* 03 */ "maxGridSize"
          , /* 04 */ "totalGlobalMem"
          , /* 05 */ "sharedMemPerBlock"
          , /* 06 */ "Major),Minor"
          , /* 07 */ "MaxTexture1D"
          , /* 08 */ "MaxTexture1DMipmap"
          , /* 09 */ "MaxTexture1DLinear"
          , /* 10 */ "MaxTexture2D"
          , /* 11 */ "MaxTexture2DMipmap"
          , /* 12 */ "MaxTexture2DLinear"
          , /* 13 */ "MaxTexture2DGather"
          , /* 14 */ "MaxTexture3D"
          , /* 15 */ "MaxTexture3DAlt"
          , /* 16 */ "OpenGL Version"
          , /* 17 */ "HardwareVender"
          , /* 18 */ "GPU"
                           };
    }
}
