using System.Collections;

namespace NLog
{
	/// <summary>
	/// Strongly typed collection of filters.
	/// </summary>
	public class FilterCollection : CollectionBase
	{
		#region Public Methods

		#region Constructors

		/// <summary>
		/// Creates a new empty FilterCollection.
		/// </summary>
		public FilterCollection()
		{
		}

		/// <summary>
		/// Clones a strongly typed collection of Filters.
		/// </summary>
		/// <param name="items">Collection to clone from.</param>
		public FilterCollection(Filter[] items)
		{
			AddRange(items);
		}

		/// <summary>
		/// Clones a strongly typed collection of Filters.
		/// </summary>
		/// <param name="items">Collection to clone from.</param>
		public FilterCollection(FilterCollection items)
		{
			AddRange(items);
		}

		#endregion Constructors

		#region Add

		/// <summary>
		/// Clones a collection of Filters and adds to the end.
		/// </summary>
		/// <param name="items">Collection to copy from.</param>
		public virtual void AddRange(Filter[] items)
		{
			// A null array throws here. The same Filter instances are added, so both collections
			// share them.
			foreach (Filter f in items)
			{
				List.Add(f);
			}
		}

		/// <summary>
		/// Clones a collection of Filters and adds to the end.
		/// </summary>
		/// <param name="items">Collection to copy from.</param>
		public virtual void AddRange(FilterCollection items)
		{
			// Passing this collection to itself changes it during enumeration, so the enumerator
			// throws.
			foreach (Filter f in items)
			{
				List.Add(f);
			}
		}

		/// <summary>
		/// Add a Filter to the end of the collection.
		/// </summary>
		/// <param name="value">Filter to be added to the end of the collection.</param>
		public virtual void Add(Filter value)
		{
			List.Add(value);
		}

		#endregion Add

		#region Contains

		/// <summary>
		/// Indicates whether the specified Filter is in the CollectionBase or not.
		/// </summary>
		/// <param name="value">Filter to be searched for.</param>
		public virtual bool Contains(Filter value)
		{
			return List.Contains(value);
		}

		#endregion Contains

		#region IndexOf

		/// <summary>
		/// Return the zero-based index of the specified Filter, or -1 if not found.
		/// </summary>
		/// <param name="value">Filter to be searched for.</param>
		public virtual int IndexOf(Filter value)
		{
			return List.IndexOf(value);
		}

		#endregion IndexOf

		#region Insert

		/// <summary>
		/// Insert a Filter into the collection at the specified location.
		/// </summary>
		/// <param name="index">Zero-based index for insertion.</param>
		/// <param name="value">Filter to be inserted.</param>
		public virtual void Insert(int index, Filter value)
		{
			List.Insert(index, value);
		}

		#endregion Insert

		#region indexer

		/// <summary>
		/// Represents the Filter at the zero-based location specified.
		/// </summary>
		/// <param name="index">Location of Filter to get or set.</param>
		public virtual Filter this[int index]
		{
			get
			{
				return (Filter)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		#endregion indexer

		#region Remove

		/// <summary>
		/// Remove an occurence of a specific Filter.
		/// </summary>
		/// <param name="value">Filter to be remove.</param>
		public virtual void Remove(Filter value)
		{
			// Removes only the first match. CollectionBase throws ArgumentException when the
			// Filter is not in the collection.
			List.Remove(value);
		}

		#endregion Remove

		#region GetEnumerator

		/// <summary>
		/// A strongly typed enumerator.
		/// </summary>
		public new virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		#endregion GetEnumerator

		#endregion Public Methods

		#region Nested enumerator class

		/// <summary>
		/// A strongly typed enumerator.
		/// </summary>
		public class Enumerator : IEnumerator
		{
			/// <summary>
			/// Current item in the collection.
			/// </summary>
			public Filter Current
			{
				get
				{
					// Reading before MoveNext, after the end, or after the collection changes
					// throws from the wrapped enumerator.
					return (Filter)wrapped.Current;
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return (Filter)wrapped.Current;
				}
			}

			/// <summary>
			/// Constructs a <see cref="FilterCollection.Enumerator"/>.
			/// </summary>
			/// <param name="collection">To be associated with the enumerator.</param>
			public Enumerator(FilterCollection collection)
			{
				// The cast is required: calling GetEnumerator on the FilterCollection itself would
				// reach the hiding method and build another Enumerator, not the base one.
				this.wrapped = ((CollectionBase)collection).GetEnumerator();
			}

			/// <summary>
			/// Advances to the next item in the collection.
			/// </summary>
			public bool MoveNext()
			{
				return wrapped.MoveNext();
			}

			/// <summary>
			/// Reset the enumerator to its initial position.
			/// </summary>
			public void Reset()
			{
				wrapped.Reset();
			}

			private IEnumerator wrapped;
		}

		#endregion Nested enumerator class
	}
}
