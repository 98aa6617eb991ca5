/*
 * Keeps a cone's peak, line, triangle, texture coordinate and texture base colour data, each as a
 * managed jagged array with an int count and a native _parm pointer. On disposal it releases those
 * pointers. All fields are public, and the class never fills them itself. Dispose() goes through
 * Dispose(true) and Destruct to FreeNative, while Dispose(false) reaches FreeNative in one step.
 * Each pointer is set to null after release, so a repeat call hands on nulls, not old addresses,
 * unless a pointer was assigned again.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class Cone : IDisposable
    {

        public Boolean ret_bool = new Boolean();
        
        public float[][][][] cone_peaks_xyz;
        public int cone_peaks_xyz_count = new int();
        /// <summary>
        /// Starts as null. If the peak buffer is never allocated, FreeNative still passes this null
        /// on.
        /// </summary>
        public unsafe float * cone_peaks_xyz_parm;

        public int cone_peaks_index_count = new int();
        public unsafe int* cone_peaks_index_parm;

        public float[][] cone_peaks_color;
        public unsafe float * cone_peaks_color_parm;
        public int cone_peaks_color_count = new int();

        public float[][][][][] cone_lines_xyz;
        public unsafe float* cone_lines_xyz_parm;
        public int cone_lines_xyz_count = new int();

        public int cone_lines_index_count = new int();
        public unsafe int* cone_lines_index_parm;

        public float[][] cone_lines_color;
        public unsafe float* cone_lines_color_parm;
        public int cone_lines_color_count = new int();


        /// <summary>
        /// Triangle positions and texture coordinates are six-level arrays here, against five
        /// levels for lines and four for peaks.
        /// </summary>
        public float[][][][][][] cone_triangles_xyz;
        public int cone_triangles_xyz_count = new int();
        public unsafe float* cone_triangles_xyz_parm;


        public int cone_triangles_index_count = new int();
        public unsafe int* cone_triangles_index_parm;

        public float[][] cone_polygons_color;
        public unsafe float* cone_polygons_color_parm;
        public int cone_polygons_color_count = new int();


        public float[][][][][][] cone_coord_xy;
        public unsafe float* cone_coord_xy_parm;
        public int cone_coord_xy_count = new int();
        public float[][] cone_texture_base_color;
        public unsafe float* cone_texture_base_color_parm;
        /// <summary>
        /// FreeNative releases this pointer before cone_coord_xy_parm, the reverse of their field
        /// order.
        /// </summary>
        public int cone_texture_base_color_count = new int();

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {

            // Each native pointer of this class goes to Module1.delete once, then is set to null. A
            // new _parm field must be listed here too, or its buffer is never released.
            Module1.delete(cone_peaks_xyz_parm); cone_peaks_xyz_parm = null;
            Module1.delete(cone_peaks_index_parm); cone_peaks_index_parm = null;
            Module1.delete(cone_peaks_color_parm); cone_peaks_color_parm = null;
            Module1.delete(cone_lines_xyz_parm); cone_lines_xyz_parm = null;
            Module1.delete(cone_lines_index_parm); cone_lines_index_parm = null;
            Module1.delete(cone_lines_color_parm); cone_lines_color_parm = null;
            Module1.delete(cone_triangles_xyz_parm); cone_triangles_xyz_parm = null;
            Module1.delete(cone_triangles_index_parm); cone_triangles_index_parm = null;
            Module1.delete(cone_polygons_color_parm); cone_polygons_color_parm = null;
            Module1.delete(cone_texture_base_color_parm); cone_texture_base_color_parm = null;
            Module1.delete(cone_coord_xy_parm); cone_coord_xy_parm = null;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Example: calling Dispose() twice runs FreeNative twice. On the second run all eleven
            // pointers are already null.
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
            // Stops a later finalizer run once the native buffers have been released.
            GC.SuppressFinalize(this);
        }
    }
}
