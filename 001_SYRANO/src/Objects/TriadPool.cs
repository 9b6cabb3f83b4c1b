/*
 * Keeps a named, editable set of triads and stores it as a binary file in the pool directory. Only
 * the name, dates, file name and triad names are serialized, and loading resolves each name back
 * to a Triad through TriadManager. Add and Remove keep the triad list and name list in step and
 * mark unsaved changes, testing membership through equivalent triads. Save and Delete write or
 * remove the file and then call PoolManager.Reload with the pool name. Pools compare equal by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TheoryLibrary;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization;

namespace SYRANO.Objects
{
    [Serializable]
    public sealed class TriadPool : ISerializable
    {
        private string name_ = string.Empty;
        private string fileName_ = string.Empty;
        private DateTime createdDate_;
        private DateTime modifiedDate_;
        /// <summary>
        /// triads_ and triadNames_ run in parallel: each Add or Remove changes both, and only the
        /// names are serialized.
        /// </summary>
        private List<Triad> triads_;
        private List<string> triadNames_;
        /// <summary>
        /// hasChanges_ is set by Add and Remove and cleared only by a completed Save; exists_ is
        /// true only for pools read back through the serialization constructor.
        /// </summary>
        private bool hasChanges_ = false;
        private bool exists_ = false;

        /// <summary>
        /// A new, unsaved pool with no name or file name, Exists false and created now.
        /// </summary>
        public TriadPool()
        {
            triads_ = new List<Triad>();
            triadNames_ = new List<string>();
            createdDate_ = DateTime.Now;
        }

        /// <summary>
        /// Reads a pool file with BinaryFormatter, using simple assembly names and
        /// LegacyDeserializationBinder for type resolution; the serialization constructor does the
        /// field work. FileMode.Open makes a missing file throw.
        /// </summary>
        public static TriadPool LoadFromFile(string filePath)
        {
            TriadPool pool = null;

            BinaryFormatter formatter = new BinaryFormatter();
            formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
            formatter.Binder = new LegacyDeserializationBinder();

            using (Stream stream = File.Open(filePath, FileMode.Open))
            {
                pool = (TriadPool)formatter.Deserialize(stream);
            }

            return pool;
        }

        //================================================================================
        // ISerializable
        //================================================================================
        /// <summary>
        /// Constructor used for serialization
        /// </summary>
        public TriadPool(SerializationInfo info, StreamingContext ctxt)
        {
            // Key names match GetObjectData, and unsaved-change tracking starts false.
            name_ = (string)info.GetValue("PoolName", typeof(string));
            createdDate_ = (DateTime)info.GetValue("CreatedDate", typeof(DateTime));
            modifiedDate_ = (DateTime)info.GetValue("ModifiedDate", typeof(DateTime));
            fileName_ = (string)info.GetValue("FileName", typeof(string));
            triadNames_ = (List<string>)info.GetValue("TriadNames", typeof(List<string>));
            // Marks the pool as read from disk.
            exists_ = true;

            // Triad objects are not stored, so each one is looked up again by its saved name.
            InitializeTriadsFromNames();
        }

        public bool HasChanges
        {
            get { return hasChanges_; }
        }

        public string PoolName
        {
            get { return name_; }
        }

        public DateTime CreatedDate
        {
            get { return createdDate_; }
        }

        public DateTime ModifiedDate
        {
            get { return modifiedDate_; }
        }

        public bool Exists
        {
            get { return exists_; }
        }

        /// <summary>
        /// Pools are equal when their names match, so a pool reloaded by PoolManager equals the
        /// earlier instance; GetHashCode uses the same name.
        /// </summary>
        public override bool Equals(object obj)
        {
            TriadPool other = obj as TriadPool;
            return other != null && other.PoolName == name_;
        }

        public override int GetHashCode()
        {
            return name_.GetHashCode();
        }

        public override string ToString()
        {
            return name_;
        }

        /// <summary>
        /// Saves under poolName, which may be a new name. A first save or rename is refused, with a
        /// message and a false result, when PoolManager already has that name; a new file name is
        /// derived only when none is set.
        /// </summary>
        public bool Save(string poolName)
        {
            if (string.IsNullOrEmpty(poolName))
                throw new ArgumentNullException("poolName may not be null");

            bool returnValue = false;

            // Also true for a new pool, whose name_ is empty, so first saves are checked for
            // duplicates too.
            if (poolName != name_)
            {
                if (PoolManager.Instance.Contains(poolName))
                {
                    ShowDuplicateNameMessage();
                    return returnValue;
                }

                // clear out all references
                name_ = string.Empty;
                fileName_ = string.Empty;
            }

            // A pool saved again under its own name keeps its file name, so its file is
            // overwritten.
            if (string.IsNullOrEmpty(fileName_))
            {
                // set new file name
                fileName_ = GetUniqueFilename(poolName);
            }

            if (string.IsNullOrEmpty(name_))
            {
                // set new friendly name
                name_ = poolName;
            }

            // update modified date
            modifiedDate_ = DateTime.Now;

            // FileMode.Create replaces any existing file. hasChanges_ and the result are set only
            // after Serialize returns, so an exception leaves both as they were and skips the
            // reload.
            using (Stream stream = File.Open(
                AppConstants.POOL_DIR + AppConstants.DIRECTORY_DELIMITER + fileName_ + "." + AppConstants.POOL_EXTENSION, FileMode.Create))
            {
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(stream, this);
                hasChanges_ = false;
                returnValue = true;
            }

            // manually reload the saved object (new instance)
            PoolManager.Instance.Reload(name_);

            return returnValue;
        }

        // Mono has no WPF and cannot compile a method that names it, so Save keeps it out.
        private static void ShowDuplicateNameMessage()
        {
            System.Windows.MessageBox.Show("Please specify a unique pool name.", "Pool name already exists",
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Refuses to run when only one pool is left. Otherwise it deletes the file only when the
        /// pool has a file name and that file exists, then asks PoolManager to reload the name; an
        /// unsaved pool or a missing file leads to no change.
        /// </summary>
        public void Delete()
        {
            if (PoolManager.Instance.Count == 1)
            {
                System.Windows.Forms.MessageBox.Show("More than one chord pool must exist in order to perform this action.",
                    string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (!string.IsNullOrEmpty(fileName_))
                {
                    string fileName = AppConstants.POOL_DIR + AppConstants.DIRECTORY_DELIMITER + fileName_ + "." + AppConstants.POOL_EXTENSION;
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                        PoolManager.Instance.Reload(name_);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores the request when the pool already holds this triad or an equivalent. The stored
        /// name is the triad's ToString, which is what GetTriad matches and loading resolves.
        /// </summary>
        public void Add(Enums.Keys key, Enums.Degree degree)
        {
            if (!ContainsEquivalent(key, degree))
            {
                Triad triad = TriadManager.Instance.GetTriad(key, degree);
                triads_.Add(triad);
                triadNames_.Add(triad.ToString());
                hasChanges_ = true;
            }
        }

        /// <summary>
        /// Removes whichever stored triad matches or is equivalent to the requested one, which need
        /// not be the triad TriadManager returns for this key and degree.
        /// </summary>
        public void Remove(Enums.Keys key, Enums.Degree degree)
        {
            Triad found = GetTriadOrEquivalent(key, degree);
            if (found != null)
            {
                triads_.Remove(found);
                triadNames_.Remove(found.ToString());
                hasChanges_ = true;
            }
        }

        public bool ContainsEquivalent(Enums.Keys key, Enums.Degree degree)
        {
            return GetTriadOrEquivalent(key, degree) != null;
        }

        /// <summary>
        /// True when any stored triad, or any of its equivalents from TriadManager, has the given
        /// key, whatever its degree.
        /// </summary>
        public bool ContainsEquivalentKey(Enums.Keys key)
        {
            bool found = false;

            foreach (Triad t in triads_)
            {
                if (t.Key == key)
                {
                    found = true;
                    break;
                }
                else
                {
                    // look at equivalents
                    Triad[] equivalents = TriadManager.Instance.GetEquivalents(t);
                    foreach (Triad e in equivalents)
                    {
                        if (e.Key == key)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// ToArray returns a new array, so callers cannot change the pool's list through it.
        /// </summary>
        public string[] GetTriadNames()
        {
            return triadNames_.ToArray();
        }

        /// <summary>
        /// Matches by ToString and returns the first match, or throws ArgumentException when none
        /// matches.
        /// </summary>
        public Triad GetTriad(string triadName)
        {
            var found = from t in triads_ where t.ToString() == triadName select t;
            if (found.Count() > 0)
                return found.First();
            else
                throw new ArgumentException("Triad '" + triadName + "' not found in pool '" + name_ + "'");
        }

        /// <summary>
        /// A fresh array, so SegmentController's indices into the copy it received are not shifted
        /// by later Add or Remove calls until it fetches again.
        /// </summary>
        public Triad[] GetTriads()
        {
            return triads_.ToArray();
        }

        /// <summary>
        /// Only names are written; triads_, hasChanges_ and exists_ are not, and are rebuilt or
        /// reset on load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("PoolName", name_);
            info.AddValue("CreatedDate", createdDate_);
            info.AddValue("ModifiedDate", modifiedDate_);
            info.AddValue("FileName", fileName_);
            info.AddValue("TriadNames", triadNames_);
        }

        /// <summary>
        /// Hex-encodes each character with at least two lowercase digits: "Ab" gives "4162" from
        /// 0x41 and 0x62, and a character above 0xFF yields more digits.
        /// </summary>
        private string GetUniqueFilename(string poolName)
        {
            string hexString = string.Empty;
            foreach (char c in poolName)
            {
                hexString += String.Format("{0:x2}", (int)c);
            }

            return hexString;
        }

        private void InitializeTriadsFromNames()
        {
            triads_ = new List<Triad>();
            foreach (string name in triadNames_)
            {
                Triad triad = TriadManager.Instance.GetTriad(name);
                triads_.Add(triad);
            }
        }

        /// <summary>
        /// Takes the triad TriadManager gives for key and degree, then returns the first stored
        /// triad that equals it or holds it as an equivalent, or null.
        /// </summary>
        private Triad GetTriadOrEquivalent(Enums.Keys key, Enums.Degree degree)
        {
            Triad target = TriadManager.Instance.GetTriad(key, degree);

            foreach (Triad t in triads_)
            {
                if (t == target || t.ContainsEquivalent(target))
                    return t;
            }

            return null;
        }


    }
}
