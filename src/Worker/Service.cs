using System.ComponentModel;

namespace zalvono.Worker {
    public static class Service {
        /// <summary>
        /// Starts a background worker that runs the handler.
        /// </summary>
        public static BackgroundWorker CreateWorker(DoWorkEventHandler work) {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += work;
            worker.RunWorkerAsync();
            return worker;
        }
    }
}
