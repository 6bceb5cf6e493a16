using System;
using Android.Widget;

namespace ZENVAREL.Droid.Support
{
    public class SharedApplication : IDisposable
    {
        /// <summary>
        /// Single process-wide instance created with the type; every caller of Current shares the
        /// same TabHost reference.
        /// </summary>
        public static SharedApplication Current = new SharedApplication();

        private TabHost _TabController;
        public TabHost TabController
        {
            get { return _TabController; }
            private set { _TabController = value; }
        }

        /// <summary>
        /// Replaces the stored TabHost without disposing the previous one.
        /// </summary>
        public void SetTabController(TabHost tabController)
        {
            this.TabController = tabController;
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            // Only the explicit Dispose path releases the TabHost, because the finalizer passes
            // false; clearing the reference makes a repeated Dispose call do nothing.
            if (disposing && this.TabController != null)
            {
                this.TabController.Dispose();
                this.TabController = null;
            }
        }

        #endregion IDisposable Members

        ~SharedApplication()
        {
            Dispose(false);
        }
    }
}
