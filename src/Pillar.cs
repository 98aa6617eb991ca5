/*
 * Keeps a pillar's peak, line, triangle, plate colour, texture coordinate and texture base colour
 * data as managed jagged arrays with counts and native _parm pointers. It releases those pointers
 * when the object is disposed. Dispose() leads through Dispose(true) and Destruct to FreeNative.
 * The freed flag limits FreeNative to one run, because the pointers are not reset to null.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class Pillar : IDisposable
    {

        public Boolean ret_bool = new Boolean();

        public float[][][][] pillar_peaks_xyz;
        public int pillar_peaks_xyz_count = new int();
        public unsafe float* pillar_peaks_xyz_parm;

        public int pillar_peaks_index_count = new int();
        public unsafe int* pillar_peaks_index_parm;

        public float[][] pillar_peaks_color;
        public unsafe float* pillar_peaks_color_parm;
        public int pillar_peaks_color_count = new int();

        public float[][][][][] pillar_lines_xyz;
        public int pillar_lines_xyz_count = new int();
        public unsafe float* pillar_lines_xyz_parm;

        public int pillar_lines_index_count = new int();
        public unsafe int* pillar_lines_index_parm;

        public float[][] pillar_lines_color;
        public unsafe float* pillar_lines_color_parm;
        public int pillar_lines_color_count = new int();


        /// <summary>
        /// Triangle positions and texture coordinates are five-level arrays, the same depth as the
        /// line positions.
        /// </summary>
        public float[][][][][] pillar_triangles_xyz;
        public unsafe float* pillar_triangles_xyz_parm;
        public int pillar_triangles_xyz_count = new int();


        public int pillar_triangles_index_count = new int();
        public unsafe int* pillar_triangles_index_parm;

        /// <summary>
        /// Colours for the triangle group live in this plates field, and FreeNative releases its
        /// pointer right after the triangle indices.
        /// </summary>
        public float[][] pillar_plates_color;
        public unsafe float* pillar_plates_color_parm;
        public int pillar_plates_color_count = new int();


        public float[][][][][] pillar_coord_xy;
        public unsafe float* pillar_coord_xy_parm;
        public int pillar_coord_xy_count = new int();
        public float[][] pillar_plates_texture_base_color;
        public int pillar_plates_texture_base_color_count = new int();
        public unsafe float* pillar_plates_texture_base_color_parm;

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        /// <summary>
        /// Set on the first FreeNative call and never cleared.
        /// </summary>
        private bool freed;
        //ですとらくた内部
        unsafe void FreeNative()
        {
            // Example: a second Dispose() returns here, so the eleven addresses, still unchanged,
            // are not deleted again.
            if (freed) return;
            freed = true;

            Module1.delete(pillar_peaks_xyz_parm);
            Module1.delete(pillar_peaks_index_parm);
            Module1.delete(pillar_peaks_color_parm);
            Module1.delete(pillar_lines_xyz_parm);
            Module1.delete(pillar_lines_index_parm);

            Module1.delete(pillar_lines_color_parm);
            Module1.delete(pillar_triangles_xyz_parm);
            Module1.delete(pillar_triangles_index_parm);

            Module1.delete(pillar_plates_color_parm);
             // The texture base colour is released before the coordinate buffer, the last of the
             // eleven.
             Module1.delete(pillar_plates_texture_base_color_parm);
            Module1.delete(pillar_coord_xy_parm);

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in the same guarded FreeNative.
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
