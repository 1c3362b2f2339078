/*
 * Holds one reflected method, set at construction and replaceable later through the Method
 * property.
 */
using System.Reflection;

namespace PelmeRia.Communication
{
    public class RemoteMethodInfo
    {
        private MethodInfo _method;

        public MethodInfo Method
        {
            get { return _method; }
            set { _method = value; }
        }

        public RemoteMethodInfo(MethodInfo methodInfo)
        {
            _method = methodInfo;
        }
    }

}
