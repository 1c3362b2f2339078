/*
 * Enumerates the successive values of one named parameter by asking each provider in turn for the
 * value at an increasing index and keeping the first non-null answer as a string. Enumeration
 * stops at the first index for which no provider answers, or once the index reaches 1000.
 * GetEnumerator hands out a fresh instance, so each foreach starts from index 0 instead of sharing
 * this cursor.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace PelmeRia.Configuration {
	/// <summary>
	/// 实现关于参数的，IEnumerator接口
	/// </summary>
	public class ParameterEnumator : IEnumerable<string>, IEnumerator<string> {
		private string parameterName;
		private ParameterProvider[] provider;
		private string current;
		private Type fieldType;

		public ParameterEnumator(string parameterName, Type fieldType, params ParameterProvider[] provider) {
			this.parameterName = parameterName;
			this.provider = provider;
			this.fieldType = fieldType;
		}
		#region IEnumerable<string> 成员

		/// <summary>
		/// This returns a new enumerator over the same parameter, so each enumeration
		/// starts from the first index.
		/// </summary>
		public IEnumerator<string> GetEnumerator() {
			return new ParameterEnumator(parameterName, fieldType, provider);
		}

		#endregion

		#region IEnumerable 成员

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		#endregion

		#region IEnumerator<string> 成员

		public string Current {
			get { return current; }
		}

		#endregion

		#region IEnumerator 成员

		object IEnumerator.Current {
			get { return current; }
		}
		private int index = -1;
		public bool MoveNext() {
			index++;
			object parameterValue = null;
			// Providers are asked in array order, so for any index an earlier provider's value
			// wins over later ones.
			foreach (ParameterProvider pp in provider) {
				if ((parameterValue = pp.GetParameter(parameterName, fieldType, index)) != null) {
					break;
				}
			}
			if (parameterValue != null) current = parameterValue.ToString(); else
				current = null;
			// If providers answer only for indices 0 and 1, the third call reaches index 2, gets
			// null and returns false; at most 1000 values (indices 0 to 999) are produced.
			return index < 1000 && current is string;
		}

		public void Reset() {
			// Only the index is rewound; Current keeps its last value until the next MoveNext.
			index = -1;
		}

		#endregion
		#region IDisposable Members

		~ParameterEnumator() {
			Dispose(false);
		}


		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		[System.ComponentModel.Browsable(false)]
		public bool IsDisposed {
			get { return disposedFlag != 0; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int disposedFlag;
		protected virtual void Dispose(bool disposing) {
			// Interlocked.Increment lets only the first call continue, even when calls race; later
			// calls see a count above 1 and return.
			if (System.Threading.Interlocked.Increment(ref disposedFlag) != 1) return;

			if (disposing) {
			}
		}

		#endregion
	}
}
