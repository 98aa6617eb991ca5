/*
 * Defines ten disposable classes, one per figure, that share no state. Each exposes public fields
 * in groups of three: a jagged float array, an int count and a raw float or int pointer. Disposal
 * always runs the same way: Dispose() calls Dispose(true), which reaches FreeNativeBuffers through
 * Destruct, while Dispose(false) calls FreeNativeBuffers directly. FreeNativeBuffers sets a
 * private flag and then passes each of eleven pointer fields to Module1.delete, so calls after the
 * first do nothing. Disposal never reads the managed arrays or the counts.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

#pragma warning disable CA2101
#pragma warning disable CS1591
#pragma warning disable CA1416
#pragma warning disable CA1416
#pragma warning disable CA1416

#region ソース

namespace GraphicFigureTest
{
    /// <summary>
    /// Keeps its data only as public fields, so whatever fills it must keep each array, its count
    /// and its pointer in step. Disposal releases the pointers alone and leaves the arrays to the
    /// garbage collector.
    /// </summary>
    public class Thintriangleboard : IDisposable
    {
        public bool ret_bool;
        /// <summary>
        /// This class's peaks array has rank two (float[][]), and its lines and triangles arrays
        /// have rank three. The ranks differ from one figure class to the next, so code that reads
        /// these fields must match this class's shapes.
        /// </summary>
        public float[][] thintriangleboard_peaks_xyz;
        public int thintriangleboard_peaks_xyz_count;
        /// <summary>
        /// This object owns the pointer: FreeNativeBuffers hands it to Module1.delete. If the same
        /// pointer were also stored in another instance or deleted elsewhere, it would be deleted
        /// twice. If it is never assigned, it stays at its default null and is passed on unchanged.
        /// </summary>
        public unsafe float* thintriangleboard_peaks_xyz_parm;
        public int thintriangleboard_peaks_index_count;
        /// <summary>
        /// Index buffers are int pointers, while every other buffer here is a float pointer.
        /// Disposal deletes them like the rest and never reads the index_count field beside them.
        /// </summary>
        public unsafe int* thintriangleboard_peaks_index_parm;
        public float[][] thintriangleboard_peaks_color;
        public unsafe float* thintriangleboard_peaks_color_parm;
        public int thintriangleboard_peaks_color_count;
        public float[][][] thintriangleboard_lines_xyz;
        public int thintriangleboard_lines_xyz_count;
        public unsafe float* thintriangleboard_lines_xyz_parm;
        public int thintriangleboard_lines_index_count;
        public unsafe int* thintriangleboard_lines_index_parm;
        public float[][] thintriangleboard_lines_color;
        public unsafe float* thintriangleboard_lines_color_parm;
        public int thintriangleboard_lines_color_count;
        public float[][][] thintriangleboard_triangles_xyz;
        public int thintriangleboard_triangles_xyz_count;
        public unsafe float* thintriangleboard_triangles_xyz_parm;
        public int thintriangleboard_triangles_index_count;
        public unsafe int* thintriangleboard_triangles_index_parm;
        public float[][] thintriangleboard_polygons_color;
        public unsafe float* thintriangleboard_polygons_color_parm;
        public int thintriangleboard_polygons_color_count;
        /// <summary>
        /// coord_xy has rank two in this class, while most of the other figure classes use a higher
        /// rank for it.
        /// </summary>
        public float[][] thintriangleboard_coord_xy;
        public int thintriangleboard_coord_xy_count;
        public unsafe float* thintriangleboard_coord_xy_parm;
        public float[][] thintriangleboard_plates_texture_base_color;
        public int thintriangleboard_plates_texture_base_color_count;
        public unsafe float* thintriangleboard_plates_texture_base_color_parm;
        public float gaisetsu_r;
        public float naisetsu_r;
        public int i_parm;

        /// <summary>
        /// Does no more than call FreeNativeBuffers. Dispose(true) reaches the buffers only through
        /// this call, which is the single step that differs from the Dispose(false) path.
        /// </summary>
        private void Destruct()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Deletes in field-group order: peaks, lines, triangles, polygon colors, texture base
        /// colors, and coordinates last, even though coord_xy is declared before the texture
        /// fields.
        /// </summary>
        private unsafe void FreeNativeBuffers()
        {
            // Because of this guard, a second Dispose, or a Dispose(false) after a Dispose(true),
            // returns without passing any pointer to Module1.delete again.
            if (native_buffers_freed)
                return;
            // The flag is set before the first delete. If a delete throws partway through, a later
            // call still returns at the guard and never hands the earlier pointers over a second
            // time.
            native_buffers_freed = true;
            Module1.delete(thintriangleboard_peaks_xyz_parm);
            Module1.delete(thintriangleboard_peaks_index_parm);
            Module1.delete(thintriangleboard_peaks_color_parm);
            Module1.delete(thintriangleboard_lines_xyz_parm);
            Module1.delete(thintriangleboard_lines_index_parm);
            Module1.delete(thintriangleboard_lines_color_parm);
            Module1.delete(thintriangleboard_triangles_xyz_parm);
            Module1.delete(thintriangleboard_triangles_index_parm);
            Module1.delete(thintriangleboard_polygons_color_parm);
            Module1.delete(thintriangleboard_plates_texture_base_color_parm);
            Module1.delete(thintriangleboard_coord_xy_parm);
        }

        /// <summary>
        /// Starts false and becomes true only once, in FreeNativeBuffers, and nothing resets it.
        /// Pointers stored after the first disposal are therefore not deleted by this object.
        /// </summary>
        private bool native_buffers_freed;

        /// <summary>
        /// Dispose is virtual, so a subclass can add its own cleanup. An override has to call this
        /// base method, or the eleven pointers never reach Module1.delete.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true for an explicit Dispose and false for a finalizer-style call.
            // Both branches end in FreeNativeBuffers, so the native memory is released either way.
            // U1 marshals the flag as a single byte for native callers.
            if (disposing)
                Destruct();
            else
                FreeNativeBuffers();
        }

        /// <summary>
        /// This is the public entry point, usually reached through a using block. After
        /// Dispose(true) it calls GC.SuppressFinalize, so the runtime skips finalization for an
        /// object whose buffers have already been handed off.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Has the same fields and disposal path as Thintriangleboard. The difference is that its
    /// lines, triangles and coord_xy arrays all have rank four (float[][][][]), where that class
    /// uses ranks three, three and two.
    /// </summary>
    public class Thinpentagonboard : IDisposable
    {
        public bool ret_bool;
        public float[][] thinpentagonboard_peaks_xyz;
        public int thinpentagonboard_peaks_xyz_count;
        /// <summary>
        /// This instance is the pointer's only owner. It is deleted once, in FreeNativeBuffers, so
        /// storing it in a second object or freeing it elsewhere would lead to a double delete.
        /// </summary>
        public unsafe float* thinpentagonboard_peaks_xyz_parm;
        public int thinpentagonboard_peaks_index_count;
        public unsafe int* thinpentagonboard_peaks_index_parm;
        public float[][] thinpentagonboard_peaks_color;
        public unsafe float* thinpentagonboard_peaks_color_parm;
        public int thinpentagonboard_peaks_color_count;
        /// <summary>
        /// A rank-four jagged array, which adds one more level of nesting than the matching field
        /// in Thintriangleboard. Any loop that walks it needs four index levels.
        /// </summary>
        public float[][][][] thinpentagonboard_lines_xyz;
        public int thinpentagonboard_lines_xyz_count;
        public unsafe float* thinpentagonboard_lines_xyz_parm;
        public int thinpentagonboard_lines_index_count;
        public unsafe int* thinpentagonboard_lines_index_parm;
        public float[][] thinpentagonboard_lines_color;
        public unsafe float* thinpentagonboard_lines_color_parm;
        public int thinpentagonboard_lines_color_count;
        public float[][][][] thinpentagonboard_triangles_xyz;
        public int thinpentagonboard_triangles_xyz_count;
        public unsafe float* thinpentagonboard_triangles_xyz_parm;
        public int thinpentagonboard_triangles_index_count;
        public unsafe int* thinpentagonboard_triangles_index_parm;
        public float[][] thinpentagonboard_polygons_color;
        public unsafe float* thinpentagonboard_polygons_color_parm;
        public int thinpentagonboard_polygons_color_count;
        public float[][][][] thinpentagonboard_coord_xy;
        public int thinpentagonboard_coord_xy_count;
        public unsafe float* thinpentagonboard_coord_xy_parm;
        public float[][] thinpentagonboard_plates_texture_base_color;
        public int thinpentagonboard_plates_texture_base_color_count;
        public unsafe float* thinpentagonboard_plates_texture_base_color_parm;
        public float gaisetsu_r;
        public float naisetsu_r;
        public int i_parm;

        /// <summary>
        /// Dispose(true) calls this method, and it only forwards to FreeNativeBuffers. Any extra
        /// cleanup for explicit disposal would have to be added here to stay off the Dispose(false)
        /// path.
        /// </summary>
        private void Destruct()
        {
            FreeNativeBuffers();
        }

        /// <summary>
        /// Releases all eleven pointers in one pass, which is the same order as in the other figure
        /// classes.
        /// </summary>
        private unsafe void FreeNativeBuffers()
        {
            // Any call after the first returns here, so disposing the object more than once is
            // harmless.
            if (native_buffers_freed)
                return;
            // The flag is set before any delete. A throw from Module1.delete therefore cannot lead
            // a later Dispose to delete the earlier pointers a second time.
            native_buffers_freed = true;
            Module1.delete(thinpentagonboard_peaks_xyz_parm);
            Module1.delete(thinpentagonboard_peaks_index_parm);
            Module1.delete(thinpentagonboard_peaks_color_parm);
            Module1.delete(thinpentagonboard_lines_xyz_parm);
            Module1.delete(thinpentagonboard_lines_index_parm);
            Module1.delete(thinpentagonboard_lines_color_parm);
            Module1.delete(thinpentagonboard_triangles_xyz_parm);
            Module1.delete(thinpentagonboard_triangles_index_parm);
            Module1.delete(thinpentagonboard_polygons_color_parm);
            Module1.delete(thinpentagonboard_plates_texture_base_color_parm);
            Module1.delete(thinpentagonboard_coord_xy_parm);
        }

        private bool native_buffers_freed;

        /// <summary>
        /// Both branches end with the same eleven pointers passed to Module1.delete. The true
        /// branch simply goes through Destruct on the way.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                Destruct();
            else
                FreeNativeBuffers();
        }

        /// <summary>
        /// Calls the virtual overload with true, then tells the garbage collector not to finalize
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
	/// <summary>
	/// Uses the shared field layout, with peaks at rank two, lines and coord_xy at rank four, and
	/// triangles at rank five. Disposal follows the same guarded single pass as the other classes.
	/// </summary>
	public  class Pentagonpillar : IDisposable{
		public bool ret_bool;
		public float[][] pentagonpillar_peaks_xyz;
		public int pentagonpillar_peaks_xyz_count;
		/// <summary>
		/// Passed to Module1.delete during disposal. It must therefore hold a pointer this instance
		/// alone may free, or null.
		/// </summary>
		public unsafe float* pentagonpillar_peaks_xyz_parm;
		public int pentagonpillar_peaks_index_count;
		public unsafe int* pentagonpillar_peaks_index_parm;
		public float[][] pentagonpillar_peaks_color;
		public unsafe float* pentagonpillar_peaks_color_parm;
		public int pentagonpillar_peaks_color_count;
		public float[][][][] pentagonpillar_lines_xyz;
		public int pentagonpillar_lines_xyz_count;
		public unsafe float* pentagonpillar_lines_xyz_parm;
		public int pentagonpillar_lines_index_count;
		public unsafe int* pentagonpillar_lines_index_parm;
		public float[][] pentagonpillar_lines_color;
		public unsafe float* pentagonpillar_lines_color_parm;
		public int pentagonpillar_lines_color_count;
		/// <summary>
		/// A rank-five array, the deepest triangles array among the first four figure classes. Code
		/// that reads it needs five index levels.
		/// </summary>
		public float[][][][][] pentagonpillar_triangles_xyz;
		public int pentagonpillar_triangles_xyz_count;
		public unsafe float* pentagonpillar_triangles_xyz_parm;
		public int pentagonpillar_triangles_index_count;
		public unsafe int* pentagonpillar_triangles_index_parm;
		public float[][] pentagonpillar_polygons_color;
		public unsafe float* pentagonpillar_polygons_color_parm;
		public int pentagonpillar_polygons_color_count;
		public float[][][][] pentagonpillar_coord_xy;
		public int pentagonpillar_coord_xy_count;
		public unsafe float* pentagonpillar_coord_xy_parm;
		public float[][] pentagonpillar_plates_texture_base_color;
		public int pentagonpillar_plates_texture_base_color_count;
		public unsafe float* pentagonpillar_plates_texture_base_color_parm;
		public float gaisetsu_r;
		public float naisetsu_r;
		public int i_parm;
		/// <summary>
		/// Runs only on the Dispose(true) path and adds nothing before FreeNativeBuffers.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Releases peaks, lines, triangles, polygon colors, texture base colors and coordinates in
		/// that order.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Returns at once on repeat calls, so Dispose can be called any number of times.
			if(native_buffers_freed)
				return;
			// Setting the flag before the deletes makes a throwing delete end all later attempts,
			// instead of repeating the deletes already done.
			native_buffers_freed = true;
			Module1.delete( pentagonpillar_peaks_xyz_parm);
			Module1.delete( pentagonpillar_peaks_index_parm);
			Module1.delete( pentagonpillar_peaks_color_parm);
			Module1.delete( pentagonpillar_lines_xyz_parm);
			Module1.delete( pentagonpillar_lines_index_parm);
			Module1.delete( pentagonpillar_lines_color_parm);
			Module1.delete( pentagonpillar_triangles_xyz_parm);
			Module1.delete( pentagonpillar_triangles_index_parm);
			Module1.delete( pentagonpillar_polygons_color_parm);
			Module1.delete( pentagonpillar_plates_texture_base_color_parm);
			Module1.delete( pentagonpillar_coord_xy_parm);
		}
		/// <summary>
		/// Private and never reset, so freeing happens at most once over the object's lifetime.
		/// </summary>
		private bool native_buffers_freed;
		/// <summary>
		/// Overrides must call this base method to keep the pointer deletes. The true and false
		/// branches release the same buffers.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Disposes with true and then suppresses finalization for this object.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Has the shared layout, with peaks at rank two, lines at rank four, and triangles and
	/// coord_xy at rank three. Disposal matches the other classes step for step.
	/// </summary>
	public  class Pentagonpyramid : IDisposable{
		public bool ret_bool;
		public float[][] pentagonpyramid_peaks_xyz;
		public int pentagonpyramid_peaks_xyz_count;
		/// <summary>
		/// This object owns the pointer and hands it to Module1.delete exactly once, on the first
		/// Dispose.
		/// </summary>
		public unsafe float* pentagonpyramid_peaks_xyz_parm;
		public int pentagonpyramid_peaks_index_count;
		public unsafe int* pentagonpyramid_peaks_index_parm;
		public float[][] pentagonpyramid_peaks_color;
		public unsafe float* pentagonpyramid_peaks_color_parm;
		public int pentagonpyramid_peaks_color_count;
		/// <summary>
		/// A rank-four array, while this class's triangles and coord_xy arrays are only rank three.
		/// The nesting depth differs per field.
		/// </summary>
		public float[][][][] pentagonpyramid_lines_xyz;
		public int pentagonpyramid_lines_xyz_count;
		public unsafe float* pentagonpyramid_lines_xyz_parm;
		public int pentagonpyramid_lines_index_count;
		public unsafe int* pentagonpyramid_lines_index_parm;
		public float[][] pentagonpyramid_lines_color;
		public unsafe float* pentagonpyramid_lines_color_parm;
		public int pentagonpyramid_lines_color_count;
		public float[][][] pentagonpyramid_triangles_xyz;
		public int pentagonpyramid_triangles_xyz_count;
		public unsafe float* pentagonpyramid_triangles_xyz_parm;
		public int pentagonpyramid_triangles_index_count;
		public unsafe int* pentagonpyramid_triangles_index_parm;
		public float[][] pentagonpyramid_polygons_color;
		public unsafe float* pentagonpyramid_polygons_color_parm;
		public int pentagonpyramid_polygons_color_count;
		public float[][][] pentagonpyramid_coord_xy;
		public int pentagonpyramid_coord_xy_count;
		public unsafe float* pentagonpyramid_coord_xy_parm;
		public float[][] pentagonpyramid_plates_texture_base_color;
		public int pentagonpyramid_plates_texture_base_color_count;
		public unsafe float* pentagonpyramid_plates_texture_base_color_parm;
		public float gaisetsu_r;
		public float naisetsu_r;
		public int i_parm;
		/// <summary>
		/// Reached only through Dispose(true). It forwards straight to FreeNativeBuffers.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Runs the eleven deletes once, in field-group order.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// On a repeat call this returns without touching any pointer.
			if(native_buffers_freed)
				return;
			// The flag is marked before the deletes, so even a failed first pass prevents any
			// second pass.
			native_buffers_freed = true;
			Module1.delete( pentagonpyramid_peaks_xyz_parm);
			Module1.delete( pentagonpyramid_peaks_index_parm);
			Module1.delete( pentagonpyramid_peaks_color_parm);
			Module1.delete( pentagonpyramid_lines_xyz_parm);
			Module1.delete( pentagonpyramid_lines_index_parm);
			Module1.delete( pentagonpyramid_lines_color_parm);
			Module1.delete( pentagonpyramid_triangles_xyz_parm);
			Module1.delete( pentagonpyramid_triangles_index_parm);
			Module1.delete( pentagonpyramid_polygons_color_parm);
			Module1.delete( pentagonpyramid_plates_texture_base_color_parm);
			Module1.delete( pentagonpyramid_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// Whether disposing is true or false, the same pointers are freed, and the true path also
		/// runs Destruct.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Public Dispose calls Dispose(true) and then stops finalization for this object.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Holds the deepest arrays in this file: peaks at rank four, lines at rank six, and triangles
	/// and coord_xy at rank seven. In the lines, triangles and coord_xy groups the pointer is
	/// declared before its count, which has no effect on disposal.
	/// </summary>
	public  class Spiraltube : IDisposable{
		public bool ret_bool;
		public float[][][][] spiraltube_peaks_xyz;
		public int spiraltube_peaks_xyz_count;
		/// <summary>
		/// Deleted in the first slot of FreeNativeBuffers. The field must hold a pointer that no
		/// other object will also pass to Module1.delete.
		/// </summary>
		public unsafe float* spiraltube_peaks_xyz_parm;
		public int spiraltube_peaks_index_count;
		public unsafe int* spiraltube_peaks_index_parm;
		public float[][] spiraltube_peaks_color;
		public unsafe float* spiraltube_peaks_color_parm;
		public int spiraltube_peaks_color_count;
		public float[][][][][][] spiraltube_lines_xyz;
		public unsafe float* spiraltube_lines_xyz_parm;
		public int spiraltube_lines_xyz_count;
		public int spiraltube_lines_index_count;
		public unsafe int* spiraltube_lines_index_parm;
		public float[][] spiraltube_lines_color;
		public unsafe float* spiraltube_lines_color_parm;
		public int spiraltube_lines_color_count;
		/// <summary>
		/// A rank-seven jagged array, so each element access walks seven references. The count and
		/// pointer beside it are separate fields that nothing here keeps in sync.
		/// </summary>
		public float[][][][][][][] spiraltube_triangles_xyz;
		public unsafe float* spiraltube_triangles_xyz_parm;
		public int spiraltube_triangles_xyz_count;
		public int spiraltube_triangles_index_count;
		public unsafe int* spiraltube_triangles_index_parm;
		public float[][] spiraltube_polygons_color;
		public unsafe float* spiraltube_polygons_color_parm;
		public int spiraltube_polygons_color_count;
		public float[][] spiraltube_plates_texture_base_color;
		public int spiraltube_plates_texture_base_color_count;
		public unsafe float* spiraltube_plates_texture_base_color_parm;
		public float[][][][][][][] spiraltube_coord_xy;
		public unsafe float* spiraltube_coord_xy_parm;
		public int spiraltube_coord_xy_count;
		public float gaisetsu_r;
		public float naisetsu_r;
		public int i_parm;
		/// <summary>
		/// Only the Dispose(true) path passes through here, and it forwards unchanged.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Deletes each native buffer of the tube only once. Later code on this object must not
		/// use the pointers.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Later Dispose calls return here, so a second disposal is harmless.
			if(native_buffers_freed)
				return;
			// Because the flag is set before the first delete, even a partly completed pass counts
			// as done.
			native_buffers_freed = true;
			Module1.delete( spiraltube_peaks_xyz_parm);
			Module1.delete( spiraltube_peaks_index_parm);
			Module1.delete( spiraltube_peaks_color_parm);
			Module1.delete( spiraltube_lines_xyz_parm);
			Module1.delete( spiraltube_lines_index_parm);
			Module1.delete( spiraltube_lines_color_parm);
			Module1.delete( spiraltube_triangles_xyz_parm);
			Module1.delete( spiraltube_triangles_index_parm);
			Module1.delete( spiraltube_polygons_color_parm);
			Module1.delete( spiraltube_plates_texture_base_color_parm);
			Module1.delete( spiraltube_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// The true branch goes through Destruct and the false branch calls FreeNativeBuffers
		/// directly. Both release the same eleven buffers.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Calls Dispose(true), then stops the garbage collector from finalizing this instance.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Unlike the first five classes, it has no gaisetsu_r or naisetsu_r fields. Its peaks array
	/// has rank three, lines and triangles rank five, and coord_xy rank six. The color and texture
	/// groups declare the count before the pointer.
	/// </summary>
	public  class Ellipticalball : IDisposable{
		public bool ret_bool;
		public float[][][] ellipticalball_peaks_xyz;
		public int ellipticalball_peaks_xyz_count;
		/// <summary>
		/// The first of eleven pointers that disposal hands to Module1.delete. This instance must
		/// be its only owner.
		/// </summary>
		public unsafe float* ellipticalball_peaks_xyz_parm;
		public int ellipticalball_peaks_index_count;
		public unsafe int* ellipticalball_peaks_index_parm;
		public float[][] ellipticalball_peaks_color;
		public int ellipticalball_peaks_color_count;
		public unsafe float* ellipticalball_peaks_color_parm;
		public float[][][][][] ellipticalball_lines_xyz;
		public unsafe float* ellipticalball_lines_xyz_parm;
		public int ellipticalball_lines_xyz_count;
		public int ellipticalball_lines_index_count;
		public unsafe int* ellipticalball_lines_index_parm;
		public float[][] ellipticalball_lines_color;
		public int ellipticalball_lines_color_count;
		public unsafe float* ellipticalball_lines_color_parm;
		public float[][][][][] ellipticalball_triangles_xyz;
		public int ellipticalball_triangles_xyz_count;
		public unsafe float* ellipticalball_triangles_xyz_parm;
		public int ellipticalball_triangles_index_count;
		public unsafe int* ellipticalball_triangles_index_parm;
		public float[][] ellipticalball_polygons_color;
		public int ellipticalball_polygons_color_count;
		public unsafe float* ellipticalball_polygons_color_parm;
		/// <summary>
		/// A rank-six array, deeper than this class's lines and triangles arrays. Code that reads
		/// coordinates needs six index levels here.
		/// </summary>
		public float[][][][][][] ellipticalball_coord_xy;
		public int ellipticalball_coord_xy_count;
		public unsafe float* ellipticalball_coord_xy_parm;
		public float[][] ellipticalball_plates_texture_base_color;
		public unsafe float* ellipticalball_plates_texture_base_color_parm;
		public int ellipticalball_plates_texture_base_color_count;
		public int i_parm;
		/// <summary>
		/// Forwarding step that Dispose(true) uses to reach FreeNativeBuffers.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Frees the eleven buffers one time only, in the usual group order.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Repeat calls leave here, so no pointer is deleted twice.
			if(native_buffers_freed)
				return;
			// The flag is set first, so an exception inside a delete still marks the object as
			// freed.
			native_buffers_freed = true;
			Module1.delete( ellipticalball_peaks_xyz_parm);
			Module1.delete( ellipticalball_peaks_index_parm);
			Module1.delete( ellipticalball_peaks_color_parm);
			Module1.delete( ellipticalball_lines_xyz_parm);
			Module1.delete( ellipticalball_lines_index_parm);
			Module1.delete( ellipticalball_lines_color_parm);
			Module1.delete( ellipticalball_triangles_xyz_parm);
			Module1.delete( ellipticalball_triangles_index_parm);
			Module1.delete( ellipticalball_polygons_color_parm);
			Module1.delete( ellipticalball_plates_texture_base_color_parm);
			Module1.delete( ellipticalball_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// Either value of disposing releases the same pointers. A derived override must call this
		/// method to keep that cleanup.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Disposes with true and then suppresses finalization.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Has no gaisetsu_r or naisetsu_r fields. Its peaks array has rank four, lines rank five, and
	/// triangles and coord_xy rank six. Disposal is the shared guarded single pass.
	/// </summary>
	public  class Halfellipticalball : IDisposable{
		public bool ret_bool;
		public float[][][][] halfellipticalball_peaks_xyz;
		public int halfellipticalball_peaks_xyz_count;
		/// <summary>
		/// Disposal passes this pointer to Module1.delete once. It must not also be freed through
		/// another object.
		/// </summary>
		public unsafe float* halfellipticalball_peaks_xyz_parm;
		public int halfellipticalball_peaks_index_count;
		public unsafe int* halfellipticalball_peaks_index_parm;
		public float[][] halfellipticalball_peaks_color;
		public int halfellipticalball_peaks_color_count;
		public unsafe float* halfellipticalball_peaks_color_parm;
		public float[][][][][] halfellipticalball_lines_xyz;
		public unsafe float* halfellipticalball_lines_xyz_parm;
		public int halfellipticalball_lines_xyz_count;
		public int halfellipticalball_lines_index_count;
		public unsafe int* halfellipticalball_lines_index_parm;
		public float[][] halfellipticalball_lines_color;
		public int halfellipticalball_lines_color_count;
		public unsafe float* halfellipticalball_lines_color_parm;
		/// <summary>
		/// A rank-six array, one level deeper than this class's lines array.
		/// </summary>
		public float[][][][][][] halfellipticalball_triangles_xyz;
		public int halfellipticalball_triangles_xyz_count;
		public unsafe float* halfellipticalball_triangles_xyz_parm;
		public int halfellipticalball_triangles_index_count;
		public unsafe int* halfellipticalball_triangles_index_parm;
		public float[][] halfellipticalball_polygons_color;
		public int halfellipticalball_polygons_color_count;
		public unsafe float* halfellipticalball_polygons_color_parm;
		public float[][][][][][] halfellipticalball_coord_xy;
		public int halfellipticalball_coord_xy_count;
		public unsafe float* halfellipticalball_coord_xy_parm;
		public float[][] halfellipticalball_plates_texture_base_color;
		public unsafe float* halfellipticalball_plates_texture_base_color_parm;
		public int halfellipticalball_plates_texture_base_color_count;
		public int i_parm;
		/// <summary>
		/// Called only by Dispose(true), and it only forwards.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Deletes the eleven pointers in peaks, lines, triangles, colors, texture and coordinates
		/// order.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Stops any second pass, so calling Dispose twice does no harm.
			if(native_buffers_freed)
				return;
			// Marked before deleting, so the pass is never retried, even if a delete fails.
			native_buffers_freed = true;
			Module1.delete( halfellipticalball_peaks_xyz_parm);
			Module1.delete( halfellipticalball_peaks_index_parm);
			Module1.delete( halfellipticalball_peaks_color_parm);
			Module1.delete( halfellipticalball_lines_xyz_parm);
			Module1.delete( halfellipticalball_lines_index_parm);
			Module1.delete( halfellipticalball_lines_color_parm);
			Module1.delete( halfellipticalball_triangles_xyz_parm);
			Module1.delete( halfellipticalball_triangles_index_parm);
			Module1.delete( halfellipticalball_polygons_color_parm);
			Module1.delete( halfellipticalball_plates_texture_base_color_parm);
			Module1.delete( halfellipticalball_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// Both branches release identical buffers, and only the true branch passes through
		/// Destruct.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Runs Dispose(true) and then suppresses finalization.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Has no gaisetsu_r or naisetsu_r fields. Its peaks array has rank three, and its lines,
	/// triangles and coord_xy arrays all have rank five. Blank lines split the peaks, lines and
	/// triangles groups.
	/// </summary>
	public class Spiraltubering : IDisposable{
		public bool ret_bool;
		
		public float[][][] spiraltubering_peaks_xyz;
		public int spiraltubering_peaks_xyz_count;
		/// <summary>
		/// This instance owns the pointer, and disposal hands it to Module1.delete exactly once.
		/// </summary>
		public unsafe float* spiraltubering_peaks_xyz_parm;
		public int spiraltubering_peaks_index_count;
		public unsafe int* spiraltubering_peaks_index_parm;
		public float[][] spiraltubering_peaks_color;
		public unsafe float* spiraltubering_peaks_color_parm;
		public int spiraltubering_peaks_color_count;
		
		public float[][][][][] spiraltubering_lines_xyz;
		public unsafe float* spiraltubering_lines_xyz_parm;
		public int spiraltubering_lines_xyz_count;
		public int spiraltubering_lines_index_count;
		public unsafe int* spiraltubering_lines_index_parm;
		public float[][] spiraltubering_lines_color;
		public unsafe float* spiraltubering_lines_color_parm;
		public int spiraltubering_lines_color_count;
		
		/// <summary>
		/// A rank-five array that matches the rank of this class's lines and coord_xy arrays.
		/// </summary>
		public float[][][][][] spiraltubering_triangles_xyz;
		public unsafe float* spiraltubering_triangles_xyz_parm;
		public int spiraltubering_triangles_xyz_count;
		public int spiraltubering_triangles_index_count;
		public unsafe int* spiraltubering_triangles_index_parm;
		public float[][] spiraltubering_polygons_color;
		public unsafe float* spiraltubering_polygons_color_parm;
		public int spiraltubering_polygons_color_count;
		public float[][] spiraltubering_plates_texture_base_color;
		public int spiraltubering_plates_texture_base_color_count;
		public unsafe float* spiraltubering_plates_texture_base_color_parm;
		public float[][][][][] spiraltubering_coord_xy;
		public unsafe float* spiraltubering_coord_xy_parm;
		public int spiraltubering_coord_xy_count;
		public int i_parm;
		/// <summary>
		/// The Dispose(true) route to FreeNativeBuffers, with no work of its own.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Releases all eleven buffers in a single guarded pass.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Returns on every call after the first.
			if(native_buffers_freed)
				return;
			// Set before any delete, so a failure partway still blocks another attempt.
			native_buffers_freed = true;
			Module1.delete( spiraltubering_peaks_xyz_parm);
			Module1.delete( spiraltubering_peaks_index_parm);
			Module1.delete( spiraltubering_peaks_color_parm);
			Module1.delete( spiraltubering_lines_xyz_parm);
			Module1.delete( spiraltubering_lines_index_parm);
			Module1.delete( spiraltubering_lines_color_parm);
			Module1.delete( spiraltubering_triangles_xyz_parm);
			Module1.delete( spiraltubering_triangles_index_parm);
			Module1.delete( spiraltubering_polygons_color_parm);
			Module1.delete( spiraltubering_plates_texture_base_color_parm);
			Module1.delete( spiraltubering_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// Disposing true or false frees the same pointers. Overrides must call this base method.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Disposes with true, then stops finalization.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// The only class here whose name starts in lower case. Its peaks array has rank five and its
	/// lines, triangles and coord_xy arrays rank six. It has no gaisetsu_r or naisetsu_r fields.
	/// </summary>
	public  class spiralringed_Tubes : IDisposable{
		public bool ret_bool;
		
		public float[][][][][] spiralringed_tubes_peaks_xyz;
		public int spiralringed_tubes_peaks_xyz_count;
		/// <summary>
		/// The first pointer handed to Module1.delete on disposal. It must not be shared with
		/// another instance.
		/// </summary>
		public unsafe float* spiralringed_tubes_peaks_xyz_parm;
		public int spiralringed_tubes_peaks_index_count;
		public unsafe int* spiralringed_tubes_peaks_index_parm;
		public float[][] spiralringed_tubes_peaks_color;
		public unsafe float* spiralringed_tubes_peaks_color_parm;
		public int spiralringed_tubes_peaks_color_count;
		
		/// <summary>
		/// A rank-six array, one level deeper than this class's rank-five peaks array.
		/// </summary>
		public float[][][][][][] spiralringed_tubes_lines_xyz;
		public unsafe float* spiralringed_tubes_lines_xyz_parm;
		public int spiralringed_tubes_lines_xyz_count;
		public int spiralringed_tubes_lines_index_count;
		public unsafe int* spiralringed_tubes_lines_index_parm;
		public float[][] spiralringed_tubes_lines_color;
		public unsafe float* spiralringed_tubes_lines_color_parm;
		public int spiralringed_tubes_lines_color_count;
		
		public float[][][][][][] spiralringed_tubes_triangles_xyz;
		public unsafe float* spiralringed_tubes_triangles_xyz_parm;
		public int spiralringed_tubes_triangles_xyz_count;
		public int spiralringed_tubes_triangles_index_count;
		public unsafe int* spiralringed_tubes_triangles_index_parm;
		public float[][] spiralringed_tubes_polygons_color;
		public unsafe float* spiralringed_tubes_polygons_color_parm;
		public int spiralringed_tubes_polygons_color_count;
		public float[][] spiralringed_tubes_plates_texture_base_color;
		public int spiralringed_tubes_plates_texture_base_color_count;
		public unsafe float* spiralringed_tubes_plates_texture_base_color_parm;
		public float[][][][][][] spiralringed_tubes_coord_xy;
		public unsafe float* spiralringed_tubes_coord_xy_parm;
		public int spiralringed_tubes_coord_xy_count;
		public int i_parm;
		/// <summary>
		/// Forwards to FreeNativeBuffers on the Dispose(true) path.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Deletes the eleven pointers once, in group order.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Repeat disposal exits here and does nothing.
			if(native_buffers_freed)
				return;
			// Set before deleting, so even a failed first pass prevents a second one.
			native_buffers_freed = true;
			Module1.delete( spiralringed_tubes_peaks_xyz_parm);
			Module1.delete( spiralringed_tubes_peaks_index_parm);
			Module1.delete( spiralringed_tubes_peaks_color_parm);
			Module1.delete( spiralringed_tubes_lines_xyz_parm);
			Module1.delete( spiralringed_tubes_lines_index_parm);
			Module1.delete( spiralringed_tubes_lines_color_parm);
			Module1.delete( spiralringed_tubes_triangles_xyz_parm);
			Module1.delete( spiralringed_tubes_triangles_index_parm);
			Module1.delete( spiralringed_tubes_polygons_color_parm);
			Module1.delete( spiralringed_tubes_plates_texture_base_color_parm);
			Module1.delete( spiralringed_tubes_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// The same buffers are released for either value of disposing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Calls Dispose(true) and then suppresses finalization.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Has peaks at rank three, lines at rank five, and triangles and coord_xy at rank six. Its
	/// color group pairs the polygons_color array with a pointer and count named plates_color, and
	/// that pointer is the ninth one deleted.
	/// </summary>
	public  class Conecoiledtube : IDisposable{
		public bool ret_bool;
		public float[][][] conecoiledtube_peaks_xyz;
		public int conecoiledtube_peaks_xyz_count;
		/// <summary>
		/// This instance owns the pointer, and disposal passes it to Module1.delete once.
		/// </summary>
		public unsafe float* conecoiledtube_peaks_xyz_parm;
		public int conecoiledtube_peaks_index_count;
		public unsafe int* conecoiledtube_peaks_index_parm;
		public float[][] conecoiledtube_peaks_color;
		public unsafe float* conecoiledtube_peaks_color_parm;
		public int conecoiledtube_peaks_color_count;
		public float[][][][][] conecoiledtube_lines_xyz;
		public unsafe float* conecoiledtube_lines_xyz_parm;
		public int conecoiledtube_lines_xyz_count;
		public int conecoiledtube_lines_index_count;
		public unsafe int* conecoiledtube_lines_index_parm;
		public float[][] conecoiledtube_lines_color;
		public unsafe float* conecoiledtube_lines_color_parm;
		public int conecoiledtube_lines_color_count;
		public float[][][][][][] conecoiledtube_triangles_xyz;
		public unsafe float* conecoiledtube_triangles_xyz_parm;
		public int conecoiledtube_triangles_xyz_count;
		public int conecoiledtube_triangles_index_count;
		public unsafe int* conecoiledtube_triangles_index_parm;
		public float[][] conecoiledtube_polygons_color;
		/// <summary>
		/// This is the color pointer that FreeNativeBuffers deletes in the slot the other classes
		/// use for polygons_color_parm. Any code that fills it must use this name.
		/// </summary>
		public unsafe float* conecoiledtube_plates_color_parm;
		public int conecoiledtube_plates_color_count;
		public float[][] conecoiledtube_plates_texture_base_color;
		public int conecoiledtube_plates_texture_base_color_count;
		public unsafe float* conecoiledtube_plates_texture_base_color_parm;
		public float[][][][][][] conecoiledtube_coord_xy;
		public unsafe float* conecoiledtube_coord_xy_parm;
		public int conecoiledtube_coord_xy_count;
		public int i_parm;
		/// <summary>
		/// Reached only from Dispose(true), and it forwards straight on.
		/// </summary>
		private void Destruct(){
			FreeNativeBuffers();
		}
		/// <summary>
		/// Frees the eleven buffers, with plates_color_parm ninth.
		/// </summary>
		private unsafe void FreeNativeBuffers(){
			// Calls after the first return here without deleting anything.
			if(native_buffers_freed)
				return;
			// Set before any delete, so a throw partway through cannot cause pointers to be
			// deleted twice later.
			native_buffers_freed = true;
			Module1.delete( conecoiledtube_peaks_xyz_parm);
			Module1.delete( conecoiledtube_peaks_index_parm);
			Module1.delete( conecoiledtube_peaks_color_parm);
			Module1.delete( conecoiledtube_lines_xyz_parm);
			Module1.delete( conecoiledtube_lines_index_parm);
			Module1.delete( conecoiledtube_lines_color_parm);
			Module1.delete( conecoiledtube_triangles_xyz_parm);
			Module1.delete( conecoiledtube_triangles_index_parm);
			Module1.delete( conecoiledtube_plates_color_parm);
			Module1.delete( conecoiledtube_plates_texture_base_color_parm);
			Module1.delete( conecoiledtube_coord_xy_parm);
		}
		private bool native_buffers_freed;
		/// <summary>
		/// Both branches free the same pointers, so an override must call this method.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing){
			if(disposing)
				Destruct();
			else
				FreeNativeBuffers();
		}
		/// <summary>
		/// Disposes with true, then tells the garbage collector not to finalize this object.
		/// </summary>
		public void Dispose(){
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
#endregion
