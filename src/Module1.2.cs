/*
 * Declares nine IDisposable classes, one per figure, that all share one layout and one release
 * path. Each class holds groups for peaks, lines, triangles, coord_xy and a texture base color,
 * and each group is a jagged float array, an int count and a float* or int* field ending in _parm.
 * None of the classes assigns these fields itself. Their only behavior is release: Dispose() calls
 * Dispose(true), which reaches Dispose_unmanaged, and that method passes every pointer field once
 * to Module1.delete. A private flag makes every later call return without touching a pointer.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace GraphicFigureTest {
	///<summary> 
	/// 正１２面体
	/// </summary> 
	public class regular_Dodecahedron : IDisposable {
		public bool                 ret_bool;

		/// <summary>
		/// regular_Dodecahedron keeps each geometry group in three separate forms: a managed jagged
		/// array, an int count and a raw pointer. The garbage collector reclaims the arrays. Only
		/// the eleven _parm pointers go to Module1.delete on dispose, so a pointer field added to
		/// this class must also be added to Dispose_unmanaged, or it is never passed there.
		/// </summary>
		public float[][]            regular_dodecahedron_peaks_xyz;
		public int                  regular_dodecahedron_peaks_xyz_count;
		/// <summary>
		/// Once set, this pointer belongs to the object. Dispose_unmanaged hands it to
		/// Module1.delete but leaves the field holding the same address, so the field still reads
		/// as non-null after Dispose.
		/// </summary>
		unsafe public float*        regular_dodecahedron_peaks_xyz_parm;
		/// <summary>
		/// Nothing in this class ties a count to the length of an array or to the size of the block
		/// behind a pointer. Whatever code fills these fields must keep them in step.
		/// </summary>
		public int                  regular_dodecahedron_peaks_index_count;
		unsafe public int*          regular_dodecahedron_peaks_index_parm;
		public float[][]            regular_dodecahedron_peaks_color;
		unsafe public float*        regular_dodecahedron_peaks_color_parm;
		public int                  regular_dodecahedron_peaks_color_count;

		/// <summary>
		/// The line arrays nest one level deeper than the peak arrays (float[][][] against
		/// float[][]), and the triangle arrays one level deeper again (float[][][][]).
		/// </summary>
		public float[][][]          regular_dodecahedron_lines_xyz;
		public int                  regular_dodecahedron_lines_xyz_count;
		unsafe public float*        regular_dodecahedron_lines_xyz_parm;
		public int                  regular_dodecahedron_lines_index_count;
		unsafe public int*          regular_dodecahedron_lines_index_parm;
		unsafe public float*        regular_dodecahedron_lines_color_parm;
		public int                  regular_dodecahedron_lines_color_count;
		public float[][]            regular_dodecahedron_lines_color;

		public float[][][][]        regular_dodecahedron_triangles_xyz;
		public int                  regular_dodecahedron_triangles_xyz_count;
		unsafe public float*        regular_dodecahedron_triangles_xyz_parm;
		public int                  regular_dodecahedron_triangles_index_count;
		unsafe public int*          regular_dodecahedron_triangles_index_parm;
		public float[][]            regular_dodecahedron_polygons_color;
		unsafe public float*        regular_dodecahedron_polygons_color_parm;
		public int                  regular_dodecahedron_polygons_color_count;

		/// <summary>
		/// This texture base color group and the coord_xy group below follow the same pattern:
		/// array, count, pointer. Both pointers are among the eleven released in Dispose_unmanaged.
		/// </summary>
		public float[][]            regular_dodecahedron_plates_texture_base_color;
		public int                  regular_dodecahedron_plates_texture_base_color_count;
		unsafe public float*        regular_dodecahedron_plates_texture_base_color_parm;
		public float[][][]          regular_dodecahedron_coord_xy;
		unsafe public float*        regular_dodecahedron_coord_xy_parm;
		public int                  regular_dodecahedron_coord_xy_count;

		public float                gaisetsu_r;
		public float                naisetsu_r;
		public int                  i_parm;
		/// <summary>
		/// Does no managed cleanup of its own and forwards straight to Dispose_unmanaged, so both
		/// branches of Dispose(bool) release exactly the same pointers.
		/// </summary>
		private void DisposeManaged( ) {
		     Dispose_unmanaged();
		}

		/// <summary>
		/// Starts false and becomes true on the first Dispose_unmanaged call. The pointer fields
		/// are not cleared, so this flag is the only record that they have already been handed
		/// over.
		/// </summary>
		private bool unmanaged_released;
		


		/// <summary>
		/// On .NET Framework this attribute lets the method take part in handling corrupted-state
		/// exceptions such as access violations. Later .NET runtimes ignore it.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( ) {
			 if (unmanaged_released) return;
			 // The flag is set before any delete runs. If one Module1.delete call throws, a later
			 // Dispose returns at the check above, and the pointers after the failing one are
			 // never passed.
			 unmanaged_released = true;
			 // Passes each of the eleven pointer fields exactly once, in the same group order as
			 // the field declarations.
			 Module1.delete(regular_dodecahedron_peaks_xyz_parm);
			 Module1.delete(regular_dodecahedron_peaks_index_parm);
			 Module1.delete(regular_dodecahedron_peaks_color_parm);
			 Module1.delete(regular_dodecahedron_lines_xyz_parm);
			 Module1.delete(regular_dodecahedron_lines_index_parm);
			 Module1.delete(regular_dodecahedron_lines_color_parm);
			 Module1.delete(regular_dodecahedron_triangles_xyz_parm);
			 Module1.delete(regular_dodecahedron_triangles_index_parm);
			 Module1.delete(regular_dodecahedron_polygons_color_parm);
			 Module1.delete(regular_dodecahedron_coord_xy_parm);
			 Module1.delete(regular_dodecahedron_plates_texture_base_color_parm);
			 return;
		}

		


		#region IDisposable Support
		/// <summary>
		/// Both branches end in Dispose_unmanaged, so disposing picks only the route, not what is
		/// released. The MarshalAs(U1) attribute matters only when the call crosses into native
		/// code, where the flag travels as one byte. An override should call this base method so
		/// the pointers still reach Module1.delete.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing ) DisposeManaged(); else {
				Dispose_unmanaged();
			}
		}

		/// <summary>
		/// Dispose(true) runs before GC.SuppressFinalize. If a delete throws, the exception reaches
		/// the caller and SuppressFinalize is skipped.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion


	}


	///<summary> 
	/// 正20面体
	/// </summary> 
	public class regular_Icosahedron  : IDisposable {
		public bool                 ret_bool;

		/// <summary>
		/// regular_Icosahedron has the same groups and release steps as regular_Dodecahedron. Its
		/// triangle array nests one level less (float[][][] against float[][][][]), and so does its
		/// coord_xy array (float[][] against float[][][]).
		/// </summary>
		public float[][]            regular_icosahedron_peaks_xyz;
		public int                  regular_icosahedron_peaks_xyz_count;
		/// <summary>
		/// Like the other _parm fields, this pointer is passed to Module1.delete once on dispose
		/// and then keeps its old value.
		/// </summary>
		unsafe public float*        regular_icosahedron_peaks_xyz_parm;
		public int                  regular_icosahedron_peaks_index_count;
		unsafe public int*          regular_icosahedron_peaks_index_parm;
		public float[][]            regular_icosahedron_peaks_color;
		unsafe public float*        regular_icosahedron_peaks_color_parm;
		public int                  regular_icosahedron_peaks_color_count;

		public float[][][]          regular_icosahedron_lines_xyz;
		public int                  regular_icosahedron_lines_xyz_count;
		unsafe public float*        regular_icosahedron_lines_xyz_parm;
		public int                  regular_icosahedron_lines_index_count;
		unsafe public int*          regular_icosahedron_lines_index_parm;
		public float[][]            regular_icosahedron_lines_color;
		unsafe public float*        regular_icosahedron_lines_color_parm;
		public int                  regular_icosahedron_lines_color_count;

		/// <summary>
		/// The count and pointer beside this triangle array are independent values. Nothing here
		/// computes one from another, so changing the array alone leaves them unchanged.
		/// </summary>
		public float[][][]          regular_icosahedron_triangles_xyz;
		public int                  regular_icosahedron_triangles_xyz_count;
		unsafe public float*        regular_icosahedron_triangles_xyz_parm;
		public int                  regular_icosahedron_triangles_index_count;
		unsafe public int*          regular_icosahedron_triangles_index_parm;
		public float[][]            regular_icosahedron_polygons_color;
		unsafe public float*        regular_icosahedron_polygons_color_parm;
		public int                  regular_icosahedron_polygons_color_count;

		/// <summary>
		/// Texture coordinates in this class are a two-level array, unlike the three levels in
		/// regular_Dodecahedron. Code shared between the two figures cannot treat them alike.
		/// </summary>
		public float[][]            regular_icosahedron_coord_xy;
		unsafe public float*        regular_icosahedron_coord_xy_parm;
		public int                  regular_icosahedron_coord_xy_count;

		public float[][]            regular_icosahedron_plates_texture_base_color;
		public int                  regular_icosahedron_plates_texture_base_color_count;
		unsafe public float*        regular_icosahedron_plates_texture_base_color_parm;
		public int                  i_parm;
		public float                gaisetsu_r;
		public float                naisetsu_r;

		/// <summary>
		/// Forwards to Dispose_unmanaged with no managed-only work, so disposing=true and
		/// disposing=false release the same eleven pointers.
		/// </summary>
		private void DisposeManaged( )
		{
		     Dispose_unmanaged();
		}
		

		/// <summary>
		/// Becomes true on the first release, and every later Dispose_unmanaged call returns at
		/// once because of it.
		/// </summary>
		private bool unmanaged_released;

		/// <summary>
		/// Marked for corrupted-state exception handling on .NET Framework, the same as the other
		/// release methods in this namespace.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Setting the flag first means an exception from any Module1.delete below stops the
			 // sequence for good: the pointers not yet passed are never passed on a retry.
			 unmanaged_released = true;
			 // Releases all eleven pointer fields of the class, one call each, in
			 // declaration-group order.
			 Module1.delete(regular_icosahedron_peaks_xyz_parm);
			 Module1.delete(regular_icosahedron_peaks_index_parm);
			 Module1.delete(regular_icosahedron_peaks_color_parm);
			 Module1.delete(regular_icosahedron_lines_xyz_parm);
			 Module1.delete(regular_icosahedron_lines_index_parm);
			 Module1.delete(regular_icosahedron_lines_color_parm);
			 Module1.delete(regular_icosahedron_triangles_xyz_parm);
			 Module1.delete(regular_icosahedron_triangles_index_parm);
			 Module1.delete(regular_icosahedron_polygons_color_parm);
			 Module1.delete(regular_icosahedron_coord_xy_parm);
			 Module1.delete(regular_icosahedron_plates_texture_base_color_parm);

			 return;
		}

		


		#region IDisposable Support
		/// <summary>
		/// disposing only chooses between DisposeManaged and a direct call, and both lead to the
		/// same release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing ) DisposeManaged(); else {
				Dispose_unmanaged();
			}
		}

		/// <summary>
		/// Calls the release first and GC.SuppressFinalize after it, so a throwing delete leaves
		/// SuppressFinalize unreached.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}



	///<summary> 
	/// Sphere
	/// </summary> 
	public class Sphere : IDisposable {
		public bool                 ret_bool;

		/// <summary>
		/// Sphere nests its arrays deeper than the polyhedra: peaks four levels, lines five,
		/// triangles and coord_xy six each. The three color arrays stay float[][].
		/// </summary>
		public float[][][][]        sphere_peaks_xyz;
		public int                  sphere_peaks_xyz_count;
		/// <summary>
		/// As in every class here, this pointer is handed to Module1.delete on dispose and the
		/// field itself is left unchanged.
		/// </summary>
		unsafe public float*        sphere_peaks_xyz_parm;
		public int                  sphere_peaks_index_count;
		unsafe public int*          sphere_peaks_index_parm;
		public float[][]            sphere_peaks_color;
		public int                  sphere_peaks_color_count;
		unsafe public float*        sphere_peaks_color_parm;

		public float[][][][][]          sphere_lines_xyz;
		/// <summary>
		/// The declaration order inside this group differs from the peaks group (pointer before
		/// count). Dispose_unmanaged depends only on which fields exist, not on their order.
		/// </summary>
		unsafe public float*        sphere_lines_xyz_parm;
		public int                  sphere_lines_xyz_count;
		public int                  sphere_lines_index_count;
		unsafe public int*          sphere_lines_index_parm;
		public float[][]            sphere_lines_color;
		public int                  sphere_lines_color_count;
		unsafe public float*        sphere_lines_color_parm;
		/// <summary>
		/// This six-level triangle array and the coord_xy array below have the same depth. Nothing
		/// in the class checks that their shapes match.
		/// </summary>
		public float[][][][][][]    sphere_triangles_xyz;
		public int                  sphere_triangles_xyz_count;
		unsafe public float*        sphere_triangles_xyz_parm;
		public int                  sphere_triangles_index_count;
		unsafe public int*          sphere_triangles_index_parm;
		public float[][]            sphere_polygons_color;
		public int                  sphere_polygons_color_count;
		unsafe public float*        sphere_polygons_color_parm;
		public float[][][][][][]    sphere_coord_xy;
		public int                  sphere_coord_xy_count;
		unsafe public float*        sphere_coord_xy_parm;

		/// <summary>
		/// This group is named texture_base_color, without the plates_ prefix used by the
		/// polyhedra. Its pointer is released in the same way.
		/// </summary>
		public float[][]            sphere_texture_base_color;
		unsafe public float*        sphere_texture_base_color_parm;
		public int                  sphere_texture_base_color_count;
		public float                gaisetsu_r;
		public float                naisetsu_r;
		public int                  i_parm;

		/// <summary>
		/// Has nothing managed to release and forwards to Dispose_unmanaged.
		/// </summary>
		private void DisposeManaged( )
		{
		    Dispose_unmanaged();
		}
		
		/// <summary>
		/// Guards Dispose_unmanaged so that the pointers reach Module1.delete on the first call
		/// only.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // The flag is raised before the deletes, so a throw partway through is never followed
			 // by a second attempt.
			 unmanaged_released = true;
			 // All eleven pointer fields go to Module1.delete. Here the texture base color pointer
			 // is passed before the coord_xy pointer.
			 Module1.delete(sphere_peaks_xyz_parm);
			 Module1.delete(sphere_peaks_index_parm);
			 Module1.delete(sphere_peaks_color_parm);
			 Module1.delete(sphere_lines_xyz_parm);
			 Module1.delete(sphere_lines_index_parm);
			 Module1.delete(sphere_lines_color_parm);
			 Module1.delete(sphere_triangles_xyz_parm);
			 Module1.delete(sphere_triangles_index_parm);
			 Module1.delete(sphere_polygons_color_parm);
			 Module1.delete(sphere_texture_base_color_parm);
			 Module1.delete(sphere_coord_xy_parm);

			 return;
		}
		#region IDisposable Support
		/// <summary>
		/// The same two-way dispatch as the other classes, and both ways end in the same release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// Release first, then GC.SuppressFinalize. An exception from the release skips the second
		/// call.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion


	}

	///<summary> 
	/// 輪切り細線板
	/// </summary> 
	public class sphered_Thincircleboards : IDisposable {
		/// <summary>
		/// sphered_Thincircleboards uses the deepest arrays so far for lines and coord_xy, seven
		/// levels each, while peaks and triangles have six.
		/// </summary>
		public float[][][][][][]    sphered_thincircleboards_peaks_xyz;
		public int                  sphered_thincircleboards_peaks_xyz_count;
		/// <summary>
		/// Released once through Module1.delete on dispose. The address stays in the field
		/// afterward.
		/// </summary>
		unsafe public float*        sphered_thincircleboards_peaks_xyz_parm;
		public int                  sphered_thincircleboards_peaks_index_count;
		unsafe public int*          sphered_thincircleboards_peaks_index_parm;
		public float[][]            sphered_thincircleboards_peaks_color;
		public int                  sphered_thincircleboards_peaks_color_count;
		unsafe public float*        sphered_thincircleboards_peaks_color_parm;

		/// <summary>
		/// A seven-level line array. Its count and pointer are set apart from it, and nothing here
		/// derives them from the array.
		/// </summary>
		public float[][][][][][][]  sphered_thincircleboards_lines_xyz;
		unsafe public float*        sphered_thincircleboards_lines_xyz_parm;
		public int                  sphered_thincircleboards_lines_xyz_count;
		public int                  sphered_thincircleboards_lines_index_count;
		unsafe public int*          sphered_thincircleboards_lines_index_parm;
		public float[][]            sphered_thincircleboards_lines_color;
		public int                  sphered_thincircleboards_lines_color_count;
		unsafe public float*        sphered_thincircleboards_lines_color_parm;

		public float[][][][][][]      sphered_thincircleboards_triangles_xyz;
		public int                  sphered_thincircleboards_triangles_xyz_count;
		unsafe public float*        sphered_thincircleboards_triangles_xyz_parm;
		public int                  sphered_thincircleboards_triangles_index_count;
		unsafe public int*          sphered_thincircleboards_triangles_index_parm;
		public float[][]            sphered_thincircleboards_polygons_color;
		public int                  sphered_thincircleboards_polygons_color_count;
		unsafe public float*        sphered_thincircleboards_polygons_color_parm;
		
		/// <summary>
		/// The coord_xy array has the same seven levels as the line array above, one more than the
		/// triangle array.
		/// </summary>
		public float[][][][][][][]  sphered_thincircleboards_coord_xy;
		public int                  sphered_thincircleboards_coord_xy_count;
		unsafe public float*        sphered_thincircleboards_coord_xy_parm;
		
		/// <summary>
		/// A texture base color group with array, pointer and count. Its pointer is the tenth of
		/// the eleven released.
		/// </summary>
		public float[][]            sphered_thincircleboards_texture_base_color;
		unsafe public float*        sphered_thincircleboards_texture_base_color_parm;
		public int                  sphered_thincircleboards_texture_base_color_count;
		public float                gaisetsu_r;
		public float                naisetsu_r;
		public int                  i_parm;
		public bool                 ret_bool;

		/// <summary>
		/// Forwards to Dispose_unmanaged, so the managed and unmanaged dispose paths release the
		/// same pointers.
		/// </summary>
		private void DisposeManaged( )
		{
			 Dispose_unmanaged();
		}
	
		/// <summary>
		/// Records the first release. The pointer fields are not reset, so this flag alone makes
		/// later calls do nothing.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // The flag goes up before any delete, so a failing delete cannot lead to pointers
			 // being passed a second time.
			 unmanaged_released = true;
			 // Passes all eleven pointer fields of the class to Module1.delete, one call each.
			 Module1.delete(sphered_thincircleboards_peaks_xyz_parm);
			 Module1.delete(sphered_thincircleboards_peaks_index_parm);
			 Module1.delete(sphered_thincircleboards_peaks_color_parm);
			 Module1.delete(sphered_thincircleboards_lines_xyz_parm);
			 Module1.delete(sphered_thincircleboards_lines_index_parm);
			 Module1.delete(sphered_thincircleboards_lines_color_parm);
			 Module1.delete(sphered_thincircleboards_triangles_xyz_parm);
			 Module1.delete(sphered_thincircleboards_triangles_index_parm);
			 Module1.delete(sphered_thincircleboards_polygons_color_parm);
			 Module1.delete(sphered_thincircleboards_texture_base_color_parm);
			 Module1.delete(sphered_thincircleboards_coord_xy_parm);
			 return;
		}
	
		#region IDisposable Support
		/// <summary>
		/// Dispatches on disposing, but both branches reach the same release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// Runs the release, then GC.SuppressFinalize, which is skipped if the release throws.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}

	///<summary> 
	/// ３次元版の多角形輪の多角環
	/// </summary> 
	public class sphered_Tubes : IDisposable {
		/// <summary>
		/// sphered_Tubes nests peaks and lines seven levels deep and triangles and coord_xy eight
		/// levels deep. Each group keeps the array, count and pointer pattern.
		/// </summary>
		public float[][][][][][][]  sphered_tubes_peaks_xyz;
		public int                  sphered_tubes_peaks_xyz_count;
		/// <summary>
		/// Handed to Module1.delete on dispose, with the field value left as it was.
		/// </summary>
		unsafe public float*        sphered_tubes_peaks_xyz_parm;
		public int                  sphered_tubes_peaks_index_count;
		unsafe public int*          sphered_tubes_peaks_index_parm;
		public float[][]            sphered_tubes_peaks_color;
		public int                  sphered_tubes_peaks_color_count;
		unsafe public float*        sphered_tubes_peaks_color_parm;

		public float[][][][][][][]  sphered_tubes_lines_xyz;
		unsafe public float*        sphered_tubes_lines_xyz_parm;
		public int                  sphered_tubes_lines_xyz_count;
		public int                  sphered_tubes_lines_index_count;
		unsafe public int*          sphered_tubes_lines_index_parm;
		public float[][]            sphered_tubes_lines_color;
		public int                  sphered_tubes_lines_color_count;
		unsafe public float*        sphered_tubes_lines_color_parm;

		/// <summary>
		/// An eight-level triangle array. Code that walks it must know the full nesting, because no
		/// helper in this class flattens it into the pointer form.
		/// </summary>
		public float[][][][][][][][]  sphered_tubes_triangles_xyz;
		public int                  sphered_tubes_triangles_xyz_count;
		unsafe public float*        sphered_tubes_triangles_xyz_parm;
		public int                  sphered_tubes_triangles_index_count;
		unsafe public int*          sphered_tubes_triangles_index_parm;
		public float[][]            sphered_tubes_polygons_color;
		public int                  sphered_tubes_polygons_color_count;
		unsafe public float*        sphered_tubes_polygons_color_parm;

		/// <summary>
		/// coord_xy matches the triangle array's eight levels, which keeps the two indexable in
		/// step. Nothing here enforces it.
		/// </summary>
		public float[][][][][][][][]  sphered_tubes_coord_xy;
		public int                  sphered_tubes_coord_xy_count;
		unsafe public float*        sphered_tubes_coord_xy_parm;
		public float[][]            sphered_tubes_texture_base_color;
		unsafe public float*        sphered_tubes_texture_base_color_parm;
		public int                  sphered_tubes_texture_base_color_count;

		public float                gaisetsu_r;
		public float                naisetsu_r;
		public int                  i_parm;
		public bool                 ret_bool;

		/// <summary>
		/// No managed-only cleanup: it forwards to Dispose_unmanaged.
		/// </summary>
		private void DisposeManaged( )
		{
			 Dispose_unmanaged();
		}
		
		/// <summary>
		/// Turns true on the first release and blocks every later one.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Set before the deletes run, so a partial failure is not retried.
			 unmanaged_released = true;
			 // Releases all eleven pointer fields, one Module1.delete call each.
			 Module1.delete(sphered_tubes_peaks_xyz_parm);
			 Module1.delete(sphered_tubes_peaks_index_parm);
			 Module1.delete(sphered_tubes_peaks_color_parm);
			 Module1.delete(sphered_tubes_lines_xyz_parm);
			 Module1.delete(sphered_tubes_lines_index_parm);
			 Module1.delete(sphered_tubes_lines_color_parm);
			 Module1.delete(sphered_tubes_triangles_xyz_parm);
			 Module1.delete(sphered_tubes_triangles_index_parm);
			 Module1.delete(sphered_tubes_polygons_color_parm);
			 Module1.delete(sphered_tubes_texture_base_color_parm);
			 Module1.delete(sphered_tubes_coord_xy_parm);
			 return;
		}
		#region IDisposable Support
		/// <summary>
		/// Both paths of disposing lead to Dispose_unmanaged.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// The release runs before GC.SuppressFinalize, so a thrown exception skips the
		/// suppression.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}

	///<summary> 
	/// 斜に交差した球輪
	/// </summary> 
	public class spiralringed_Spheres : IDisposable {
		/// <summary>
		/// spiralringed_Spheres has no gaisetsu_r or naisetsu_r fields, unlike most other classes
		/// here. Its groups nest as follows: peaks five levels, lines six, triangles and coord_xy
		/// seven.
		/// </summary>
		public bool                 ret_bool;
		public float[][][][][]      spiralringed_spheres_peaks_xyz;
		public int                  spiralringed_spheres_peaks_xyz_count;
		/// <summary>
		/// Passed once to Module1.delete on dispose and left unchanged in the field.
		/// </summary>
		unsafe public float*        spiralringed_spheres_peaks_xyz_parm;
		public int                  spiralringed_spheres_peaks_index_count;
		unsafe public int*          spiralringed_spheres_peaks_index_parm;
		public float[][]            spiralringed_spheres_peaks_color;
		unsafe public float*        spiralringed_spheres_peaks_color_parm;
		public int                  spiralringed_spheres_peaks_color_count;

		public float[][][][][][]    spiralringed_spheres_lines_xyz;
		unsafe public float*        spiralringed_spheres_lines_xyz_parm;
		public int                  spiralringed_spheres_lines_xyz_count;
		public int                  spiralringed_spheres_lines_index_count;
		unsafe public int*          spiralringed_spheres_lines_index_parm;
		public float[][]            spiralringed_spheres_lines_color;
		unsafe public float*        spiralringed_spheres_lines_color_parm;
		public int                  spiralringed_spheres_lines_color_count;

		/// <summary>
		/// Here the pointer is declared before the count. The release code refers to fields by
		/// name, so the order has no effect on it.
		/// </summary>
		public float[][][][][][][]  spiralringed_spheres_triangles_xyz;
		unsafe public float*        spiralringed_spheres_triangles_xyz_parm;
		public int                  spiralringed_spheres_triangles_xyz_count;
		public int                  spiralringed_spheres_triangles_index_count;
		unsafe public int*          spiralringed_spheres_triangles_index_parm;
		public float[][]            spiralringed_spheres_polygons_color;
		unsafe public float*        spiralringed_spheres_polygons_color_parm;
		public int                  spiralringed_spheres_polygons_color_count;

		/// <summary>
		/// This class keeps the plates_ prefix on its texture base color group, like the polyhedra.
		/// </summary>
		public float[][]            spiralringed_spheres_plates_texture_base_color;
		public int                  spiralringed_spheres_plates_texture_base_color_count;
		unsafe public float*        spiralringed_spheres_plates_texture_base_color_parm;
		public float[][][][][][][]  spiralringed_spheres_coord_xy;
		unsafe public float*        spiralringed_spheres_coord_xy_parm;
		public int                  spiralringed_spheres_coord_xy_count;
		public int                  i_parm;

		
		/// <summary>
		/// Forwards to Dispose_unmanaged without doing any managed work.
		/// </summary>
		private void DisposeManaged( )
		{
		     Dispose_unmanaged();
		}
		
		/// <summary>
		/// The once-only guard for this class's eleven pointers.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Raised before any delete, so an exception partway through leaves the rest
			 // unreleased rather than released twice.
			 unmanaged_released = true;
			 // Each of the eleven pointer fields reaches Module1.delete exactly once.
			 Module1.delete(spiralringed_spheres_peaks_xyz_parm);
			 Module1.delete(spiralringed_spheres_peaks_index_parm);
			 Module1.delete(spiralringed_spheres_peaks_color_parm);
			 Module1.delete(spiralringed_spheres_lines_xyz_parm);
			 Module1.delete(spiralringed_spheres_lines_index_parm);
			 Module1.delete(spiralringed_spheres_lines_color_parm);
			 Module1.delete(spiralringed_spheres_triangles_xyz_parm);
			 Module1.delete(spiralringed_spheres_triangles_index_parm);
			 Module1.delete(spiralringed_spheres_polygons_color_parm);
			 Module1.delete(spiralringed_spheres_plates_texture_base_color_parm);
			 Module1.delete(spiralringed_spheres_coord_xy_parm);
			 return;
		}
				
		#region IDisposable Support
		/// <summary>
		/// The same dispatch as elsewhere, and the release is identical on both branches.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// The release comes before GC.SuppressFinalize, and a throw skips the suppression.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	///<summary> 
	/// 球版の球輪
	/// </summary> 
	public class sphered_Spheres : IDisposable {
		/// <summary>
		/// This four-level array has no count or pointer beside it, and Dispose_unmanaged never
		/// touches it. It lives only as managed data.
		/// </summary>
		public float[][][][]        sphered_spheres_center_xyz;

		/// <summary>
		/// peaks nest six levels, lines and coord_xy eight, and triangles nine, the deepest array
		/// in this namespace.
		/// </summary>
		public float[][][][][][]        sphered_spheres_peaks_xyz;
		public int                  sphered_spheres_peaks_xyz_count;
		/// <summary>
		/// Handed to Module1.delete once on dispose, with its value left in place.
		/// </summary>
		unsafe public float*        sphered_spheres_peaks_xyz_parm;
		public int                  sphered_spheres_peaks_index_count;
		unsafe public int*          sphered_spheres_peaks_index_parm;
		public float[][]            sphered_spheres_peaks_color;
		public int                  sphered_spheres_peaks_color_count;
		unsafe public float*        sphered_spheres_peaks_color_parm;

		public float[][][][][][][][]    sphered_spheres_lines_xyz;
		unsafe public float*        sphered_spheres_lines_xyz_parm;
		public int                  sphered_spheres_lines_xyz_count;
		public int                  sphered_spheres_lines_index_count;
		unsafe public int*          sphered_spheres_lines_index_parm;
		public float[][]            sphered_spheres_lines_color;
		public int                  sphered_spheres_lines_color_count;
		unsafe public float*        sphered_spheres_lines_color_parm;

		/// <summary>
		/// A nine-level triangle array whose count and pointer are kept apart from it. Nothing
		/// derives one from another.
		/// </summary>
		public float[][][][][][][][][]    sphered_spheres_triangles_xyz;
		public int                  sphered_spheres_triangles_xyz_count;
		unsafe public float*        sphered_spheres_triangles_xyz_parm;
		public int                  sphered_spheres_triangles_index_count;
		unsafe public int*          sphered_spheres_triangles_index_parm;
		public float[][]            sphered_spheres_polygons_color;
		public int                  sphered_spheres_polygons_color_count;
		unsafe public float*        sphered_spheres_polygons_color_parm;
		public float[][][][][][][][]    sphered_spheres_coord_xy;
		public int                  sphered_spheres_coord_xy_count;
		unsafe public float*        sphered_spheres_coord_xy_parm;
		public float[][]            sphered_spheres_texture_base_color;
		unsafe public float*        sphered_spheres_texture_base_color_parm;
		public int                  sphered_spheres_texture_base_color_count;
		public int                  i_parm;
		public bool                 ret_bool;

		/// <summary>
		/// Forwards to Dispose_unmanaged, so sphered_spheres_center_xyz, being managed, is left to
		/// the garbage collector.
		/// </summary>
		private void DisposeManaged( )
		{
		      Dispose_unmanaged();
		}
		
		/// <summary>
		/// Prevents a second pass over the pointers once the first has begun.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Set first, so a throwing delete ends the release for good.
			 unmanaged_released = true;
			 // Releases the eleven pointer fields. The center array above has none to release.
			 Module1.delete(sphered_spheres_peaks_xyz_parm);
			 Module1.delete(sphered_spheres_peaks_index_parm);
			 Module1.delete(sphered_spheres_peaks_color_parm);
			 Module1.delete(sphered_spheres_lines_xyz_parm);
			 Module1.delete(sphered_spheres_lines_index_parm);
			 Module1.delete(sphered_spheres_lines_color_parm);
			 Module1.delete(sphered_spheres_triangles_xyz_parm);
			 Module1.delete(sphered_spheres_triangles_index_parm);
			 Module1.delete(sphered_spheres_polygons_color_parm);
			 Module1.delete(sphered_spheres_texture_base_color_parm);
			 Module1.delete(sphered_spheres_coord_xy_parm);
			 return;
		}
		
		#region IDisposable Support
		/// <summary>
		/// Both branches reach the same release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// GC.SuppressFinalize runs only if the release returns normally.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}

	///<summary> 
	/// halfspherebowl
	/// </summary> 
	public class Halfspherebowl : IDisposable {
		public bool                 ret_bool;

		/// <summary>
		/// Halfspherebowl nests peaks four levels, lines five, and triangles and coord_xy six each.
		/// The same pattern of array, count and pointer holds for each group.
		/// </summary>
		unsafe public float[][][][] halfspherebowl_peaks_xyz;
		/// <summary>
		/// Passed once to Module1.delete on dispose. The field still holds the address afterward.
		/// </summary>
		unsafe public float*        halfspherebowl_peaks_xyz_parm;
		public int                  halfspherebowl_peaks_xyz_count;
		public int                  halfspherebowl_peaks_index_count;
		unsafe public int*          halfspherebowl_peaks_index_parm;
		unsafe public float[][]     halfspherebowl_peaks_color;
		public int                  halfspherebowl_peaks_color_count;
		unsafe public float*        halfspherebowl_peaks_color_parm;
		
		public float[][][][][]      halfspherebowl_lines_xyz;
		public int                  halfspherebowl_lines_xyz_count;
		unsafe public float*        halfspherebowl_lines_xyz_parm;
		public int                  halfspherebowl_lines_index_count;
		unsafe public int*          halfspherebowl_lines_index_parm;
		unsafe public float[][]     halfspherebowl_lines_color;
		public int                  halfspherebowl_lines_color_count;
		unsafe public float*        halfspherebowl_lines_color_parm;

		/// <summary>
		/// The triangle array and coord_xy below share six levels of nesting. Nothing here checks
		/// that they match.
		/// </summary>
		public float[][][][][][]    halfspherebowl_triangles_xyz;
		public int                  halfspherebowl_triangles_xyz_count;
		unsafe public float*        halfspherebowl_triangles_xyz_parm;
		public int                  halfspherebowl_triangles_index_count;
		unsafe public int*          halfspherebowl_triangles_index_parm;
		unsafe public float[][]     halfspherebowl_polygons_color;
		public int                  halfspherebowl_polygons_color_count;
		unsafe public float*        halfspherebowl_polygons_color_parm;

		public float[][][][][][]    halfspherebowl_coord_xy;
		public int                  halfspherebowl_coord_xy_count;
		unsafe public float*        halfspherebowl_coord_xy_parm;
		
		public float[][]            halfspherebowl_texture_base_color;
		unsafe public float*        halfspherebowl_texture_base_color_parm;
		public int                  halfspherebowl_texture_base_color_count;

		public float                gaisetsu_r;
		public float                naisetsu_r;
		public int                  i_parm;
		
		/// <summary>
		/// Forwards to Dispose_unmanaged, which is all this class does on dispose.
		/// </summary>
		private void DisposeManaged( )
		{
		        Dispose_unmanaged();
		}
		
		/// <summary>
		/// Once true, Dispose_unmanaged returns at its first line.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Raised before the deletes, so no pointer is passed twice, even after an exception.
			 unmanaged_released = true;
			 // All eleven pointer fields go to Module1.delete, one call each.
			 Module1.delete(halfspherebowl_peaks_xyz_parm);
			 Module1.delete(halfspherebowl_peaks_index_parm);
			 Module1.delete(halfspherebowl_peaks_color_parm);
			 Module1.delete(halfspherebowl_lines_xyz_parm);
			 Module1.delete(halfspherebowl_lines_index_parm);
			 Module1.delete(halfspherebowl_lines_color_parm);
			 Module1.delete(halfspherebowl_triangles_xyz_parm);
			 Module1.delete(halfspherebowl_triangles_index_parm);
			 Module1.delete(halfspherebowl_polygons_color_parm);
			 Module1.delete(halfspherebowl_texture_base_color_parm);
			 Module1.delete(halfspherebowl_coord_xy_parm);
			 return;
		}

		#region IDisposable Support
		/// <summary>
		/// Either value of disposing leads to the same release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// Release first, then GC.SuppressFinalize, which is skipped on an exception.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}

	///<summary> 
	/// parabolabowl
	/// </summary> 
	public class Parabolabowl : IDisposable {
		public bool                 ret_bool;
		/// <summary>
		/// Parabolabowl uses the same array depths as Halfspherebowl: four, five, six and six
		/// levels for peaks, lines, triangles and coord_xy.
		/// </summary>
		unsafe public float[][][][] parabolabowl_peaks_xyz;
		public int                  parabolabowl_peaks_xyz_count;
		/// <summary>
		/// Handed to Module1.delete on dispose and not cleared afterward.
		/// </summary>
		unsafe public float*        parabolabowl_peaks_xyz_parm;
		public int                  parabolabowl_peaks_index_count;
		unsafe public int*          parabolabowl_peaks_index_parm;
		unsafe public float[][]     parabolabowl_peaks_color;
		public int                  parabolabowl_peaks_color_count;
		unsafe public float*        parabolabowl_peaks_color_parm;

		public float[][][][][]      parabolabowl_lines_xyz;
		public int                  parabolabowl_lines_xyz_count;
		unsafe public float*        parabolabowl_lines_xyz_parm;
		public int                  parabolabowl_lines_index_count;
		unsafe public int*          parabolabowl_lines_index_parm;
		unsafe public float[][]     parabolabowl_lines_color;
		public int                  parabolabowl_lines_color_count;
		unsafe public float*        parabolabowl_lines_color_parm;

		/// <summary>
		/// This triangle array is kept apart from its count and pointer, and no code here converts
		/// between them.
		/// </summary>
		public float[][][][][][]    parabolabowl_triangles_xyz;
		public int                  parabolabowl_triangles_xyz_count;
		unsafe public float*        parabolabowl_triangles_xyz_parm;
		public int                  parabolabowl_triangles_index_count;
		unsafe public int*          parabolabowl_triangles_index_parm;
		unsafe public float[][]     parabolabowl_polygons_color;
		public int                  parabolabowl_polygons_color_count;
		unsafe public float*        parabolabowl_polygons_color_parm;

		public float[][][][][][]    parabolabowl_coord_xy;
		public int                  parabolabowl_coord_xy_count;
		unsafe public float*        parabolabowl_coord_xy_parm;
		
		public float[][]            parabolabowl_texture_base_color;
		unsafe public float*        parabolabowl_texture_base_color_parm;
		public int                  parabolabowl_texture_base_color_count;

		public float                gaisetsu_r;
		public float                naisetsu_r;
		public int                  i_parm;
		
		/// <summary>
		/// Forwards to Dispose_unmanaged.
		/// </summary>
		private void DisposeManaged( )
		{
		    Dispose_unmanaged();
		}
		/// <summary>
		/// Makes every release after the first a no-op.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Set before the deletes, so a failing delete stops the sequence without any retry.
			 unmanaged_released = true;
			 // Passes each of the eleven pointer fields once.
			 Module1.delete(parabolabowl_peaks_xyz_parm);
			 Module1.delete(parabolabowl_peaks_index_parm);
			 Module1.delete(parabolabowl_peaks_color_parm);
			 Module1.delete(parabolabowl_lines_xyz_parm);
			 Module1.delete(parabolabowl_lines_index_parm);
			 Module1.delete(parabolabowl_lines_color_parm);
			 Module1.delete(parabolabowl_triangles_xyz_parm);
			 Module1.delete(parabolabowl_triangles_index_parm);
			 Module1.delete(parabolabowl_polygons_color_parm);
			 Module1.delete(parabolabowl_texture_base_color_parm);
			 Module1.delete(parabolabowl_coord_xy_parm);
			 return;
		}

		#region IDisposable Support
		/// <summary>
		/// Both branches release the same pointers.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// GC.SuppressFinalize follows the release and is skipped if the release throws.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}

	///<summary> 
	/// Torus
	/// </summary> 
	public class Torus : IDisposable {
		public bool               ret_bool;
		/// <summary>
		/// Torus has the shallowest arrays in this namespace: peaks three levels, lines four, and
		/// triangles and coord_xy five each. It has no gaisetsu_r or naisetsu_r fields.
		/// </summary>
		unsafe public float[][][] torus_peaks_xyz;
		public int                torus_peaks_xyz_count;
		/// <summary>
		/// Passed once to Module1.delete on dispose, and the field keeps its value.
		/// </summary>
		unsafe public float*      torus_peaks_xyz_parm;
		public int                torus_peaks_index_count;
		unsafe public int*        torus_peaks_index_parm;
		unsafe public float[][]   torus_peaks_color;
		unsafe public float*      torus_peaks_color_parm;
		public int                torus_peaks_color_count;

		public float[][][][]      torus_lines_xyz;
		unsafe public float*      torus_lines_xyz_parm;
		public int                torus_lines_xyz_count;
		public int                torus_lines_index_count;
		unsafe public int*        torus_lines_index_parm;
		unsafe public float[][]   torus_lines_color;
		unsafe public float*      torus_lines_color_parm;
		public int                torus_lines_color_count;

		public float[][][][][]    torus_triangles_xyz;
		unsafe public float*      torus_triangles_xyz_parm;
		public int                torus_triangles_xyz_count;
		public int                torus_triangles_index_count;
		unsafe public int*        torus_triangles_index_parm;
		unsafe public float[][]   torus_polygons_color;
		unsafe public float*      torus_polygons_color_parm;
		public int                torus_polygons_color_count;

		/// <summary>
		/// The array is named torus_texture_color, while its count and pointer use
		/// texture_base_color. The three fields still form one group, and the pointer is released.
		/// </summary>
		public float[][]          torus_texture_color;
		public int                torus_texture_base_color_count;
		unsafe public float*      torus_texture_base_color_parm;

		/// <summary>
		/// coord_xy has the same five levels as the triangle array above.
		/// </summary>
		public float[][][][][]    torus_coord_xy;
		unsafe public float*      torus_coord_xy_parm;
		public int                torus_coord_xy_count;

		public int                i_parm;
		
		/// <summary>
		/// Forwards to Dispose_unmanaged.
		/// </summary>
		private void DisposeManaged( )
		{
		    Dispose_unmanaged();
		}
		
		/// <summary>
		/// Guards the release so that it runs once.
		/// </summary>
		private bool unmanaged_released;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private unsafe void Dispose_unmanaged( )
		{
			 if (unmanaged_released) return;
			 // Set before any delete, so an exception midway is not followed by passing pointers
			 // again.
			 unmanaged_released = true;
			 // Releases all eleven pointer fields of Torus, one Module1.delete call each.
			 Module1.delete(torus_peaks_xyz_parm);
			 Module1.delete(torus_peaks_index_parm);
			 Module1.delete(torus_peaks_color_parm);
			 Module1.delete(torus_lines_xyz_parm);
			 Module1.delete(torus_lines_index_parm);
			 Module1.delete(torus_lines_color_parm);
			 Module1.delete(torus_triangles_xyz_parm);
			 Module1.delete(torus_triangles_index_parm);
			 Module1.delete(torus_polygons_color_parm);
			 Module1.delete(torus_texture_base_color_parm);
			 Module1.delete(torus_coord_xy_parm);
			 return;
		}

		#region IDisposable Support
		/// <summary>
		/// Both branches of disposing reach the same release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) DisposeManaged(); else
			{
			    Dispose_unmanaged();
			}
		}

		/// <summary>
		/// The release runs before GC.SuppressFinalize, which an exception from the release skips.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}

}
