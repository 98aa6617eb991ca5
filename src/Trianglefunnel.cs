/*
 * Holds a triangle funnel's peak, line, triangle, coordinate and texture base colour data as
 * jagged arrays, counts and native _parm pointers, plus two float radii fields. On disposal it
 * releases the eleven pointers. The arrays are shallower than those of the other figures in this
 * program. The disposed flag guards Dispose(bool), and FreeNative leaves the pointers unchanged.
 * Dispose() runs Dispose(true), which reaches FreeNative through Destruct, and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;


namespace GraphicFigureTest
{
    public class Trianglefunnel : IDisposable
    {
        public Boolean ret_bool = new Boolean();


        /// <summary>
        /// Peaks are a two-level array here, lines three, triangles four and coordinates three
        /// levels.
        /// </summary>
        public float[][] trianglefunnel_peaks_xyz;
        public int trianglefunnel_peaks_xyz_count = new int();
        public unsafe float* trianglefunnel_peaks_xyz_parm;







        public float[][] trianglefunnel_peaks_color;
        public int trianglefunnel_peaks_color_count = new int();
        public unsafe float* trianglefunnel_peaks_color_parm;
        /// <summary>
        /// The peak index fields follow the colour fields, matching FreeNative, which releases
        /// colour before index.
        /// </summary>
        public int trianglefunnel_peaks_index_count = new int();
        public unsafe int* trianglefunnel_peaks_index_parm;



        public float[][][] trianglefunnel_lines_xyz;
        public unsafe float* trianglefunnel_lines_xyz_parm;
        public int trianglefunnel_lines_xyz_count = new int();



        public int trianglefunnel_lines_index_count = new int();
        public unsafe int * trianglefunnel_lines_index_parm;

        public float[][] trianglefunnel_lines_color;
        public int trianglefunnel_lines_color_count = new int();
        public unsafe float* trianglefunnel_lines_color_parm;

        public float[][][][] trianglefunnel_triangles_xyz;
        public int trianglefunnel_triangles_xyz_count = new int();
        public unsafe float* trianglefunnel_triangles_xyz_parm;

        public int trianglefunnel_triangles_index_count = new int();
        public unsafe int* trianglefunnel_triangles_index_parm;

        public float[][] trianglefunnel_polygons_color;
        public int trianglefunnel_polygons_color_count = new int();
        public unsafe float* trianglefunnel_polygons_color_parm;

        public float[][][] trianglefunnel_coord_xy;
        public unsafe float* trianglefunnel_coord_xy_parm;
        public int trianglefunnel_coord_xy_count = new int();
        public float[][] trianglefunnel_plates_texture_base_color;
        public int trianglefunnel_plates_texture_base_color_count = new int();
        public unsafe float* trianglefunnel_plates_texture_base_color_parm;





        /// <summary>
        /// Both start at 0.0f, and nothing in this class derives them from the arrays.
        /// </summary>
        public float gaisetsu_r = new float();        //漏斗外周の高さ
        public float naisetsu_r = new float();        //漏斗内周の高さ


        public int i_parm = new int();
        /// <summary>
        /// Guards Dispose(bool) rather than FreeNative. FreeNative is private and is reached only
        /// from Dispose(bool) and Destruct, so this one flag covers both the disposing and the
        /// non-disposing paths.
        /// </summary>
        private bool disposed;
        //以下、デストラクタを定義
        void Destruct()
        {
            FreeNative();
        }
        //ですとらくた内部
        unsafe void FreeNative()
        {

            // The peak colour buffer is freed before the peak index here. Each pointer still goes
            // to Module1.delete only once.
            Module1.delete(trianglefunnel_peaks_xyz_parm);
            Module1.delete(trianglefunnel_peaks_color_parm);
            Module1.delete(trianglefunnel_peaks_index_parm);

            Module1.delete(trianglefunnel_lines_xyz_parm);
            Module1.delete(trianglefunnel_lines_index_parm);
            Module1.delete(trianglefunnel_lines_color_parm);

            Module1.delete(trianglefunnel_triangles_xyz_parm);
            Module1.delete(trianglefunnel_triangles_index_parm);
            Module1.delete(trianglefunnel_polygons_color_parm);
            Module1.delete(trianglefunnel_plates_texture_base_color_parm);

            Module1.delete(trianglefunnel_coord_xy_parm);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Example: Dispose() twice. The first call sets disposed and frees eleven pointers
            // that are not nulled. The second returns here, so none of those addresses reaches
            // Module1.delete again.
            if (disposed) return;
            disposed = true;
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
