using System;
using System.Linq.Expressions;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 表达式帮助
    /// </summary>
    public static class ExpressionHelper
    {
        /// <summary>
        /// 获取表达式所选成员的名称,如<c>x =&gt; x.Name</c>得到"Name"
        /// </summary>
        public static string GetMemberName<T, TProperty>(Expression<Func<T, TProperty>> expression)
        {
            Expression body = expression.Body;
            // A value-type member read as object comes wrapped in a Convert.
            if (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked)
                body = ((UnaryExpression)body).Operand;
            var member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("表达式必须选择一个成员: " + expression, "expression");
            return member.Member.Name;
        }
    }
}
