/*
 * Contract for progress reporting: a Min to Max range, a current value, a message and a cancel
 * flag, with events for value and cancel changes.
 */
using System;

namespace PelmeRia
{
    /// <summary>
    /// 进度接口
    /// </summary>
    public interface IProgress
    {
        event EventHandler ValueChanged;

        float Value { get; set; }

        float Min { get; set; }

        float Max { get; set; }

        string Message { get; set; }

        bool Cancel { get; set; }

        event EventHandler CancelChanged;
    }
}
