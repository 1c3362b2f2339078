using System;
using System.Collections.Generic;

namespace PelmeRia.Communication
{
    /// <summary>
    /// Dane zdarzenia wywołania metody zdalnej.
    /// </summary>
    public class AjaxInvokerEventArgs : EventArgs
    {
        /// <summary>
        /// Created with every instance, so Params is never null, even after the parameterless
        /// constructor; keys are case-sensitive.
        /// </summary>
        private readonly Dictionary<string, object> _params = new Dictionary<string, object>();

        /// <summary>
        /// Pobiera lub ustawia informację, czy wywołanie ma zostać anulowane.
        /// </summary>
        public bool Cancel { get; set; }
        /// <summary>
        /// Pobiera lub ustawia wynik wywołania.
        /// </summary>
        public InvokeResult Result { get; set; }
        /// <summary>
        /// Pobiera parametry wywołania.
        /// </summary>
        public Dictionary<string, object> Params
        {
            // Always the same dictionary, so handlers add parameters to it in place rather than
            // replacing it.
            get { return _params; }
        }
        /// <summary>
        /// Pobiera informacje o wywoływanej metodzie zdalnej.
        /// </summary>
        public RemoteMethodInfo RemoteMethodInfo { get; private set; }

        /// <summary>
        /// Tworzy nowe dane zdarzenia.
        /// </summary>
        public AjaxInvokerEventArgs()
        {
        }

        /// <summary>
        /// Tworzy nowe dane zdarzenia dla podanej metody zdalnej.
        /// </summary>
        /// <param name="method">Informacje o metodzie zdalnej.</param>
        public AjaxInvokerEventArgs(RemoteMethodInfo method)
        {
            // Only this constructor sets the method info; after the parameterless one it stays
            // null for good.
            RemoteMethodInfo = method;
        }
    }
}
