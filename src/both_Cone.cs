/*
 * Holds a both-cone figure's peak, line, triangle, texture coordinate and texture base colour
 * data, each as a jagged array, an int count and a native _parm pointer. It releases the pointers
 * when the object is disposed. FreeNative keeps the old addresses in the fields but runs at most
 * once because of native_freed. Dispose() reaches it through Dispose(true) and Destruct and then
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class both_Cone : IDisposable
    {
        public Boolean ret_bool = new Boolean();

        public float[][][][] both_cone_peaks_xyz;
        public int both_cone_peaks_xyz_count = new int();
        public unsafe float* both_cone_peaks_xyz_parm;

        public int both_cone_peaks_index_count = new int();
        public unsafe int* both_cone_peaks_index_parm;

        public float[][] both_cone_peaks_color;
        public int both_cone_peaks_color_count = new int();
        public unsafe float* both_cone_peaks_color_parm;

        /// <summary>
        /// The line index fields are declared ahead of the line positions, but FreeNative releases
        /// the positions first.
        /// </summary>
        public int both_cone_lines_index_count = new int();
        public unsafe int * both_cone_lines_index_parm;

        public float[][][][][] both_cone_lines_xyz;
        public unsafe float* both_cone_lines_xyz_parm;
        public int both_cone_lines_xyz_count = new int();


        public float[][] both_cone_lines_color;
        public int both_cone_lines_color_count = new int();
        public unsafe float* both_cone_lines_color_parm;


        /// <summary>
        /// Triangle positions and texture coordinates are six-level arrays, one level deeper than
        /// the line positions.
        /// </summary>
        public float[][][][][][] both_cone_triangles_xyz;
        public unsafe float* both_cone_triangles_xyz_parm;
        public int both_cone_triangles_xyz_count = new int();
        public int both_cone_triangles_index_count = new int();
        public unsafe int* both_cone_triangles_index_parm;

        public float[][] both_cone_polygons_color;
        public int both_cone_polygons_color_count = new int();
        public unsafe float* both_cone_polygons_color_parm;


        public float[][][][][][] both_cone_coord_xy;
        public unsafe float* both_cone_coord_xy_parm;
        public int both_cone_coord_xy_count = new int();
        public float[][] both_cone_texture_base_color;
        public unsafe float* both_cone_texture_base_color_parm;
        public int both_cone_texture_base_color_count = new int();

        public int i_parm = new int();
        /// <summary>
        /// Set by the first FreeNative call and never cleared. Pointers stored after that are not
        /// released by this object.
        /// </summary>
        private bool native_freed = false;
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {
            // Example: a second Dispose() stops here, so the eleven unchanged addresses are not
            // passed to Module1.delete again.
            if (native_freed) return;
            native_freed = true;

            // Each pointer is passed to Module1.delete only once. Fields that were never
            // assigned are still null here.
            Module1.delete(both_cone_peaks_xyz_parm);
            Module1.delete(both_cone_peaks_index_parm);
            Module1.delete(both_cone_peaks_color_parm);
            Module1.delete(both_cone_lines_xyz_parm);
            Module1.delete(both_cone_lines_index_parm);

            Module1.delete(both_cone_lines_color_parm);
            Module1.delete(both_cone_triangles_xyz_parm);
            Module1.delete(both_cone_triangles_index_parm);

            Module1.delete(both_cone_polygons_color_parm);
            // The texture base colour goes before the coordinates, which are released last.
            Module1.delete(both_cone_texture_base_color_parm);
            Module1.delete(both_cone_coord_xy_parm);

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in FreeNative, so native_freed covers either path.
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
            // Suppresses finalization once the native buffers are freed.
            GC.SuppressFinalize(this);
        }
    }
}
