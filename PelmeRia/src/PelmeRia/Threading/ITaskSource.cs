/*
 * Contract for giving a TaskProcessQueue its next batch of tasks; the non-generic form uses object
 * as the task type.
 */
using System.Collections.Generic;

namespace PelmeRia.Threading
{
    /// <summary>
    /// 任务来源：每次调用给出一批任务，返回null表示没有任务了
    /// </summary>
    public interface ITaskSource<T>
    {
        IList<T> GetTask(TaskProcessQueue<T> queue);
    }

    /// <summary>
    /// 非泛型的任务来源，任务类型为object
    /// </summary>
    public interface ITaskSource : ITaskSource<object>
    {
    }
}
