/*
 * Declares an abstract base whose single member, Initialize, subclasses implement with any
 * arguments.
 */
namespace PelmeRia.Core
{
    public abstract class Initialization
    {
        public abstract void Initialize(params object[] args);
    }
}
