// Stand-in for TaskEx of Microsoft.Bcl.Async, which is not served here: it hands on to Task.Run.
using System;
using System.Threading.Tasks;

namespace Microsoft.Runtime.CompilerServices
{
    public static class TaskEx
    {
        public static Task Run(Action action)
        {
            return Task.Run(action);
        }

        public static Task<TResult> Run<TResult>(Func<TResult> function)
        {
            return Task.Run(function);
        }
    }
}
