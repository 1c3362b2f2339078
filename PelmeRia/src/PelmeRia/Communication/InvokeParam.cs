/*
 * Holds a call to make (type name, method name and arguments), giving a lookup key built from the
 * method name and argument count, plus a readable summary of the call.
 */
namespace PelmeRia.Communication
{
	/// <summary>
	/// 对象调用参数类型
	/// </summary>
	public class InvokeParam
	{
		/// <summary>
		/// 将要调用的方法名
		/// </summary>
		public string MethodName { get; set; }
		/// <summary>
		/// 对应方法名的类名
		/// </summary>
		public string TypeName { get; set; }
		/// <summary>
		/// 方法调用参数列表
		/// </summary>
		public object[] Params { get; set; }

		public string MethodID
		{
			get
			{
				// For example, "Add" with two arguments gives "Add-2", and null Params counts as
				// 0. TypeName is not part of the key, so same-named methods with equal argument
				// counts share it.
				return string.Format("{0}-{1}", this.MethodName, Params == null ? 0 : Params.Length);
			}
		}

		public InvokeParam() { }

		/// <summary>
		/// 对象调用参数类
		/// </summary>
		public InvokeParam(string typename, string methodName, params object[] param)
		{
			this.TypeName = typename;
			this.MethodName = methodName;
			// With no extra arguments, param is an empty array rather than null.
			this.Params = param;
		}

		public override string ToString()
		{
			string param = "";

			if (this.Params != null && this.Params.Length > 0)
			{
				string[] ps = new string[this.Params.Length];
				for (int i = 0; i < ps.Length; i++)
				{
					// Null arguments show as empty entries between the commas.
					ps[i] = this.Params[i] == null ? "" : this.Params[i].ToString();
				}

				param = string.Join(",", ps);
			}

			string str = string.Format("调用类:{0}, 调用方法:{1}, 调用参数{2}.",
										this.TypeName,
										this.MethodName,
										param);
			return str;
		}
	}
}
