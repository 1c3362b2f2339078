using System;

namespace PelmeRia
{
    /// <summary>
    /// Pozycja procesu kontrolowanego przez szkieletor.
    /// </summary>
    public class ActionItem
    {
        /// <summary>
        /// Pobiera lub ustawia nazwę procesu.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Pobiera akcję rozpoczynającą proces.
        /// </summary>
        public Action StartAction { get; private set; }
        /// <summary>
        /// Pobiera lub ustawia akcję kończącą proces.
        /// </summary>
        public Action StopAction { get; set; }

        /// <summary>
        /// Tworzy nową pozycję procesu kontrolowanego przez szkieletor.
        /// </summary>
        /// <param name="name">Nazwa procesu.</param>
        /// <param name="action">Akcja rozpoczynająca proces.</param>
        public ActionItem(string name, Action action)
        {
            Name = name;
            // The start action is fixed here for the item's lifetime; only the name and stop
            // action can be replaced later.
            StartAction = action;
        }

        /// <summary>
        /// Uruchamia proces.
        /// </summary>
        public void Start()
        {
            // The constructor accepts a null start action, so Start does nothing rather than
            // throwing.
            if (StartAction != null)
                StartAction();
        }
        /// <summary>
        /// Zatrzymuje proces.
        /// </summary>
        public void Stop()
        {
            // StopAction is unset after construction until a caller assigns it, so Stop does
            // nothing until then.
            if (StopAction != null)
                StopAction();
        }
    }
}
