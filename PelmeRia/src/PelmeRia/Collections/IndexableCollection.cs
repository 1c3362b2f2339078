/*
 * Keeps items in insertion order, plus optional hash indexes, one per member, each mapping the
 * hash of the member's value to the items that have it. Add, Remove and Clear update every index
 * alongside the item list. Where compiles the predicate and, when its body is an equality between
 * an indexed member of the parameter and an expression that does not read the parameter, runs it
 * over that member's bucket alone; otherwise it runs over all items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 可建索引的对象集合。CreateIndexFor 为一个成员建立哈希索引（记在 IndexSpecification 中），
    /// Where 的条件为“参数的成员 == 不依赖参数的值”且该成员有索引时，只在该值的桶中查找。
    /// 索引按加入时的成员值建立，加入后再修改成员值不会更新索引。
    /// </summary>
    public class IndexableCollection<T>
    {
        /// <summary>
        /// One index: GetValue reads the member and Buckets groups items by KeyOf of that value.
        /// </summary>
        class MemberIndex
        {
            /// <summary>
            /// The member name when the index expression reads a member of the parameter directly.
            /// </summary>
            public string Member;
            public Func<T, object> GetValue;
            /// <summary>
            /// Different values with equal hash codes share a bucket, so a bucket can hold items
            /// that do not match.
            /// </summary>
            public readonly Dictionary<int, List<T>> Buckets = new Dictionary<int, List<T>>();

            public void Add(T item)
            {
                int key = KeyOf(GetValue(item));
                List<T> bucket;
                if (!Buckets.TryGetValue(key, out bucket))
                    Buckets[key] = bucket = new List<T>();
                bucket.Add(item);
            }

            public void Remove(T item)
            {
                List<T> bucket;
                if (Buckets.TryGetValue(KeyOf(GetValue(item)), out bucket))
                    bucket.Remove(item);
            }
        }

        private readonly List<T> items = new List<T>();
        private readonly IndexSpecification<T> specification = new IndexSpecification<T>();
        private readonly List<MemberIndex> indexes = new List<MemberIndex>();

        private static int KeyOf(object value)
        {
            // Null values share key 0 with any value whose hash code is 0.
            return value == null ? 0 : value.GetHashCode();
        }

        public void Add(T item)
        {
            items.Add(item);
            foreach (MemberIndex index in indexes)
                index.Add(item);
        }

        public bool Remove(T item)
        {
            if (!items.Remove(item))
                return false;
            foreach (MemberIndex index in indexes)
                index.Remove(item);
            return true;
        }

        public void Clear()
        {
            items.Clear();
            // Only the buckets are emptied; the indexes stay, so later Adds keep being indexed.
            foreach (MemberIndex index in indexes)
                index.Buckets.Clear();
        }

        /// <summary>
        /// 为成员建立索引，已有索引的成员忽略
        /// </summary>
        public IndexableCollection<T> CreateIndexFor<TParameter>(Expression<Func<T, TParameter>> propertyExpression)
        {
            string name = ExpressionHelper.GetMemberName(propertyExpression);
            // The duplicate check goes by the name from GetMemberName, so x => x.Name and x =>
            // x.Owner.Name count as the same.
            if (specification.IndexedProperties.Contains(name))
                return this;
            specification.Add(propertyExpression);

            Func<T, TParameter> getter = propertyExpression.Compile();
            MemberIndex index = new MemberIndex();
            // Boxing to object lets indexes of any member type share one MemberIndex shape.
            index.GetValue = item => getter(item);
            MemberExpression member = propertyExpression.Body as MemberExpression;
            // Member is recorded only for a direct read such as x => x.Name; for x => x.Owner.Name
            // it stays null, so the index is built but Where never selects it.
            if (member != null && member.Expression == propertyExpression.Parameters[0])
                index.Member = member.Member.Name;
            foreach (T item in items)
                index.Add(item);
            indexes.Add(index);
            return this;
        }

        /// <summary>
        /// 查询，结果按加入的顺序
        /// </summary>
        public IEnumerable<T> Where(Expression<Func<T, bool>> predicate)
        {
            // The predicate is compiled on every call.
            Func<T, bool> match = predicate.Compile();
            List<T> bucket = null;
            BinaryExpression equal = predicate.Body as BinaryExpression;
            if (equal != null && equal.NodeType == ExpressionType.Equal)
            {
                ParameterExpression parameter = predicate.Parameters[0];
                // Either side may hold the member, so x.Age == 42 and 42 == x.Age both use the
                // index.
                if (!TryGetBucket(equal.Left, equal.Right, parameter, out bucket))
                    TryGetBucket(equal.Right, equal.Left, parameter, out bucket);
            }
            // The bucket holds every item whose value has the same hash, so the predicate still
            // decides.
            return (bucket ?? items).Where(match).ToList();
        }

        private bool TryGetBucket(Expression memberSide, Expression valueSide, ParameterExpression parameter, out List<T> bucket)
        {
            bucket = null;
            MemberExpression member = memberSide as MemberExpression;
            // A value side that reads the parameter differs per item, so no single bucket could
            // hold all its matches.
            if (member == null || member.Expression != parameter || valueSide.Type != member.Type
                || ParameterFinder.Uses(valueSide, parameter))
                return false;
            // An index is matched by recorded member name; indexes with a null Member never match.
            MemberIndex index = indexes.FirstOrDefault(i => i.Member == member.Member.Name);
            if (index == null)
                return false;
            // The value side is evaluated once, through a parameterless lambda, so a captured
            // variable's current value is used.
            object value = Expression.Lambda<Func<object>>(Expression.Convert(valueSide, typeof(object))).Compile()();
            // A missing key means no item has that hash, so the result is empty and the items are
            // not scanned.
            if (!index.Buckets.TryGetValue(KeyOf(value), out bucket))
                bucket = new List<T>();
            return true;
        }

        /// <summary>
        /// Tells whether an expression reads the lambda's parameter.
        /// </summary>
        class ParameterFinder : ExpressionVisitor
        {
            private readonly ParameterExpression parameter;
            private bool found;

            private ParameterFinder(ParameterExpression parameter)
            {
                this.parameter = parameter;
            }

            /// <summary>
            /// Visits the whole tree and records whether this parameter appears anywhere in it.
            /// </summary>
            public static bool Uses(Expression expression, ParameterExpression parameter)
            {
                ParameterFinder finder = new ParameterFinder(parameter);
                finder.Visit(expression);
                return finder.found;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                // A reference comparison, so only this lambda's own parameter counts.
                if (node == parameter)
                    found = true;
                return node;
            }
        }
    }
}
