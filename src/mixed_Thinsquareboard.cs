/*
 * Holds a mixed thin square board's peak, line, triangle, plate colour, texture coordinate and
 * texture colour data as jagged arrays, int counts and native _parm pointers. On disposal it
 * releases the pointers. Dispose() goes through Dispose(true) and Destruct to FreeNative, and
 * Dispose(false) calls FreeNative directly. FreeNative nulls each pointer right after its delete,
 * and no flag is kept, so every Dispose() call runs the full list. After the first call that list
 * holds only nulls, unless a field was assigned again.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class mixed_Thinsquareboard : IDisposable
    {
        public Boolean ret_bool = new Boolean();

        /// <summary>
        /// Peaks are a three-level array here, lines four levels, and triangles and coordinates
        /// five. These are two levels shallower than in mixed_Thincircleboard.
        /// </summary>
        public float[][][] mixed_thinsquareboard_peaks_xyz;
        public int mixed_thinsquareboard_peaks_xyz_count = new int();
        public unsafe float* mixed_thinsquareboard_peaks_xyz_parm;

        public int mixed_thinsquareboard_peaks_index_count = new int();
        public unsafe int* mixed_thinsquareboard_peaks_index_parm;

        /// <summary>
        /// The peak colour pointer is declared before its count and array. FreeNative releases it
        /// right after the peak index.
        /// </summary>
        public unsafe float* mixed_thinsquareboard_peaks_color_parm;
        public int mixed_thinsquareboard_peaks_color_count = new int();
        public float[][] mixed_thinsquareboard_peaks_color;


        public float[][][][] mixed_thinsquareboard_lines_xyz;
        public unsafe float* mixed_thinsquareboard_lines_xyz_parm;
        public int mixed_thinsquareboard_lines_xyz_count = new int();

        public int mixed_thinsquareboard_lines_index_count = new int();
        public unsafe int* mixed_thinsquareboard_lines_index_parm;

        public float[][] mixed_thinsquareboard_lines_color;
        public unsafe float* mixed_thinsquareboard_lines_color_parm;
        public int mixed_thinsquareboard_lines_color_count = new int();

        /// <summary>
        /// Code that walks these triangles needs one loop level more than for the lines.
        /// </summary>
        public float[][][][][] mixed_thinsquareboard_triangles_xyz;
        public unsafe float* mixed_thinsquareboard_triangles_xyz_parm;
        public int mixed_thinsquareboard_triangles_xyz_count = new int();


        public int mixed_thinsquareboard_triangles_index_count = new int();
        public unsafe int* mixed_thinsquareboard_triangles_index_parm;

        public float[][] mixed_thinsquareboard_plates_color;
        public unsafe float* mixed_thinsquareboard_plates_color_parm;
        public int mixed_thinsquareboard_plates_color_count = new int();


        public float[][][][][] mixed_thinsquareboard_coord_xy;
        public unsafe float* mixed_thinsquareboard_coord_xy_parm;
        public int mixed_thinsquareboard_coord_xy_count = new int();
        /// <summary>
        /// The managed array is named mixed_thinsquareboard_texture_color, while its count and
        /// pointer use the plates_texture_base_color name. A rename or search has to cover both
        /// names.
        /// </summary>
        public float[][] mixed_thinsquareboard_texture_color;
        public unsafe float* mixed_thinsquareboard_plates_texture_base_color_parm;
        public int mixed_thinsquareboard_plates_texture_base_color_count = new int();

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {

            // Hands each native pointer to Module1.delete once, then sets it to null. Any field
            // never assigned is passed as null.
            Module1.delete(mixed_thinsquareboard_peaks_xyz_parm);
            // Setting the field to null straight after its delete means a repeated FreeNative
            // passes null here instead of the released address.
            mixed_thinsquareboard_peaks_xyz_parm = null;
            Module1.delete(mixed_thinsquareboard_peaks_index_parm);
            mixed_thinsquareboard_peaks_index_parm = null;
            Module1.delete(mixed_thinsquareboard_peaks_color_parm);
            mixed_thinsquareboard_peaks_color_parm = null;
            Module1.delete(mixed_thinsquareboard_lines_xyz_parm);
            mixed_thinsquareboard_lines_xyz_parm = null;
            Module1.delete(mixed_thinsquareboard_lines_index_parm);
            mixed_thinsquareboard_lines_index_parm = null;

            Module1.delete(mixed_thinsquareboard_lines_color_parm);
            mixed_thinsquareboard_lines_color_parm = null;
            Module1.delete(mixed_thinsquareboard_triangles_xyz_parm);
            mixed_thinsquareboard_triangles_xyz_parm = null;
            Module1.delete(mixed_thinsquareboard_triangles_index_parm);
            mixed_thinsquareboard_triangles_index_parm = null;

            Module1.delete(mixed_thinsquareboard_plates_color_parm);
            mixed_thinsquareboard_plates_color_parm = null;
            // The texture base colour is released before the coordinates, the last of the eleven
            // buffers.
            Module1.delete(mixed_thinsquareboard_plates_texture_base_color_parm);
            mixed_thinsquareboard_plates_texture_base_color_parm = null;
            Module1.delete(mixed_thinsquareboard_coord_xy_parm);
            mixed_thinsquareboard_coord_xy_parm = null;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in FreeNative, so the nulling inside it is the only guard for
            // repeated calls.
            if (disposing)
            {
                Destruct();
            }
            else
            {
                FreeNative();
            }
        }


        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization once the native buffers are released.
            GC.SuppressFinalize(this);
        }
    }
}
