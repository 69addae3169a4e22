namespace BackgroundQueue
{
    internal partial class AsyncQueue<T>
    {
        /// <summary>
        /// Takes an item off the queue on the worker thread.
        /// </summary>
        public delegate void ItemHandler(T item);
    }
}
