/*
 * Holds the buffers of one circle-cup figure and releases their native copies when it is disposed.
 * Each group (peaks, lines, triangles, texture coordinates and texture base colour) has a managed
 * jagged array, an int count and a native pointer ending in _parm. Nothing in this class fills
 * these public fields, so the code that fills them must keep all three in step. Dispose() runs
 * Dispose(true), which reaches FreeNative through Destruct, and then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class Circlecup : IDisposable
    {

        public Boolean ret_bool = new Boolean();

        /// <summary>
        /// A four-level array of peak positions. Its count starts at 0, and nothing here ties the
        /// count to the array length or to the native buffer.
        /// </summary>
        public float[][][][] circlecup_peaks_xyz;
        public int circlecup_peaks_xyz_count = new int();
        /// <summary>
        /// Starts as null. FreeNative passes it to Module1.delete whether or not it was ever
        /// assigned.
        /// </summary>
        public unsafe float* circlecup_peaks_xyz_parm;

        public int circlecup_peaks_index_count = new int();
        public unsafe int* circlecup_peaks_index_parm;

        public float[][] circlecup_peaks_color;
        public unsafe float* circlecup_peaks_color_parm;
        public int circlecup_peaks_color_count = new int();

        public float[][][][][] circlecup_lines_xyz;
        public int circlecup_lines_xyz_count = new int();
        public unsafe float* circlecup_lines_xyz_parm;

        public int circlecup_lines_index_count = new int();
        public unsafe int* circlecup_lines_index_parm;

        public float[][] circlecup_lines_color;
        public unsafe float* circlecup_lines_color_parm;
        public int circlecup_lines_color_count = new int();


        /// <summary>
        /// Triangle positions and texture coordinates are five-level arrays here, one level deeper
        /// than the peaks.
        /// </summary>
        public float[][][][][] circlecup_triangles_xyz;
        public unsafe float* circlecup_triangles_xyz_parm;
        public int circlecup_triangles_xyz_count = new int();


        public int circlecup_triangles_index_count = new int();
        public unsafe int* circlecup_triangles_index_parm;

        public float[][] circlecup_polygons_color;
        public unsafe float* circlecup_polygons_color_parm;
        public int circlecup_polygons_color_count = new int();


        public float[][][][][] circlecup_coord_xy;
        public unsafe float* circlecup_coord_xy_parm;
        public int circlecup_coord_xy_count = new int();
        public float[][] circlecup_plates_texture_base_color;
        public int circlecup_plates_texture_base_color_count = new int();
        public unsafe float* circlecup_plates_texture_base_color_parm;

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            // Destruct only forwards to FreeNative, so both Dispose paths release the same eleven
            // pointers.
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {

            // Native buffers are passed to Module1.delete one at a time, each then set to null.
            // Null pointers are passed as well.
            Module1.delete(circlecup_peaks_xyz_parm); circlecup_peaks_xyz_parm = null;
            Module1.delete(circlecup_peaks_index_parm); circlecup_peaks_index_parm = null;
            Module1.delete(circlecup_peaks_color_parm); circlecup_peaks_color_parm = null;
            Module1.delete(circlecup_lines_xyz_parm); circlecup_lines_xyz_parm = null;
            Module1.delete(circlecup_lines_index_parm); circlecup_lines_index_parm = null;

            Module1.delete(circlecup_lines_color_parm); circlecup_lines_color_parm = null;
            Module1.delete(circlecup_triangles_xyz_parm); circlecup_triangles_xyz_parm = null;
            Module1.delete(circlecup_triangles_index_parm); circlecup_triangles_index_parm = null;

            Module1.delete(circlecup_polygons_color_parm); circlecup_polygons_color_parm = null;
            Module1.delete(circlecup_coord_xy_parm); circlecup_coord_xy_parm = null;
            Module1.delete(circlecup_plates_texture_base_color_parm); circlecup_plates_texture_base_color_parm = null;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The public Dispose passes true. Both branches end in FreeNative, and the managed
            // arrays are left to the garbage collector.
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
            // This runs after the buffers are gone, so the runtime skips finalization for this
            // object.
            GC.SuppressFinalize(this);
        }
    }
}
