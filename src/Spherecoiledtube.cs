using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GraphicFigureTest
{
	public class Spherecoiledtube : IDisposable
	{

		// --------------------------------------------------

		public bool ret_bool;

		// ---------- 球面状のらせん parm = spherecoiledtube_* ----------

		public float[][][] spherecoiledtube_peaks_xyz; // [i_parm][peak_parm][(x, y, z)]
		public int spherecoiledtube_peaks_xyz_count;
		public unsafe float* spherecoiledtube_peaks_xyz_parm; // [x1, y1, z1,   x2, y2, z2 ...]

		public int spherecoiledtube_peaks_index_count;
		public unsafe int* spherecoiledtube_peaks_index_parm; // [i11, i12,   i21, i22  ...]

		public float[][] spherecoiledtube_peaks_color; // [i_parm] [(r, g, b, a)]
		public unsafe float* spherecoiledtube_peaks_color_parm; // [i_parm] [(r, g, b, a)]
		public int spherecoiledtube_peaks_color_count;


		// ------------------------------

		public float[][][][][] spherecoiledtube_lines_xyz; // [i_parm][line_parm][parm][peak_parm][(x, y, z)] 球面らせん 3 次元 xyz 座標配列
		public unsafe float* spherecoiledtube_lines_xyz_parm; // [i_parm][line_parm][parm][peak_parm][(x, y, z)] 球面らせん 3 次元 xyz 座標配列
		public int spherecoiledtube_lines_xyz_count;

		public int spherecoiledtube_lines_index_count; // インデックス配列の要素数
		public unsafe int* spherecoiledtube_lines_index_parm; // 球面らせんインデックス配列

		public float[][] spherecoiledtube_lines_color; // 球面らせんの各線の色配列
		public unsafe float* spherecoiledtube_lines_color_parm;
		public int spherecoiledtube_lines_color_count;


		// ------------------------------

		public float[][] spherecoiledtube_polygons_color;
		public unsafe float* spherecoiledtube_polygons_color_parm;
		public int spherecoiledtube_polygons_color_count;


		// ------------------------------

		public float[][][][][][] spherecoiledtube_triangles_xyz; // [i_parm][tri_parm][parm][band_parm][triangle_parm][(x, y, z)]
		public unsafe float* spherecoiledtube_triangles_xyz_parm;
		public int spherecoiledtube_triangles_xyz_count;

		public int spherecoiledtube_triangles_index_count; // 球面らせんインデックス数
		public unsafe int* spherecoiledtube_triangles_index_parm;

		public float[][] spherecoiledtube_plates_texture_base_color;
		public int spherecoiledtube_plates_texture_base_color_count;
		public unsafe float* spherecoiledtube_plates_texture_base_color_parm;


		// ------------------------------

		public float[][][][][][] spherecoiledtube_coord_xy;
		public unsafe float* spherecoiledtube_coord_xy_parm;
		public int spherecoiledtube_coord_xy_count;

		// ------------------------------

		public int i_parm;

		/// <summary>
		/// Runs only when Dispose was not called, because Dispose suppresses finalization. It is
		/// the fallback that releases the native buffers.
		/// </summary>
		~Spherecoiledtube ()
		{
			Destruct ();
		}

		private void Destruct ()
		{
			FreeNativeBuffers ();
		}

		private bool freed;

		/// <summary>
		/// Frees every native buffer this object owns. Any new *_parm pointer field must be added
		/// here, or its memory is never released.
		/// </summary>
		unsafe private void FreeNativeBuffers ()
		{
			if (freed) return;
			freed = true;
			Module1.delete (spherecoiledtube_peaks_xyz_parm);
			Module1.delete (spherecoiledtube_peaks_index_parm);
			Module1.delete (spherecoiledtube_peaks_color_parm);
			Module1.delete (spherecoiledtube_lines_xyz_parm);
			Module1.delete (spherecoiledtube_lines_index_parm);
			Module1.delete (spherecoiledtube_lines_color_parm);
			Module1.delete (spherecoiledtube_triangles_xyz_parm);
			Module1.delete (spherecoiledtube_triangles_index_parm);
			Module1.delete (spherecoiledtube_polygons_color_parm);
			Module1.delete (spherecoiledtube_plates_texture_base_color_parm);
			Module1.delete (spherecoiledtube_coord_xy_parm);
		}


		/// <summary>
		/// Both branches end in FreeNativeBuffers, so explicit disposal and finalization release
		/// exactly the same buffers.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// 仮に disposing が True の場合 、
			if (disposing) {
				// 独自作成のアンマネージド リソースの解放。

				Destruct ();

			} else {

				FreeNativeBuffers ();

			}
		}


		// Dispose メソッドはファイナライザを明示的に呼出して、オブジェクトが Garbage Collection されるときにファイナライザが実行されないように、GC.SuppressFinalizeを用意する。
		public void Dispose ()
		{
			Dispose (true);
			// Dispose(true) has already freed every buffer through FreeNativeBuffers, so the finalizer
			// must not run and free the same pointers a second time.
			System.GC.SuppressFinalize (this);
		}

	}
}
