/*
 * Collects the names of T's members chosen by lambda expressions, keeping each name once, for use
 * as indexed properties. Add and Remove both turn an expression into a name through
 * ExpressionHelper.GetMemberName and return the same instance, so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 索引说明.用于描述一个对象集合指定属性用于快速检索.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class IndexSpecification<T>
    {
        /// <summary>
        /// 属性名称集像.
        /// </summary>
        public Collection<string> IndexedProperties { get; private set; }
        /// <summary>
        /// 初始化类型<see cref="IndexSpecification&lt;T&gt;"/>実例.
        /// </summary>
        public IndexSpecification()
        {
            IndexedProperties = new Collection<string>();
        }
        /// <summary>
        /// 集合属性.
        /// </summary>
        /// <typeparam name="TProperty">属性类型.</typeparam>
        /// <param name="propertyExpressions">属性表达式.</param>
        /// <returns><see cref="IndexSpecification&lt;T&gt;"/>索引 说明.</returns>
        public IndexSpecification<T> Add<TProperty>(Expression<Func<T, TProperty>> propertyExpressions)
        {
            var propertyName = ExpressionHelper.GetMemberName(propertyExpressions);
            // Duplicates are skipped: Add(x => x.Name).Add(x => x.Name) leaves one entry.
            if (!IndexedProperties.Contains(propertyName))
                IndexedProperties.Add(propertyName);
            return this;
        }
        /// <summary>
        /// 移除属性.
        /// </summary>
        /// <typeparam name="TProperty">属性类型.</typeparam>
        /// <param name="propertyExpressions">属性表达式.</param>
        /// <returns><see cref="IndexSpecification&lt;T&gt;"/> 索引说明.</returns>
        public IndexSpecification<T> Remove<TProperty>(Expression<Func<T, TProperty>> propertyExpressions)
        {
            var propertyName = ExpressionHelper.GetMemberName(propertyExpressions);
            // Removing a name that is not in the list does nothing.
            IndexedProperties.Remove(propertyName);
            return this;
        }

    }
}
