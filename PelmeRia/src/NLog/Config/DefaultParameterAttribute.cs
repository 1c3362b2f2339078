using System;

namespace NLog.Config
{
	/// <summary>
	/// Marks the property as default attribute. Attribute without name. 
	/// Only one parameter of the NLog component can carry the attribute.
	/// </summary>
	[AttributeUsage (AttributeTargets.Property)]
	public sealed class DefaultParameterAttribute : Attribute
	{
		/// <summary>
		/// Creates new instance of the DefaultParameterAttribute class.
		/// </summary>
		public DefaultParameterAttribute()
		{
		}
	}
}
