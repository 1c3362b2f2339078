/*
 * A first-in first-out queue of ActionItem values that adds nothing to what Queue already does.
 */
using System.Collections.Generic;
using PelmeRia;
namespace PelmeRia
{
    public class ActionQueue : Queue<ActionItem>
    {
        public ActionQueue()
        {
        }
    }
}
