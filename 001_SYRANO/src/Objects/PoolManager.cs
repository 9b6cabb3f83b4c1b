/*
 * Keeps one process-wide set of triad pools loaded from the pool directory, keyed and sorted by
 * each pool's ToString. The first access to Instance loads every matching file. Reload rebuilds
 * the whole set from disk and then raises PoolUpdated with the name it was given. Files that fail
 * to load are reported in a message box and skipped.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static SYRANO.Configuration.Delegates;

namespace SYRANO.Objects
{
    public class PoolManager
    {
        public const string DEFAULT_POOL_NAME = "Random (All)";

        public event VoidStringDelegate PoolUpdated
        {
            // Synchronized accessors lock on this instance while subscribers are added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.poolUpdated_ = (VoidStringDelegate)Delegate.Combine(this.poolUpdated_, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.poolUpdated_ = (VoidStringDelegate)Delegate.Remove(this.poolUpdated_, value); }
        }

        private VoidStringDelegate poolUpdated_;

        private SortedList<string, TriadPool> pools_;

        public static PoolManager Instance
        {
            get
            {
                // Created lazily on first access, which is also when the pools are first read from
                // disk.
                if (instance_ == null)
                    instance_ = new PoolManager();

                return instance_;
            }
        }

        public int Count
        {
            get { return pools_.Count; }
        }

        public bool Contains(string poolName)
        {
            return pools_.Keys.Contains(poolName);
        }

        public void Reload(string poolName)
        {
            LoadPools();

            if (this.poolUpdated_ != null)
            {
                try
                {
                    // An exception from a subscriber is caught and discarded, so Reload does not
                    // fail, though subscribers after it in the list are not invoked.
                    this.poolUpdated_(poolName);
                }
                catch (Exception) { }
            }
        }

        public TriadPool GetPool(string poolName)
        {
            return pools_.ContainsKey(poolName) ? pools_[poolName] : null;
        }

        public SortedList<string, TriadPool> GetPools()
        {
            // Returns the live list, not a copy. Reload replaces it, so a list obtained earlier no
            // longer reflects the manager.
            return pools_;
        }

        public string[] GetPoolNames()
        {
            return pools_.Keys.ToArray();
        }

        public string[] GetPoolTriads(string poolName)
        {
            // Unlike GetPool, an unknown name throws here instead of returning null.
            return pools_[poolName].GetTriadNames();
        }

        private string[] paths_ = null;

        private PoolManager()
        {
            LoadPools();
        }

        private void LoadPools()
        {
            if (!Directory.Exists(AppConstants.POOL_DIR))
            {
                try
                {
                    Directory.CreateDirectory(AppConstants.POOL_DIR);
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format("Failed to create directory: '{0}'.", AppConstants.POOL_DIR), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            paths_ = Directory.GetFiles(AppConstants.POOL_DIR, "*." + AppConstants.POOL_EXTENSION);
            // A new list replaces the old one rather than clearing it, which is why references
            // from GetPools go stale.
            pools_ = new SortedList<string, TriadPool>();

            for(int i = 0; i < paths_.Length; i++)
            {
                try
                {
                    TriadPool pool = TriadPool.LoadFromFile(paths_[i]);
                    // SortedList.Add throws on an existing key, so a second pool with the same
                    // name is reported by the catch below.
                    pools_.Add(pool.ToString(), pool);
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format("Error opening '{0}'", paths_[i]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private static PoolManager instance_ = null;
    }
}
