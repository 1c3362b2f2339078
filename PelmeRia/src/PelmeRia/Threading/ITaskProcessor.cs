/*
 * Contract for handling one batch of tasks handed over by its TaskProcessQueue; the non-generic
 * form fixes the task type to object.
 */
using System.Collections.Generic;

namespace PelmeRia.Threading
{
    /// <summary>
    /// 任务处理者：处理任务来源给出的一批任务
    /// </summary>
    public interface ITaskProcessor<T>
    {
        void ProcessTask(TaskProcessQueue<T> queue, IList<T> tasks);
    }

    /// <summary>
    /// 非泛型的任务处理者，任务类型为object
    /// </summary>
    public interface ITaskProcessor : ITaskProcessor<object>
    {
    }
}
