/*
 * Holds a thin circle board's peak, line, triangle, plate colour, texture coordinate and texture
 * colour data, each as a jagged array, an int count and a native pointer. It frees the pointers
 * when the object is disposed. Dispose() passes through Dispose(true) and Destruct to FreeNative,
 * which nulls each pointer right after its delete. A repeated Dispose() therefore passes nulls
 * rather than old addresses. No flag is kept, so each Dispose() call runs the full release list
 * again.
 */
using System;
using System.Runtime.InteropServices;



namespace GraphicFigureTest
{
    public class Thincircleboard : IDisposable
    {

        public Boolean ret_bool = new Boolean();

        public float[][][][] thincircleboard_peaks_xyz;
        public int thincircleboard_peaks_xyz_count = new int();
        public unsafe float* thincircleboard_peaks_xyz_parm;

        public int thincircleboard_peaks_index_count = new int();
        public unsafe int* thincircleboard_peaks_index_parm;

        /// <summary>
        /// The peak colour pointer is declared before its count and array. FreeNative releases it
        /// right after the peak index buffer.
        /// </summary>
        public unsafe float* thincircleboard_peaks_color_parm;
        public int thincircleboard_peaks_color_count = new int();
        public float[][] thincircleboard_peaks_color;


        public float[][][][][] thincircleboard_lines_xyz;
        public unsafe float* thincircleboard_lines_xyz_parm;
        public int thincircleboard_lines_xyz_count = new int();

        public int thincircleboard_lines_index_count = new int();
        public unsafe int* thincircleboard_lines_index_parm;

        public float[][] thincircleboard_lines_color;
        public unsafe float* thincircleboard_lines_color_parm;
        public int thincircleboard_lines_color_count = new int();

        /// <summary>
        /// Triangle positions and texture coordinates are five-level arrays, the same depth as the
        /// line positions.
        /// </summary>
        public float[][][][][] thincircleboard_triangles_xyz;
        public unsafe float* thincircleboard_triangles_xyz_parm;
        public int thincircleboard_triangles_xyz_count = new int();


        public int thincircleboard_triangles_index_count = new int();
        public unsafe int* thincircleboard_triangles_index_parm;

        public float[][] thincircleboard_plates_color;
        public unsafe float* thincircleboard_plates_color_parm;
        public int thincircleboard_plates_color_count = new int();


        public float[][][][][] thincircleboard_coord_xy;
        public unsafe float* thincircleboard_coord_xy_parm;
        public int thincircleboard_coord_xy_count = new int();
        /// <summary>
        /// The managed texture array is named thincircleboard_texture_color, but its count and
        /// pointer use the plates_texture_base_color name. A search for either name finds only part
        /// of the group.
        /// </summary>
        public float[][] thincircleboard_texture_color;
        public unsafe float* thincircleboard_plates_texture_base_color_parm;
        public int thincircleboard_plates_texture_base_color_count = new int();

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {

            // Each native pointer is passed to Module1.delete once, then set to null. A pointer
            // that was never set arrives as null.
            Module1.delete(thincircleboard_peaks_xyz_parm);
            // Nulling the field straight after its delete means a second FreeNative passes null
            // here, not the released address.
            thincircleboard_peaks_xyz_parm = null;
            Module1.delete(thincircleboard_peaks_index_parm);
            thincircleboard_peaks_index_parm = null;
            Module1.delete(thincircleboard_peaks_color_parm);
            thincircleboard_peaks_color_parm = null;
            Module1.delete(thincircleboard_lines_xyz_parm);
            thincircleboard_lines_xyz_parm = null;
            Module1.delete(thincircleboard_lines_index_parm);
            thincircleboard_lines_index_parm = null;

            Module1.delete(thincircleboard_lines_color_parm);
            thincircleboard_lines_color_parm = null;
            Module1.delete(thincircleboard_triangles_xyz_parm);
            thincircleboard_triangles_xyz_parm = null;
            Module1.delete(thincircleboard_triangles_index_parm);
            thincircleboard_triangles_index_parm = null;

            Module1.delete(thincircleboard_plates_color_parm);
            thincircleboard_plates_color_parm = null;
            // The texture base colour is released before the coordinates, the last of the eleven
            // buffers.
            Module1.delete(thincircleboard_plates_texture_base_color_parm);
            thincircleboard_plates_texture_base_color_parm = null;
            Module1.delete(thincircleboard_coord_xy_parm);
            thincircleboard_coord_xy_parm = null;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in FreeNative, so nulling the pointers is the only protection
            // against passing the same address twice.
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
            // Suppresses finalization once the buffers are gone.
            GC.SuppressFinalize(this);
        }
    }
}
