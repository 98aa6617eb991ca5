/*
 * Holds the geometry data of nine shapes as managed jagged arrays, each paired with a native
 * buffer pointer and a count field, and releases those native buffers when a holder is disposed.
 * Module1 is the allocator behind the pointers: new_float and new_int take blocks from the
 * unmanaged heap and raise buffer_count, and delete returns a block and lowers the count. In every
 * holder, Dispose() runs Dispose(true), which reaches FreeNativeBuffers, which passes each of the
 * holder's eleven _parm pointers to Module1.delete. Blocks from AllocHGlobal are not reclaimed by
 * the garbage collector, so they stay allocated until that Dispose path runs.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
    public class Cube : IDisposable
    {
        /// <summary>
        /// Plain public flag; Dispose neither reads nor resets it, so it keeps whatever value was
        /// last stored.
        /// </summary>
        public bool ret_bool;

        /// <summary>
        /// Only the outer array of seven is created here; every slot is null, as is every deeper
        /// level, until code assigns an inner array, so reading cube_peaks_xyz[0][0] before that
        /// throws NullReferenceException.
        /// </summary>
        public float[][][] cube_peaks_xyz = new float[7][][];
        /// <summary>
        /// Count kept beside cube_peaks_xyz_parm; Dispose frees the pointer but leaves this value
        /// as it was, so after Dispose it no longer describes a live block.
        /// </summary>
        public unsafe int cube_peaks_xyz_count;
        /// <summary>
        /// Native block owned by this object: Dispose passes whatever is stored here to
        /// Module1.delete, which calls FreeHGlobal, so it must be a block from Module1.new_float or
        /// another AllocHGlobal call. Overwriting a non-null value puts the earlier block out of
        /// Dispose's reach.
        /// </summary>
        public unsafe float* cube_peaks_xyz_parm;

        public unsafe int cube_peaks_index_count;
        /// <summary>
        /// An int block rather than a float one, so Dispose releases it through the int* overload
        /// of Module1.delete; a block from Module1.new_int fits here.
        /// </summary>
        public unsafe int* cube_peaks_index_parm;

        /// <summary>
        /// Seven slots, the same length as cube_peaks_xyz, but each slot is a single float array
        /// rather than an array of arrays.
        /// </summary>
        public float[][] cube_peaks_color = new float[7][];
        public unsafe float* cube_peaks_color_parm;
        public unsafe int cube_peaks_color_count;

        /// <summary>
        /// Fifteen slots, each an array of arrays; as with the peaks, the inner levels start null.
        /// </summary>
        public float[][][] cube_lines_xyz = new float[15][][];
        public unsafe float* cube_lines_xyz_parm;
        public unsafe int cube_lines_xyz_count;

        public unsafe int cube_lines_index_count;
        public unsafe int* cube_lines_index_parm;

        /// <summary>
        /// Fifteen slots, matching cube_lines_xyz in length.
        /// </summary>
        public float[][] cube_lines_color = new float[15][];
        public unsafe float* cube_lines_color_parm;
        public unsafe int cube_lines_color_count;

        /// <summary>
        /// The deepest array in Cube: two outer slots, each an array of arrays of float arrays, so
        /// reading one element takes four indices, as in cube_triangles_xyz[i][j][k][m], and each
        /// level must be created first.
        /// </summary>
        public float[][][][] cube_triangles_xyz = new float[2][][][];
        public unsafe float* cube_triangles_xyz_parm;
        public unsafe int cube_triangles_xyz_count;

        public unsafe int cube_triangles_index_count;
        public unsafe int* cube_triangles_index_parm;

        public float[][] cube_polygons_color = new float[2][];
        public unsafe float* cube_polygons_color_parm;
        public unsafe int cube_polygons_color_count;

        public float[][] cube_texture_base_color = new float[2][];
        public unsafe float* cube_texture_base_color_parm;
        public unsafe int cube_texture_base_color_count;


        /// <summary>
        /// Two slots, each an array of arrays, matching the two outer slots of cube_triangles_xyz
        /// in length.
        /// </summary>
        public float[][][] cube_coord_xy = new float[2][][];
        public unsafe float* cube_coord_xy_parm;
        public unsafe int cube_coord_xy_count;

        /// <summary>
        /// Plain float fields with no native counterpart; Dispose leaves them unchanged.
        /// </summary>
        public float gaisetsu_r;
        public float naisetsu_r;

        /// <summary>
        /// Reached only from Dispose(true); it has no managed cleanup of its own and simply
        /// forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Unlike the other holders, Cube keeps no freed flag: each pointer is set to null right
        /// after its delete, and because delete skips null, a second call frees nothing and
        /// buffer_count is not lowered twice. Since the fields are cleared, new blocks can be
        /// stored into a disposed Cube and a later Dispose frees those too.
        /// </summary>
        private unsafe void FreeNativeBuffers()
        {
            // Delete first, then clear: clearing first would hand delete a null and the block
            // would never be freed.
            Module1.delete(cube_peaks_xyz_parm);
            cube_peaks_xyz_parm = null;
            Module1.delete(cube_peaks_color_parm);
            cube_peaks_color_parm = null;
            Module1.delete(cube_peaks_index_parm);
            cube_peaks_index_parm = null;

            // Each block is freed on its own with no dependency on the others; if one call throws,
            // the pointers after it are neither freed nor cleared.
            Module1.delete(cube_lines_xyz_parm);
            cube_lines_xyz_parm = null;
            Module1.delete(cube_lines_index_parm);
            cube_lines_index_parm = null;
            Module1.delete(cube_lines_color_parm);
            cube_lines_color_parm = null;

            Module1.delete(cube_triangles_xyz_parm);
            cube_triangles_xyz_parm = null;
            Module1.delete(cube_triangles_index_parm);
            cube_triangles_index_parm = null;
            Module1.delete(cube_polygons_color_parm);
            cube_polygons_color_parm = null;

            Module1.delete(cube_texture_base_color_parm);
            cube_texture_base_color_parm = null;
            Module1.delete(cube_coord_xy_parm);
            cube_coord_xy_parm = null;
        }

        /// <summary>
        /// Dispose() passes true, but both branches end in FreeNativeBuffers, so the value of
        /// disposing does not change which blocks are freed. Because the method is virtual, an
        /// override in a derived class has to call this base method or these buffers stay
        /// allocated.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Public entry point: frees the native blocks through Dispose(true), then tells the
        /// runtime not to finalize this object; if Dispose(true) throws, SuppressFinalize is not
        /// reached.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
    /// <summary>
    /// Follows the same pattern as Cube, with managed jagged arrays beside native _parm blocks and
    /// counts, all released by Dispose. Its peak and triangle arrays have one level fewer than
    /// Cube's, and it prevents a second free with a flag instead of clearing the pointers.
    /// </summary>
    public class regular_Tetrahedron : IDisposable
    {
        public bool ret_bool;

        /// <summary>
        /// Four slots of single float arrays; each slot is null until assigned.
        /// </summary>
        public float[][] regular_tetrahedron_peaks_xyz = new float[4][];
        /// <summary>
        /// Count kept beside the pointer below; Dispose does not reset it.
        /// </summary>
        public unsafe int regular_tetrahedron_peaks_xyz_count;
        /// <summary>
        /// Freed with Module1.delete(float*) on Dispose; the field keeps its old address
        /// afterwards, which is why the freed flag exists.
        /// </summary>
        public unsafe float* regular_tetrahedron_peaks_xyz_parm;

        public float[][] regular_tetrahedron_peaks_color = new float[4][];
        public unsafe int regular_tetrahedron_peaks_color_count;
        public unsafe float* regular_tetrahedron_peaks_color_parm;

        public unsafe int regular_tetrahedron_peaks_index_count;
        public unsafe int* regular_tetrahedron_peaks_index_parm;

        public float[][][] regular_tetrahedron_lines_xyz = new float[6][][];
        public unsafe float* regular_tetrahedron_lines_xyz_parm;
        public unsafe int regular_tetrahedron_lines_xyz_count;

        public unsafe int regular_tetrahedron_lines_index_count;
        public unsafe int* regular_tetrahedron_lines_index_parm;

        public float[][] regular_tetrahedron_lines_color = new float[6][];
        public unsafe int regular_tetrahedron_lines_color_count;
        public unsafe float* regular_tetrahedron_lines_color_parm;

        /// <summary>
        /// Twelve slots, each an array of arrays; polygons_color and plates_texture_base_color also
        /// have twelve slots, while coord_xy has six.
        /// </summary>
        public float[][][] regular_tetrahedron_triangles_xyz = new float[12][][];
        public unsafe float* regular_tetrahedron_triangles_xyz_parm;
        public unsafe int regular_tetrahedron_triangles_xyz_count;

        public unsafe int regular_tetrahedron_triangles_index_count;
        public unsafe int* regular_tetrahedron_triangles_index_parm;

        public float[][] regular_tetrahedron_polygons_color = new float[12][];
        public unsafe float* regular_tetrahedron_polygons_color_parm;
        public unsafe int regular_tetrahedron_polygons_color_count;

        public float[][] regular_tetrahedron_coord_xy = new float[6][];
        public unsafe float* regular_tetrahedron_coord_xy_parm;
        public unsafe int regular_tetrahedron_coord_xy_count;

        public float[][] regular_tetrahedron_plates_texture_base_color = new float[12][];
        public unsafe float* regular_tetrahedron_plates_texture_base_color_parm;
        public unsafe int regular_tetrahedron_plates_texture_base_color_count;

        public float gaisetsu_r;
        public float naisetsu_r;

        /// <summary>
        /// Forwards to FreeNativeBuffers on the disposing path.
        /// </summary>
        private void DisposeManaged()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// False by default, set on the first FreeNativeBuffers call and never cleared. Because the
        /// _parm fields keep their old addresses after delete, this flag is the only thing that
        /// stops a second Dispose from passing the same addresses to FreeHGlobal again.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Runs its deletes at most once per object. The flag is set before the first delete, so if
        /// a delete throws, a later Dispose returns at once and the remaining blocks stay
        /// allocated; likewise, blocks stored into _parm fields after the first call are never
        /// freed by this object.
        /// </summary>
        private unsafe void FreeNativeBuffers()

        {
            // Example: after Dispose(); Dispose(); the second call arrives here with the flag true
            // and returns, so buffer_count drops only once for each block.
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(regular_tetrahedron_peaks_xyz_parm);
            Module1.delete(regular_tetrahedron_peaks_color_parm);
            Module1.delete(regular_tetrahedron_peaks_index_parm);

            Module1.delete(regular_tetrahedron_lines_xyz_parm);
            Module1.delete(regular_tetrahedron_lines_index_parm);
            Module1.delete(regular_tetrahedron_lines_color_parm);

            Module1.delete(regular_tetrahedron_triangles_xyz_parm);
            Module1.delete(regular_tetrahedron_triangles_index_parm);
            Module1.delete(regular_tetrahedron_polygons_color_parm);

            Module1.delete(regular_tetrahedron_plates_texture_base_color_parm);
            Module1.delete(regular_tetrahedron_coord_xy_parm);
        }

        /// <summary>
        /// Both branches reach the same guarded FreeNativeBuffers, so calling with true or false
        /// frees the same blocks and only once.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Can be called more than once: after the first call, the flag turns every later call into
        /// a no-op apart from SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
    /// <summary>
    /// Holder with six peak slots, twelve line slots and eight slots for each of the triangle,
    /// polygon colour, coord and texture arrays, guarded against a second free by
    /// native_buffers_freed.
    /// </summary>
    public class regular_Octahedron : IDisposable
    {
        public bool ret_bool;

        /// <summary>
        /// Six slots of single float arrays, null until filled.
        /// </summary>
        public float[][] regular_octahedron_peaks_xyz = new float[6][];
        public unsafe int regular_octahedron_peaks_xyz_count;
        public unsafe float* regular_octahedron_peaks_xyz_parm;

        public unsafe int regular_octahedron_peaks_index_count;
        public unsafe int* regular_octahedron_peaks_index_parm;

        public float[][] regular_octahedron_peaks_color = new float[6][];
        public unsafe float* regular_octahedron_peaks_color_parm;
        public unsafe int regular_octahedron_peaks_color_count;

        public float[][][] regular_octahedron_lines_xyz = new float[12][][];
        public unsafe float* regular_octahedron_lines_xyz_parm;
        public unsafe int regular_octahedron_lines_xyz_count;

        /// <summary>
        /// An int block, released through the int* overload of delete like the other index buffers.
        /// </summary>
        public unsafe int* regular_octahedron_lines_index_parm;
        public unsafe int regular_octahedron_lines_index_count;

        public float[][] regular_octahedron_lines_color = new float[12][];
        public unsafe float* regular_octahedron_lines_color_parm;
        public unsafe int regular_octahedron_lines_color_count;

        /// <summary>
        /// Eight slots, each an array of arrays; the initializer creates only the outer array.
        /// </summary>
        public float[][][] regular_octahedron_triangles_xyz = new float[8][][];
        public unsafe float* regular_octahedron_triangles_xyz_parm;
        public unsafe int regular_octahedron_triangles_xyz_count;

        public unsafe int regular_octahedron_triangles_index_count;
        public unsafe int* regular_octahedron_triangles_index_parm;

        public float[][] regular_octahedron_polygons_color = new float[8][];
        public unsafe float* regular_octahedron_polygons_color_parm;
        public unsafe int regular_octahedron_polygons_color_count;


        public float[][] regular_octahedron_coord_xy = new float[8][];
        public unsafe float* regular_octahedron_coord_xy_parm;
        public unsafe int regular_octahedron_coord_xy_count;

        public float[][] regular_octahedron_plates_texture_base_color = new float[8][];
        public unsafe float* regular_octahedron_plates_texture_base_color_parm;
        public unsafe int regular_octahedron_plates_texture_base_color_count;

        public float gaisetsu_r;
        public float naisetsu_r;

        /// <summary>
        /// Forwards to FreeNativeBuffers from the disposing path.
        /// </summary>
        private unsafe void DisposeManaged()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Guard flag: false on construction, true after the first free.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Frees the eleven native blocks once. Here polygons_color is freed before triangles_xyz;
        /// the order carries no meaning, because each block is independent and none is read during
        /// freeing.
        /// </summary>
        private unsafe void FreeNativeBuffers()
        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(regular_octahedron_peaks_xyz_parm);
            Module1.delete(regular_octahedron_peaks_index_parm);
            Module1.delete(regular_octahedron_peaks_color_parm);

            Module1.delete(regular_octahedron_lines_xyz_parm);
            Module1.delete(regular_octahedron_lines_index_parm);
            Module1.delete(regular_octahedron_lines_color_parm);

            Module1.delete(regular_octahedron_polygons_color_parm);
            Module1.delete(regular_octahedron_triangles_xyz_parm);
            Module1.delete(regular_octahedron_triangles_index_parm);

            Module1.delete(regular_octahedron_coord_xy_parm);
            Module1.delete(regular_octahedron_plates_texture_base_color_parm);
        }

        /// <summary>
        /// The disposing argument only selects which branch runs; both branches end in the same
        /// guarded free.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Runs Dispose(true) and then SuppressFinalize; a second call finds the flag set and frees
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Holder sized for five peaks, nine lines and eight slots for each of the triangle, polygon
    /// colour, coord and texture colour arrays, using the flag-guarded free.
    /// </summary>
    public class combined_Tetrahedron : IDisposable
    {
        public bool ret_bool;
        
        /// <summary>
        /// Five slots of single float arrays; peaks_color has the same length.
        /// </summary>
        public float[][] combined_tetrahedron_peaks_xyz=new float[5][];
        public unsafe  int combined_tetrahedron_peaks_xyz_count;
        public unsafe  float* combined_tetrahedron_peaks_xyz_parm;

        public unsafe int combined_tetrahedron_peaks_index_count;
        public unsafe  int* combined_tetrahedron_peaks_index_parm;
        
        public float[][] combined_tetrahedron_peaks_color=new float[5][];
        public unsafe  float* combined_tetrahedron_peaks_color_parm;
        public unsafe  int combined_tetrahedron_peaks_color_count;

        /// <summary>
        /// Nine slots, each an array of arrays; lines_color is sized to match.
        /// </summary>
        public float[][][] combined_tetrahedron_lines_xyz=new float[9][][];
        public unsafe int combined_tetrahedron_lines_xyz_count;
        public unsafe  float* combined_tetrahedron_lines_xyz_parm;

        public unsafe  int combined_tetrahedron_lines_index_count;
        public unsafe  int* combined_tetrahedron_lines_index_parm;

        public float[][] combined_tetrahedron_lines_color=new float[9][];
        public unsafe  int combined_tetrahedron_lines_color_count;
        public unsafe  float* combined_tetrahedron_lines_color_parm;

        /// <summary>
        /// Eight outer slots of arrays of arrays; each inner level must be created before an
        /// element is read.
        /// </summary>
        public float[][][] combined_tetrahedron_triangles_xyz=new float[8][][];
        public unsafe  int combined_tetrahedron_triangles_xyz_count;
        public unsafe  float* combined_tetrahedron_triangles_xyz_parm;

        public unsafe  int combined_tetrahedron_triangles_index_count;
        public unsafe  int* combined_tetrahedron_triangles_index_parm;

        public float[][] combined_tetrahedron_polygons_color=new float[8][];
        public unsafe  int combined_tetrahedron_polygons_color_count;
        public unsafe  float* combined_tetrahedron_polygons_color_parm;

        public float[][] combined_tetrahedron_coord_xy=new float[8][];
        public unsafe  float* combined_tetrahedron_coord_xy_parm;
        public unsafe  int combined_tetrahedron_coord_xy_count;

        public float[][] combined_tetrahedron_plates_texture_base_color=new float[8][];
        public unsafe  int combined_tetrahedron_plates_texture_base_color_count;
        public unsafe  float* combined_tetrahedron_plates_texture_base_color_parm;


        /// <summary>
        /// Not touched by Dispose.
        /// </summary>
        public float gaisetsu_r;
        public float naisetsu_r;


        /// <summary>
        /// Forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()

        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Set on the first free; the pointer fields are not cleared, so this flag alone prevents a
        /// second free.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Sets the flag, then makes all eleven deletes, each of which skips a null pointer. A
        /// holder whose blocks were never allocated therefore disposes without changing
        /// buffer_count.
        /// </summary>
        private unsafe void FreeNativeBuffers()

        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(combined_tetrahedron_peaks_xyz_parm);
            Module1.delete(combined_tetrahedron_peaks_index_parm);
            Module1.delete(combined_tetrahedron_peaks_color_parm);

            Module1.delete(combined_tetrahedron_lines_xyz_parm);
            Module1.delete(combined_tetrahedron_lines_index_parm);
            Module1.delete(combined_tetrahedron_lines_color_parm);

            Module1.delete(combined_tetrahedron_triangles_xyz_parm);
            Module1.delete(combined_tetrahedron_triangles_index_parm);
            Module1.delete(combined_tetrahedron_polygons_color_parm);

            Module1.delete(combined_tetrahedron_coord_xy_parm);
            Module1.delete(combined_tetrahedron_plates_texture_base_color_parm);
        }

        /// <summary>
        /// Either value of disposing reaches the same guarded free.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Frees through Dispose(true), then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    /// <summary>
    /// Holder with nine peaks, eighteen lines and ten slots for each of the triangle, polygon
    /// colour, coord and texture arrays; like Cube, its triangles array has four levels.
    /// </summary>
    public class combined_Cube_Pyramid : IDisposable
    {
        public bool ret_bool;
        
        /// <summary>
        /// Nine slots of single float arrays; peaks_color has the same length.
        /// </summary>
        public float[][] combined_cube_pyramid_peaks_xyz=new float[9][];
        public unsafe  int combined_cube_pyramid_peaks_xyz_count;
        public unsafe  float* combined_cube_pyramid_peaks_xyz_parm;

        public float[][] combined_cube_pyramid_peaks_color=new float[9][];
        public unsafe  int combined_cube_pyramid_peaks_color_count;
        public unsafe  float* combined_cube_pyramid_peaks_color_parm;

        public unsafe  int combined_cube_pyramid_peaks_index_count;
        public unsafe  int* combined_cube_pyramid_peaks_index_parm;
        
        /// <summary>
        /// Eighteen slots, each an array of arrays, with lines_color sized to match.
        /// </summary>
        public float[][][] combined_cube_pyramid_lines_xyz=new float[18][][];
        public unsafe int combined_cube_pyramid_lines_xyz_count;
        public unsafe  float* combined_cube_pyramid_lines_xyz_parm;

        public unsafe int combined_cube_pyramid_lines_index_count;
        public unsafe  int* combined_cube_pyramid_lines_index_parm;
        
        public float[][] combined_cube_pyramid_lines_color=new float[18][];
        public unsafe int combined_cube_pyramid_lines_color_count;
        public unsafe  float* combined_cube_pyramid_lines_color_parm;
        
        /// <summary>
        /// Four-level array with ten outer slots; every deeper level must be created before an
        /// element such as [0][0][0][0] can be read.
        /// </summary>
        public float[][][][] combined_cube_pyramid_triangles_xyz=new float[10][][][];
        public unsafe int combined_cube_pyramid_triangles_xyz_count;
        public unsafe  float* combined_cube_pyramid_triangles_xyz_parm;

        public unsafe int combined_cube_pyramid_triangles_index_count;
        public unsafe  int* combined_cube_pyramid_triangles_index_parm;
        
        public float[][] combined_cube_pyramid_polygons_color=new float[10][];
        public unsafe int combined_cube_pyramid_polygons_color_count;
        public unsafe  float* combined_cube_pyramid_polygons_color_parm;

        public float[][] combined_cube_pyramid_coord_xy=new float[10][];
        public unsafe int combined_cube_pyramid_coord_xy_count;
        public unsafe  float* combined_cube_pyramid_coord_xy_parm;

        public float[][] combined_cube_pyramid_texture_base_color=new float[10][];
        public unsafe int combined_cube_pyramid_texture_base_color_count;
        public unsafe  float* combined_cube_pyramid_texture_base_color_parm;


        /// <summary>
        /// Plain floats that Dispose leaves unchanged.
        /// </summary>
        public float gaisetsu_r;
        public float naisetsu_r;


        /// <summary>
        /// Forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()

        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Guard flag, false until the first free.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Each delete of a non-null pointer lowers Module1.buffer_count by one: disposing a holder
        /// with all eleven blocks allocated lowers it by eleven, and one with only three allocated
        /// lowers it by three.
        /// </summary>
        private unsafe void FreeNativeBuffers()

        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(combined_cube_pyramid_peaks_xyz_parm);
            Module1.delete(combined_cube_pyramid_peaks_color_parm);
            Module1.delete(combined_cube_pyramid_peaks_index_parm);

            Module1.delete(combined_cube_pyramid_lines_xyz_parm);
            Module1.delete(combined_cube_pyramid_lines_color_parm);
            Module1.delete(combined_cube_pyramid_lines_index_parm);

            Module1.delete(combined_cube_pyramid_triangles_xyz_parm);
            Module1.delete(combined_cube_pyramid_polygons_color_parm);
            Module1.delete(combined_cube_pyramid_triangles_index_parm);

            Module1.delete(combined_cube_pyramid_coord_xy_parm);
            Module1.delete(combined_cube_pyramid_texture_base_color_parm);
        }
        /// <summary>
        /// Both branches free the same blocks through the guarded method.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Dispose(true) first, then SuppressFinalize; later calls free nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
    /// <summary>
    /// Holder with nine peaks, eighteen lines and four slots each for triangles, polygon colours,
    /// coords and texture colours, with triangle data at three levels.
    /// </summary>
    public class combined_Octahedron_Tetrahedron : IDisposable
    {
        public bool ret_bool;
        
        /// <summary>
        /// Nine slots of single float arrays, null until assigned.
        /// </summary>
        public float[][] combined_octahedron_tetrahedron_peaks_xyz=new float[9][];
        public unsafe  int combined_octahedron_tetrahedron_peaks_xyz_count;
        public unsafe  float* combined_octahedron_tetrahedron_peaks_xyz_parm;

        public unsafe  int combined_octahedron_tetrahedron_peaks_index_count;
        public unsafe  int* combined_octahedron_tetrahedron_peaks_index_parm;
        
        public float[][] combined_octahedron_tetrahedron_peaks_color=new float[9][];
        public unsafe  float* combined_octahedron_tetrahedron_peaks_color_parm;
        public unsafe  int combined_octahedron_tetrahedron_peaks_color_count;

        /// <summary>
        /// Eighteen slots, each an array of arrays.
        /// </summary>
        public float[][][] combined_octahedron_tetrahedron_lines_xyz=new float[18][][];
        public unsafe int combined_octahedron_tetrahedron_lines_xyz_count;
        public unsafe  float* combined_octahedron_tetrahedron_lines_xyz_parm;

        public unsafe  int combined_octahedron_tetrahedron_lines_index_count;
        public unsafe  int* combined_octahedron_tetrahedron_lines_index_parm;

        public float[][] combined_octahedron_tetrahedron_lines_color=new float[18][];
        public unsafe  float* combined_octahedron_tetrahedron_lines_color_parm;
        public unsafe  int combined_octahedron_tetrahedron_lines_color_count;
        
        /// <summary>
        /// Four slots of arrays of arrays; the polygon colour, coord and texture arrays also have
        /// four slots.
        /// </summary>
        public float[][][] combined_octahedron_tetrahedron_triangles_xyz=new float[4][][];
        public unsafe int combined_octahedron_tetrahedron_triangles_xyz_count;
        public unsafe  float* combined_octahedron_tetrahedron_triangles_xyz_parm;

        public unsafe  int combined_octahedron_tetrahedron_triangles_index_count;
        public unsafe  int* combined_octahedron_tetrahedron_triangles_index_parm;

        public float[][] combined_octahedron_tetrahedron_polygons_color=new float[4][];
        public unsafe  int combined_octahedron_tetrahedron_polygons_color_count;
        public unsafe  float* combined_octahedron_tetrahedron_polygons_color_parm;

        public float[][] combined_octahedron_tetrahedron_coord_xy=new float[4][];
        public unsafe  float* combined_octahedron_tetrahedron_coord_xy_parm;
        public unsafe  int combined_octahedron_tetrahedron_coord_xy_count;

        public float[][] combined_octahedron_tetrahedron_plates_texture_base_color=new float[4][];
        public unsafe int combined_octahedron_tetrahedron_plates_texture_base_color_count;
        public unsafe  float* combined_octahedron_tetrahedron_plates_texture_base_color_parm;


        /// <summary>
        /// Plain floats with no native buffer; Dispose leaves them unchanged.
        /// </summary>
        public float gaisetsu_r;
        public float naisetsu_r;


        /// <summary>
        /// Forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()

        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Set on the first free and never cleared.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Frees the eleven blocks once. A block assigned to a _parm field after this has run is
        /// never freed by this object.
        /// </summary>
        private unsafe void FreeNativeBuffers()

        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(combined_octahedron_tetrahedron_peaks_xyz_parm);
            Module1.delete(combined_octahedron_tetrahedron_peaks_index_parm);
            Module1.delete(combined_octahedron_tetrahedron_peaks_color_parm);

            Module1.delete(combined_octahedron_tetrahedron_lines_xyz_parm);
            Module1.delete(combined_octahedron_tetrahedron_lines_index_parm);
            Module1.delete(combined_octahedron_tetrahedron_lines_color_parm);

            Module1.delete(combined_octahedron_tetrahedron_triangles_xyz_parm);
            Module1.delete(combined_octahedron_tetrahedron_triangles_index_parm);
            Module1.delete(combined_octahedron_tetrahedron_polygons_color_parm);

            Module1.delete(combined_octahedron_tetrahedron_plates_texture_base_color_parm);
            Module1.delete(combined_octahedron_tetrahedron_coord_xy_parm);
        }

        /// <summary>
        /// The disposing argument selects a branch, but both free the same blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Frees through Dispose(true), then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
    /// <summary>
    /// The largest holder here: seventeen peaks, thirty-three lines, twenty-four slots each for
    /// triangles, polygon colours and texture colours, and twenty for coords, plus an extra i_parm
    /// field.
    /// </summary>
    public class combined_Icosahedron_Tetrahedron : IDisposable
    {
        public bool ret_bool;
        
        /// <summary>
        /// Seventeen slots of single float arrays; peaks_color has the same length.
        /// </summary>
        public float[][] combined_icosahedron_tetrahedron_peaks_xyz=new float[17][];
        public unsafe  int combined_icosahedron_tetrahedron_peaks_xyz_count;
        public unsafe  float* combined_icosahedron_tetrahedron_peaks_xyz_parm;

        public unsafe  int combined_icosahedron_tetrahedron_peaks_index_count;
        public unsafe  int* combined_icosahedron_tetrahedron_peaks_index_parm;
        
        public float[][] combined_icosahedron_tetrahedron_peaks_color=new float[17][];
        public unsafe  float* combined_icosahedron_tetrahedron_peaks_color_parm;
        public unsafe  int combined_icosahedron_tetrahedron_peaks_color_count;

        /// <summary>
        /// Thirty-three slots, each an array of arrays, with lines_color sized to match.
        /// </summary>
        public float[][][] combined_icosahedron_tetrahedron_lines_xyz=new float[33][][];
        public unsafe int combined_icosahedron_tetrahedron_lines_xyz_count;
        public unsafe  float* combined_icosahedron_tetrahedron_lines_xyz_parm;

        public unsafe  int combined_icosahedron_tetrahedron_lines_index_count;
        public unsafe  int* combined_icosahedron_tetrahedron_lines_index_parm;

        public float[][] combined_icosahedron_tetrahedron_lines_color=new float[33][];
        public unsafe  int combined_icosahedron_tetrahedron_lines_color_count;
        public unsafe  float* combined_icosahedron_tetrahedron_lines_color_parm;
        
        /// <summary>
        /// Twenty-four slots of arrays of arrays; each slot is null until assigned.
        /// </summary>
        public float[][][] combined_icosahedron_tetrahedron_triangles_xyz=new float[24][][];
        public unsafe int combined_icosahedron_tetrahedron_triangles_xyz_count;
        public unsafe  float* combined_icosahedron_tetrahedron_triangles_xyz_parm;

        public unsafe  int combined_icosahedron_tetrahedron_triangles_index_count;
        public unsafe  int* combined_icosahedron_tetrahedron_triangles_index_parm;

        public float[][] combined_icosahedron_tetrahedron_polygons_color=new float[24][];
        public unsafe  int combined_icosahedron_tetrahedron_polygons_color_count;
        public unsafe  float* combined_icosahedron_tetrahedron_polygons_color_parm;

        
        /// <summary>
        /// Twenty slots, fewer than the twenty-four of the triangle and colour arrays, so an index
        /// of 20 to 23 into this array throws IndexOutOfRangeException.
        /// </summary>
        public float[][] combined_icosahedron_tetrahedron_coord_xy=new float[20][];
        public unsafe  float* combined_icosahedron_tetrahedron_coord_xy_parm;
        public unsafe  int combined_icosahedron_tetrahedron_coord_xy_count;

        public float[][] combined_icosahedron_tetrahedron_plates_texture_base_color=new float[24][];
        public unsafe  int combined_icosahedron_tetrahedron_plates_texture_base_color_count;
        public unsafe  float* combined_icosahedron_tetrahedron_plates_texture_base_color_parm;


        public float gaisetsu_r;
        public float naisetsu_r;
        /// <summary>
        /// Plain int with no native block behind it; Dispose leaves it unchanged.
        /// </summary>
        public int i_parm;


        /// <summary>
        /// Forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()

        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Guard flag that keeps the deletes below from running twice.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Guarded free of all eleven blocks; null pointers are skipped and leave buffer_count as
        /// it was.
        /// </summary>
        private unsafe void FreeNativeBuffers()

        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(combined_icosahedron_tetrahedron_peaks_xyz_parm);
            Module1.delete(combined_icosahedron_tetrahedron_peaks_index_parm);
            Module1.delete(combined_icosahedron_tetrahedron_peaks_color_parm);

            Module1.delete(combined_icosahedron_tetrahedron_lines_xyz_parm);
            Module1.delete(combined_icosahedron_tetrahedron_lines_index_parm);
            Module1.delete(combined_icosahedron_tetrahedron_lines_color_parm);

            Module1.delete(combined_icosahedron_tetrahedron_triangles_xyz_parm);
            Module1.delete(combined_icosahedron_tetrahedron_triangles_index_parm);
            Module1.delete(combined_icosahedron_tetrahedron_polygons_color_parm);

            Module1.delete(combined_icosahedron_tetrahedron_plates_texture_base_color_parm);
            Module1.delete(combined_icosahedron_tetrahedron_coord_xy_parm);
        }

        /// <summary>
        /// Both values of disposing lead to the same guarded free.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Frees through Dispose(true), then suppresses finalization; repeat calls free nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
    /// <summary>
    /// Holder without ret_bool but with i_parm: nine peaks, eighteen lines, ten slots for
    /// triangles, polygon colours and coords, and nine texture colour slots.
    /// </summary>
    public class Thinsquareboard : IDisposable
    {
        /// <summary>
        /// Nine slots of single float arrays; peaks_color below has the same length.
        /// </summary>
        public float[][] thinsquareboard_peaks_xyz=new float[9][];
        public unsafe  int thinsquareboard_peaks_xyz_count;
        public unsafe  float* thinsquareboard_peaks_xyz_parm;


        public unsafe  int thinsquareboard_peaks_index_count;
        public unsafe  int* thinsquareboard_peaks_index_parm;

        
        public unsafe  float* thinsquareboard_peaks_color_parm;
        public unsafe  int thinsquareboard_peaks_color_count;
        /// <summary>
        /// Declared after its pointer and count, which does not matter, because Dispose frees by
        /// field name.
        /// </summary>
        public float[][] thinsquareboard_peaks_color = new float[9][];

        public float[][][] thinsquareboard_lines_xyz=new float[18][][];
        public unsafe  float* thinsquareboard_lines_xyz_parm;
        public unsafe  int thinsquareboard_lines_xyz_count;

        public unsafe  int thinsquareboard_lines_index_count;
        public unsafe  int* thinsquareboard_lines_index_parm;
        
        public float[][] thinsquareboard_lines_color=new float[18][];
        public unsafe  float* thinsquareboard_lines_color_parm;
        public unsafe  int thinsquareboard_lines_color_count;
        
        /// <summary>
        /// Four-level array with ten outer slots; each deeper level must be created before an
        /// element can be read.
        /// </summary>
        public float[][][][] thinsquareboard_triangles_xyz=new float[10][][][];
        public unsafe  float* thinsquareboard_triangles_xyz_parm;
        public unsafe  int thinsquareboard_triangles_xyz_count;

        public unsafe  int thinsquareboard_triangles_index_count;
        public unsafe  int* thinsquareboard_triangles_index_parm;

        public float[][] thinsquareboard_polygons_color=new float[10][];
        public unsafe  float* thinsquareboard_polygons_color_parm;
        public unsafe  int thinsquareboard_polygons_color_count;

        /// <summary>
        /// Three levels deep, like the coord arrays of Cube and regular_Pyramid, so each of the ten
        /// slots holds an array of arrays.
        /// </summary>
        public float[][][] thinsquareboard_coord_xy=new float[10][][];
        public unsafe  float* thinsquareboard_coord_xy_parm;
        public unsafe  int thinsquareboard_coord_xy_count;

        /// <summary>
        /// Nine slots, one fewer than the ten of triangles_xyz, polygons_color and coord_xy.
        /// </summary>
        public float[][] thinsquareboard_plates_texture_base_color=new float[9][];
        public unsafe  float* thinsquareboard_plates_texture_base_color_parm;
        public unsafe  int thinsquareboard_plates_texture_base_color_count;

        
        public float gaisetsu_r;
        public float naisetsu_r;
        /// <summary>
        /// Plain int that Dispose leaves unchanged.
        /// </summary>
        public int i_parm;

        /// <summary>
        /// Forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Set on the first free and never cleared.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Frees the eleven blocks once; the flag is set first, so a throwing delete leaves the
        /// rest allocated for good.
        /// </summary>
        private unsafe void FreeNativeBuffers()
        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(thinsquareboard_peaks_xyz_parm);
            Module1.delete(thinsquareboard_peaks_index_parm);
            Module1.delete(thinsquareboard_peaks_color_parm);

            Module1.delete(thinsquareboard_lines_xyz_parm);
            Module1.delete(thinsquareboard_lines_index_parm);
            Module1.delete(thinsquareboard_lines_color_parm);

            Module1.delete(thinsquareboard_triangles_xyz_parm);
            Module1.delete(thinsquareboard_triangles_index_parm);
            Module1.delete(thinsquareboard_polygons_color_parm);

            Module1.delete(thinsquareboard_plates_texture_base_color_parm);
            Module1.delete(thinsquareboard_coord_xy_parm);
        }

        /// <summary>
        /// Either branch frees the same blocks through the guarded method.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Frees through Dispose(true), then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Holder with seven peaks, twelve lines and six slots each for triangles, polygon colours,
    /// texture colours and coords, carrying both ret_bool and i_parm.
    /// </summary>
    public class regular_Pyramid : IDisposable
    {
        public bool ret_bool;

        /// <summary>
        /// Seven slots of single float arrays; peaks_color has the same length.
        /// </summary>
        public float[][] regular_pyramid_peaks_xyz=new float[7][];
        public unsafe  int regular_pyramid_peaks_xyz_count;
        public unsafe  float* regular_pyramid_peaks_xyz_parm;

        public unsafe  int regular_pyramid_peaks_index_count;
        public unsafe  int* regular_pyramid_peaks_index_parm;
        
        public float[][] regular_pyramid_peaks_color=new float[7][];
        public unsafe  float* regular_pyramid_peaks_color_parm;
        public unsafe  int regular_pyramid_peaks_color_count;

        /// <summary>
        /// Twelve slots, each an array of arrays, with lines_color sized to match.
        /// </summary>
        public float[][][] regular_pyramid_lines_xyz=new float[12][][];
        public unsafe int regular_pyramid_lines_xyz_count;
        public unsafe  float* regular_pyramid_lines_xyz_parm;

        public unsafe  int regular_pyramid_lines_index_count;
        public unsafe  int* regular_pyramid_lines_index_parm;
        
        public float[][] regular_pyramid_lines_color=new float[12][];
        public unsafe  float* regular_pyramid_lines_color_parm;
        public unsafe  int regular_pyramid_lines_color_count;
        
        /// <summary>
        /// Six slots of arrays of arrays; each slot is null until assigned.
        /// </summary>
        public float[][][] regular_pyramid_triangles_xyz=new float[6][][];
        public unsafe  float* regular_pyramid_triangles_xyz_parm;
        public unsafe int regular_pyramid_triangles_xyz_count;

        public unsafe  int regular_pyramid_triangles_index_count;
        public unsafe  int* regular_pyramid_triangles_index_parm;

        public float[][] regular_pyramid_polygons_color=new float[6][];
        public unsafe  float* regular_pyramid_polygons_color_parm;
        public unsafe  int regular_pyramid_polygons_color_count;
        
        public float[][] regular_pyramid_texture_base_color=new float[6][];
        public unsafe  int regular_pyramid_texture_base_color_count;
        public unsafe  float* regular_pyramid_texture_base_color_parm;

        /// <summary>
        /// Six slots, three levels deep like Cube's coord array.
        /// </summary>
        public float[][][] regular_pyramid_coord_xy=new float[6][][];
        public unsafe  int regular_pyramid_coord_xy_count;
        public unsafe  float* regular_pyramid_coord_xy_parm;

        public float gaisetsu_r;
        public float naisetsu_r;
        public int i_parm;

        /// <summary>
        /// Forwards to FreeNativeBuffers.
        /// </summary>
        private void DisposeManaged()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Guard flag, false until the first free.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Frees each of the eleven blocks once; calling it again returns at once without touching
        /// buffer_count.
        /// </summary>
        private unsafe void FreeNativeBuffers()
        {
            if (native_buffers_freed)
                return;
            native_buffers_freed = true;
            Module1.delete(regular_pyramid_peaks_xyz_parm);
            Module1.delete(regular_pyramid_peaks_index_parm);
            Module1.delete(regular_pyramid_peaks_color_parm);

            Module1.delete(regular_pyramid_lines_xyz_parm);
            Module1.delete(regular_pyramid_lines_index_parm);
            Module1.delete(regular_pyramid_lines_color_parm);

            Module1.delete(regular_pyramid_triangles_xyz_parm);
            Module1.delete(regular_pyramid_triangles_index_parm);
            Module1.delete(regular_pyramid_polygons_color_parm);

            Module1.delete(regular_pyramid_texture_base_color_parm);
            Module1.delete(regular_pyramid_coord_xy_parm);
        }

        /// <summary>
        /// Both values of disposing lead to the same guarded free.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                FreeNativeBuffers();
            }
        }
        /// <summary>
        /// Frees through Dispose(true), then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    /// <summary>
    /// The program's native-memory module: the holders' _parm buffers are allocated here, and each
    /// holder's Dispose hands them back to delete. delete of a null pointer does nothing.
    /// </summary>
    sealed class Module1
    {
        // Buffers allocated here and not yet deleted.
        static public int buffer_count;

        /// <summary>
        /// Requests count * sizeof(float) bytes, four per element: new_float(12) asks AllocHGlobal
        /// for 48 bytes. The counter is raised before the allocation, so if AllocHGlobal throws,
        /// buffer_count is one higher with no block behind it. The block is not cleared, so every
        /// element must be written before it is read.
        /// </summary>
        static public unsafe float* new_float(int count)
        {
            buffer_count++;
            return (float*)Marshal.AllocHGlobal(count * sizeof(float));
        }

        /// <summary>
        /// Works like new_float for int elements: new_int(6) asks for 24 bytes. The caller owns the
        /// block until it is passed to delete(int*), which the holders do from Dispose for their
        /// index buffers.
        /// </summary>
        static public unsafe int* new_int(int count)
        {
            buffer_count++;
            return (int*)Marshal.AllocHGlobal(count * sizeof(int));
        }

        /// <summary>
        /// Pairs with new_float: a non-null pointer lowers buffer_count and is returned to
        /// FreeHGlobal. Each block must reach here only once; Cube ensures this by nulling its
        /// fields, and the other holders by their freed flag.
        /// </summary>
        static public unsafe void delete(float* parm)
        {
            if (parm != null)
            {
                // The count drops before the free, so it is lowered even if FreeHGlobal throws.
                buffer_count--;
                Marshal.FreeHGlobal((IntPtr)parm);
            }
        }

        /// <summary>
        /// The overload the compiler picks for int* arguments such as the holders' *_index_parm
        /// fields; it behaves the same as delete(float*).
        /// </summary>
        static public unsafe void delete(int* parm)
        {
            if (parm != null)
            {
                buffer_count--;
                Marshal.FreeHGlobal((IntPtr)parm);
            }
        }
    }
}
