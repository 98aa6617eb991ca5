/*
 * Holds a mixed thin circle board's peak, line, triangle, plate colour, texture coordinate and
 * texture colour data as jagged arrays, int counts and native _parm pointers. On disposal it
 * releases the pointers. Its arrays are the deepest in this program. Dispose() goes through
 * Dispose(true) and Destruct to FreeNative, while Dispose(false) calls FreeNative directly. Each
 * pointer is nulled on the same line as its delete, and no flag is kept, so a repeat call runs the
 * list again with nulls.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class mixed_Thincircleboard : IDisposable
    {
        public Boolean ret_bool = new Boolean();

        /// <summary>
        /// Peaks are a five-level array here, lines six levels, and triangles and coordinates
        /// seven. The plain Thincircleboard uses four, five and five.
        /// </summary>
        public float[][][][][] mixed_thincircleboard_peaks_xyz;
        public int mixed_thincircleboard_peaks_xyz_count = new int();
        public unsafe float* mixed_thincircleboard_peaks_xyz_parm;

        public int mixed_thincircleboard_peaks_index_count = new int();
        public unsafe int* mixed_thincircleboard_peaks_index_parm;

        /// <summary>
        /// The peak colour pointer is declared ahead of its count and array. FreeNative releases it
        /// right after the peak index.
        /// </summary>
        public unsafe float* mixed_thincircleboard_peaks_color_parm;
        public int mixed_thincircleboard_peaks_color_count = new int();
        public float[][] mixed_thincircleboard_peaks_color;


        public float[][][][][][] mixed_thincircleboard_lines_xyz;
        public unsafe float* mixed_thincircleboard_lines_xyz_parm;
        public int mixed_thincircleboard_lines_xyz_count = new int();

        public int mixed_thincircleboard_lines_index_count = new int();
        public unsafe int* mixed_thincircleboard_lines_index_parm;

        public float[][] mixed_thincircleboard_lines_color;
        public unsafe float* mixed_thincircleboard_lines_color_parm;
        public int mixed_thincircleboard_lines_color_count = new int();

        /// <summary>
        /// Code that walks this seven-level array must not reuse loops written for the five-level
        /// triangle arrays of Thincircleboard.
        /// </summary>
        public float[][][][][][][] mixed_thincircleboard_triangles_xyz;
        public unsafe float* mixed_thincircleboard_triangles_xyz_parm;
        public int mixed_thincircleboard_triangles_xyz_count = new int();


        public int mixed_thincircleboard_triangles_index_count = new int();
        public unsafe int* mixed_thincircleboard_triangles_index_parm;

        public float[][] mixed_thincircleboard_plates_color;
        public unsafe float* mixed_thincircleboard_plates_color_parm;
        public int mixed_thincircleboard_plates_color_count = new int();


        public float[][][][][][][] mixed_thincircleboard_coord_xy;
        public unsafe float* mixed_thincircleboard_coord_xy_parm;
        public int mixed_thincircleboard_coord_xy_count = new int();
        /// <summary>
        /// The managed array is named mixed_thincircleboard_texture_color, while its count and
        /// pointer carry the plates_texture_base_color name. Changes to this group must cover both
        /// names.
        /// </summary>
        public float[][] mixed_thincircleboard_texture_color;
        public unsafe float* mixed_thincircleboard_plates_texture_base_color_parm;
        public int mixed_thincircleboard_plates_texture_base_color_count = new int();

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {

            // Native buffers go to Module1.delete one by one, each then set to null. Unassigned
            // pointers are still null at this point.
            Module1.delete(mixed_thincircleboard_peaks_xyz_parm); mixed_thincircleboard_peaks_xyz_parm = null;
            // Example: after one Dispose(), all eleven fields are null, so a second Dispose()
            // passes eleven nulls.
            Module1.delete(mixed_thincircleboard_peaks_index_parm); mixed_thincircleboard_peaks_index_parm = null;
            Module1.delete(mixed_thincircleboard_peaks_color_parm); mixed_thincircleboard_peaks_color_parm = null;
            Module1.delete(mixed_thincircleboard_lines_xyz_parm); mixed_thincircleboard_lines_xyz_parm = null;
            Module1.delete(mixed_thincircleboard_lines_index_parm); mixed_thincircleboard_lines_index_parm = null;

            Module1.delete(mixed_thincircleboard_lines_color_parm); mixed_thincircleboard_lines_color_parm = null;
            Module1.delete(mixed_thincircleboard_triangles_xyz_parm); mixed_thincircleboard_triangles_xyz_parm = null;
            Module1.delete(mixed_thincircleboard_triangles_index_parm); mixed_thincircleboard_triangles_index_parm = null;

            Module1.delete(mixed_thincircleboard_plates_color_parm); mixed_thincircleboard_plates_color_parm = null;
            // The texture base colour is released before the coordinates, which come last.
            Module1.delete(mixed_thincircleboard_plates_texture_base_color_parm); mixed_thincircleboard_plates_texture_base_color_parm = null;
            Module1.delete(mixed_thincircleboard_coord_xy_parm); mixed_thincircleboard_coord_xy_parm = null;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach the same FreeNative. Nulling each pointer is what keeps a
            // repeated call from reusing an old address.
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
            // Suppresses finalization after the release.
            GC.SuppressFinalize(this);
        }
    }
}
