/*
 * Holds a straight tube's peak, line, triangle, plate colour, texture coordinate and texture base
 * colour data as jagged arrays, counts and native _parm pointers, and releases the pointers on
 * disposal. FreeNative does not null the pointers. A freed flag therefore limits it to one run.
 * Dispose() reaches FreeNative through Dispose(true) and Destruct, then suppresses finalization,
 * while Dispose(false) calls FreeNative directly.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class Straighttube : IDisposable
    {

        public Boolean ret_bool = new Boolean();

        public float[][][][] straighttube_peaks_xyz;
        public int straighttube_peaks_xyz_count = new int();
        public unsafe float* straighttube_peaks_xyz_parm;

        public int straighttube_peaks_index_count = new int();
        public unsafe int* straighttube_peaks_index_parm;

        public float[][] straighttube_peaks_color;
        public unsafe float* straighttube_peaks_color_parm;
        public int straighttube_peaks_color_count = new int();

        public float[][][][][] straighttube_lines_xyz;
        public int straighttube_lines_xyz_count = new int();
        public unsafe float* straighttube_lines_xyz_parm;

        public int straighttube_lines_index_count = new int();
        public unsafe int* straighttube_lines_index_parm;

        public float[][] straighttube_lines_color;
        public unsafe float* straighttube_lines_color_parm;
        public int straighttube_lines_color_count = new int();


        /// <summary>
        /// Triangle positions and texture coordinates are six-level arrays, one level deeper than
        /// the line positions.
        /// </summary>
        public float[][][][][][] straighttube_triangles_xyz;
        public unsafe float* straighttube_triangles_xyz_parm;
        public int straighttube_triangles_xyz_count = new int();


        public int straighttube_triangles_index_count = new int();
        public unsafe int* straighttube_triangles_index_parm;

        /// <summary>
        /// Colours for the triangle group are held in this plates field.
        /// </summary>
        public float[][] straighttube_plates_color;
        public unsafe float* straighttube_plates_color_parm;
        public int straighttube_plates_color_count = new int();


        public float[][][][][][] straighttube_coord_xy;
        public unsafe float* straighttube_coord_xy_parm;
        public int straighttube_coord_xy_count = new int();
        public float[][] straighttube_plates_texture_base_color;
        public int straighttube_plates_texture_base_color_count = new int();
        public unsafe float* straighttube_plates_texture_base_color_parm;

        public int i_parm = new int();
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        /// <summary>
        /// Becomes true on the first FreeNative call and stays true. Pointers stored later are not
        /// released by this object.
        /// </summary>
        private bool freed;
        //ですとらくた内部
        unsafe void FreeNative()
        {
            // Example: Dispose() twice. The first call deletes eleven pointers, and the second
            // stops here while the fields still hold the old addresses.
            if (freed) return;
            freed = true;

            // Each pointer listed here goes to Module1.delete only once. A pointer that was
            // never set is still null.
            Module1.delete(straighttube_peaks_xyz_parm);
            Module1.delete(straighttube_peaks_index_parm);
            Module1.delete(straighttube_peaks_color_parm);
            Module1.delete(straighttube_lines_xyz_parm);
            Module1.delete(straighttube_lines_index_parm);

            Module1.delete(straighttube_lines_color_parm);
            Module1.delete(straighttube_triangles_xyz_parm);
            Module1.delete(straighttube_triangles_index_parm);

            Module1.delete(straighttube_plates_color_parm);
            // Coordinates are released before the texture base colour here, the reverse of the
            // field order.
            Module1.delete(straighttube_coord_xy_parm);

            Module1.delete(straighttube_plates_texture_base_color_parm);


        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in FreeNative, so the freed flag applies either way.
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
