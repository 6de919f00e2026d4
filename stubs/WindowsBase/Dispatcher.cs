// Stand-in for WindowsBase's Dispatcher: Mono's throws NotImplementedException from Invoke and has no
// Invoke(Action). Only the members that LanraVex calls: a dispatcher belongs to the thread that asked for it, and
// Invoke runs the work on that thread, through the SynchronizationContext the thread had, and waits for it.
using System.Threading;

namespace System.Windows.Threading
{
    /// <summary>
    /// Runs work on the thread it belongs to
    /// </summary>
    public sealed class Dispatcher
    {
        [ThreadStatic]
        private static Dispatcher ThreadDispatcher;
        private readonly Thread OwnerThread = Thread.CurrentThread;
        private readonly SynchronizationContext Context = SynchronizationContext.Current;

        /// <summary>
        /// The dispatcher of the calling thread, made on its first call
        /// </summary>
        public static Dispatcher CurrentDispatcher
        {
            get { return ThreadDispatcher ?? (ThreadDispatcher = new Dispatcher()); }
        }

        /// <summary>
        /// Run the work on this dispatcher's thread and wait until it is done
        /// </summary>
        /// <param name="Work"></param>
        public void Invoke(Action Work)
        {
            if (Thread.CurrentThread == OwnerThread)
                Work();
            else
                Context.Send(State => Work(), null);
        }
    }
}
