/*
 * Stores the funnel's peak, line, triangle, coordinate and texture base colour data, each as a
 * jagged array with a size and a native _parm pointer. It releases those pointers when the object
 * is disposed. FreeNative leaves the pointers holding their old addresses after release. The freed
 * flag is therefore what stops a second run from handing the same addresses to Module1.delete.
 * Dispose() calls Dispose(true), which reaches FreeNative through Destruct, and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;


namespace GraphicFigureTest
{
    public class Funnel : IDisposable
    {

        public Boolean ret_bool = new Boolean();

        //toppoint_start
        public float[][][][] funnel_peaks_xyz;//配列枠
        /// <summary>
        /// In each group the trailing comments mark the array frame, the size and the pointer. The
        /// size starts at 0 and is never computed from the array.
        /// </summary>
        public int funnel_peaks_xyz_count = new int();//サイズ
        public unsafe float* funnel_peaks_xyz_parm;//ポインタ

        public int funnel_peaks_index_count = new int();//サイズ
        public unsafe int* funnel_peaks_index_parm;//ポインタ

        public float[][] funnel_peaks_color;//配列枠
        public unsafe float* funnel_peaks_color_parm;//ポインタ
        public int funnel_peaks_color_count = new int();//サイズ
        //toppoint_end

        //lines_start
        public float[][][][][] funnel_lines_xyz;
        public unsafe float* funnel_lines_xyz_parm;
        public int funnel_lines_xyz_count = new int();


        public int funnel_lines_index_count = new int();//サイズ
        public unsafe int* funnel_lines_index_parm;

        public float[][] funnel_lines_color;
        public unsafe float* funnel_lines_color_parm;
        public int funnel_lines_color_count = new int();
        //lines_end


        //triangles_start
        public float[][][][][][] funnel_triangles_xyz;//配列枠
        /// <summary>
        /// Triangle positions and texture coordinates are six-level arrays, one level deeper than
        /// the five-level line positions.
        /// </summary>
        public int funnel_triangles_xyz_count = new int();//サイズ
        public unsafe float* funnel_triangles_xyz_parm;//ポインタ


        public int funnel_triangles_index_count = new int();//サイズ
        public unsafe int* funnel_triangles_index_parm;//ポインタ

        public float[][] funnel_polygons_color;//配列枠
        public unsafe float* funnel_polygons_color_parm;//ポインタ
        public int funnel_polygons_color_count = new int();//サイズ
        //triangles_end


        public float[][][][][][] funnel_coord_xy;
        public unsafe float* funnel_coord_xy_parm;
        public int funnel_coord_xy_count = new int();
        public float[][] funnel_plates_texture_base_color;//配列枠
        public unsafe float* funnel_plates_texture_base_color_parm;//ポインタ
        public int funnel_plates_texture_base_color_count = new int();

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        /// <summary>
        /// Stays true once FreeNative has run. A pointer stored in a _parm field after that is not
        /// released by this object.
        /// </summary>
        private bool freed;
        //ですとらくた内部
        unsafe void FreeNative()
        {
            // Example: Dispose() is called twice. The first call sets freed and passes eleven
            // pointers to Module1.delete. The second call returns here before any delete.
            if (freed) return;
            freed = true;

            // Releases each native buffer only once. The texture colour and coordinate buffers
            // are freed after the triangle group.
            Module1.delete(funnel_peaks_xyz_parm);
            Module1.delete(funnel_peaks_index_parm);
            Module1.delete(funnel_peaks_color_parm);

            Module1.delete(funnel_lines_xyz_parm);
            Module1.delete(funnel_lines_index_parm);
            Module1.delete(funnel_lines_color_parm);

            Module1.delete(funnel_triangles_xyz_parm);
            Module1.delete(funnel_triangles_index_parm);
            Module1.delete(funnel_polygons_color_parm);
            Module1.delete(funnel_plates_texture_base_color_parm);

            Module1.delete(funnel_coord_xy_parm);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in FreeNative, so the freed flag covers either path.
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
            // Runs after the release, so no finalizer is run later for this object.
            GC.SuppressFinalize(this);
        }
    }
}
