/*
 * Base for sources that look up a parameter value by its name, field type and index.
 */
using System;

namespace PelmeRia.Configuration
{
    /// <summary>
    /// 参数提供者：按参数名、字段类型和序号给出参数值，没有该参数时返回null
    /// </summary>
    public abstract class ParameterProvider
    {
        public abstract object GetParameter(string parameterName, Type fieldType, int index);
    }
}
