/*
 * Holds a list of 2D points, with a bounding extent, a binary form and a per-element clone. The
 * stream form is an Int32 count followed by X and Y doubles for each point, which DeSerialize
 * reads back in the same order. DeSerialize appends to the current contents.
 */
using System;
using System.Collections.Generic;
using PelmeRia.Serialization;
using System.IO;
using PelmeRia.Util;
namespace PelmeRia.Drawing {
	/// <summary>
	/// 二维点列表。
	/// </summary>
	[Serializable]
	public class Vector2List : List<Vector2D>, ISerializable {
		/// <summary>
		/// CONSTRUCTS
		/// </summary>
		public Vector2List(IEnumerable<Vector2D> vecs) {
			AddRange(vecs);
		}

		public Vector2List(params Vector2D[] vecs) {
			// Passing a null array leaves the list empty.
			if (vecs == null) return;
			AddRange(vecs);
		}

		public Vector2List(int capacity)
			: base(capacity) {
		}
		public Vector2List() {
		}
		public void Add(double x, double y) {
			this.Add(new Vector2D(x, y));
		}

		public RectangleD Extent {
			get {
				return SMath.CalcRectangleD(this);
			}
		}

		#region ISerializable Members

		public void Serialize(System.IO.Stream stream) {
			StreamHelper.Write(stream, this.Count);
			for (int i = 0; i < this.Count; i++) {
				Vector2D vec = this[i];
				StreamHelper.Write(stream, vec.X);
				StreamHelper.Write(stream, vec.Y);
			}
		}

		public void DeSerialize(System.IO.Stream stream) {
			int COUNT = StreamHelper.ReadInt32(stream);
			// Points are appended after any existing ones, so call this on an empty list to get an
			// exact copy.
			for (int i = 0; i < COUNT; i++) {
				Vector2D vec = new Vector2D();
				vec.X = StreamHelper.ReadDouble(stream);
				vec.Y = StreamHelper.ReadDouble(stream);
				this.Add(vec);
			}
		}

		#endregion

		#region ICloneable Members

		public Vector2List Clone() {
			Vector2List newCol = new Vector2List(this.Count);
			for (int i = 0; i < Count; i++) {
				// Each point is copied through its own Clone.
				newCol.Add(this[i].Clone());
			}
			return newCol;
		}

		#endregion

		public Vector2D[] ToArray(int offset, int count) {
			// With 5 points, offset 3 and count 10, total is 2, so count drops to 2 and elements 3
			// and 4 are returned.
			int total = this.Count - offset;
			if (count > total) count = total;
			Vector2D[] res = new Vector2D[count];
			for (int i = 0; i < count; i++) {
				res[i] = this[offset + i];
			}
			return res;
		}
	}
}
