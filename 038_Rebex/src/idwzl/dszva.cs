using System.Threading.Tasks;
using System;

namespace idwzl
{
    /// <summary>
    /// Обобщеные методы расширения для задач
    /// </summary>
    /// <exclude/>
    internal static class dszva
    {
        /// <summary>
        /// Утилитарный метод
        /// Устраняет необходимость явной проверки на уже настроенные свойства в обработчике:
        /// <code>if (!tcs.IsCompleted) SetResult/*or SetException or SetCanceled*/(...);</code>
        /// </summary>
        public static void wkngt<TR, TRR>(this clydx<TR> source, System.Threading.Tasks.Task<TRR> sourceTask) where TRR : TR
        {
            if (source == null) throw new ArgumentNullException("source");
            if (sourceTask == null) throw new ArgumentNullException("sourceTask");
            // Only a finished task can be copied from; a pending one is rejected rather than
            // waited on.
            if (!sourceTask.IsCompleted) throw new ArgumentException("sourceTask");

            // Fault or cancellation is checked first, so Result is read only from a task that
            // completed successfully.
            if (source.TryPropagateFailure(sourceTask)) return;

            source.nitcy(sourceTask.Result);
        }

        /// <summary>
        /// Утилитарный метод
        /// Устраняет необходимость явной проверки на уже настроенные свойства в обработчике:
        /// <code>if (!tcs.IsCompleted) SetResult/*or SetException or SetCanceled*/(...);</code>
        /// </summary>
        public static void wwnfl<TR>(this clydx<TR> source, Task sourceTask)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (sourceTask == null) throw new ArgumentNullException("sourceTask");
            if (!sourceTask.IsCompleted) throw new ArgumentException("sourceTask");

            if (source.TryPropagateFailure(sourceTask)) return;

            // Only completion is copied from a task without a result, so the value is default(TR).
            source.nitcy(default(TR));
        }

        /// <summary>
        /// Переносит в источник исключения или отмену завершённой задачи.
        /// Возвращает true, если что-либо было перенесено.
        /// </summary>
        private static bool TryPropagateFailure<TR>(this clydx<TR> source, Task sourceTask)
        {
            // A fault takes precedence over cancellation, and all its inner exceptions are passed
            // on.
            if (sourceTask.IsFaulted)   {source.dzxha(sourceTask.Exception.InnerExceptions);  return true;}
            if (sourceTask.IsCanceled)   {source.cunss();                        return true;}

            return false;
        }
    }
}
