/*
 * Keeps one process-wide set of eleven dataset configuration holders behind a reader-writer lock
 * and serves them to readers while one writer swaps them in. The single instance is built lazily
 * and exposed twice: Getter for readers and Commonage for the code that supplies new holders. Each
 * getter takes the read lock and passes the matching field through ObjectCopier.DeepClone. Update
 * takes the write lock and runs Check first, so bad input is rejected before any field changes. It
 * then replaces each field whose incoming entry has the right type. Names and versions for
 * GetRevisions and for Check come from one shared builder, CreateRevisionsDictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Holder Commonage Class.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class DataSetConfigurationHolderCommonage
        : IDataSetConfigurationHolderGetter, IDataSetConfigurationHolderCommonage
    {
        /// <summary>
        /// Volatile so a thread passing the unlocked null test in Instance sees a fully constructed
        /// object once another thread has published it.
        /// </summary>
        private static volatile DataSetConfigurationHolderCommonage instance;
        /// <summary>
        /// Lock object used only for creating the instance; reads and updates of the holders use
        /// rwLock_ instead.
        /// </summary>
        private static object syncRoot = new Object();
        private readonly ILogger logger;
        /// <summary>
        /// Guards all eleven holder fields: getters and GetRevisions share it as readers, and
        /// Update holds it exclusively while it replaces fields.
        /// </summary>
        private readonly ReaderWriterLockSlim rwLock_;
        private DataSetConfigurationHolderForAlarmAttribute alarmAttribute_;
        private DataSetConfigurationHolderForAlarmProfile alarmProfile_;
        private DataSetConfigurationHolderForCIO cio_;
        private DataSetConfigurationHolderForIOM iom_;
        private DataSetConfigurationHolderForModuleRule moduleRule_;
        private DataSetConfigurationHolderForPIO pio_;
        private DataSetConfigurationHolderForTagParameter tagParameter_;
        private DataSetConfigurationHolderForTuningParameter tuningParameter_;
        private DataSetConfigurationHolderForSIO sio_;
        private DataSetConfigurationHolderForSIOM siom_;
        private DataSetConfigurationHolderForSCIO scio_;

        /// <summary>
        /// Private so that Instance is the only way to create the object; every holder starts as a
        /// freshly constructed default of its own type.
        /// </summary>
        private DataSetConfigurationHolderCommonage()
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            rwLock_ = new ReaderWriterLockSlim();
            alarmAttribute_ = new DataSetConfigurationHolderForAlarmAttribute();
            alarmProfile_ = new DataSetConfigurationHolderForAlarmProfile();
            cio_ = new DataSetConfigurationHolderForCIO();
            iom_ = new DataSetConfigurationHolderForIOM();
            moduleRule_ = new DataSetConfigurationHolderForModuleRule();
            pio_ = new DataSetConfigurationHolderForPIO();
            tagParameter_ = new DataSetConfigurationHolderForTagParameter();
            tuningParameter_ = new DataSetConfigurationHolderForTuningParameter();
            sio_ = new DataSetConfigurationHolderForSIO();
            siom_ = new DataSetConfigurationHolderForSIOM();
            scio_ = new DataSetConfigurationHolderForSCIO();

            logger.Info("Created");
        }

        /// <summary>
        /// Double-checked locking: the first test skips the lock once the instance exists, and the
        /// second test inside the lock stops two threads that both saw null from creating two
        /// instances.
        /// </summary>
        private static DataSetConfigurationHolderCommonage Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DataSetConfigurationHolderCommonage();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Getter.
        /// </summary>
        public static IDataSetConfigurationHolderGetter Getter
        {
            // Returns the same object as Commonage, typed as the read-only getter interface.
            get
            {
                return Instance;
            }
        }

        /// <summary>
        /// Holder Getter to set DataBase.
        /// </summary>
        internal static IDataSetConfigurationHolderCommonage Commonage
        {
            // Same instance as Getter, typed for the side that pushes new holders in through
            // Update.
            get
            {
                return Instance;
            }
        }

        /// <summary>
        /// Get Alarm Attribute DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForAlarmAttribute.</returns>
        public DataSetConfigurationHolderForAlarmAttribute GetDataSetConfigurationHolderForAlarmAttribute()
        {
            // The read lock is held until ObjectCopier.DeepClone returns, so an Update cannot
            // replace alarmAttribute_ while it is being copied; the remaining getters follow the
            // same pattern with their own field.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForAlarmAttribute>(alarmAttribute_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get Alarm Profile DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForAlarmProfile.</returns>
        public DataSetConfigurationHolderForAlarmProfile GetDataSetConfigurationHolderForAlarmProfile()
        {
            // Same read-lock-and-DeepClone pattern as the alarm attribute getter, applied to
            // alarmProfile_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForAlarmProfile>(alarmProfile_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get CIO DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForCIO.</returns>
        public DataSetConfigurationHolderForCIO GetDataSetConfigurationHolderForCIO()
        {
            // Same pattern, applied to cio_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForCIO>(cio_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get IOM DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForIOM.</returns>
        public DataSetConfigurationHolderForIOM GetDataSetConfigurationHolderForIOM()
        {
            // Same pattern, applied to iom_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForIOM>(iom_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get ModuleRule DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForModuleRule.</returns>
        public DataSetConfigurationHolderForModuleRule GetDataSetConfigurationHolderForModuleRule()
        {
            // Same pattern, applied to moduleRule_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForModuleRule>(moduleRule_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get PIO DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForPIO.</returns>
        public DataSetConfigurationHolderForPIO GetDataSetConfigurationHolderForPIO()
        {
            // Same pattern, applied to pio_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForPIO>(pio_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get TagParameter DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForTagParameter.</returns>
        public DataSetConfigurationHolderForTagParameter GetDataSetConfigurationHolderForTagParameter()
        {
            // Same pattern, applied to tagParameter_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForTagParameter>(tagParameter_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get TuningParameter DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForTuningParameter.</returns>
        public DataSetConfigurationHolderForTuningParameter GetDataSetConfigurationHolderForTuningParameter()
        {
            // Same pattern, applied to tuningParameter_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForTuningParameter>(tuningParameter_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get SIO DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForSIO.</returns>
        public DataSetConfigurationHolderForSIO GetDataSetConfigurationHolderForSIO()
        {
            // Same pattern, applied to sio_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForSIO>(sio_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get SIOM DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForSIOM.</returns>
        public DataSetConfigurationHolderForSIOM GetDataSetConfigurationHolderForSIOM()
        {
            // Same pattern, applied to siom_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForSIOM>(siom_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get SCIO DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForSCIO.</returns>
        public DataSetConfigurationHolderForSCIO GetDataSetConfigurationHolderForSCIO()
        {
            // Same pattern, applied to scio_.
            try
            {
                rwLock_.EnterReadLock();
                return CloneDSCHInstance<DataSetConfigurationHolderForSCIO>(scio_);
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Get FCSSwitchMessage DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForFCSSwitchMessage.</returns>
        public DataSetConfigurationHolderForFCSSwitchMessage GetDataSetConfigurationHolderForFCSSwitchMessage()
        {
            // This holder type is not among the eleven kept here, so the method always throws
            // instead of returning a value.
            throw new NotSupportedException("Not Supported DataSetConfiguration (FCSSwitchMessage).");
        }

        /// <summary>
        /// Get ModuleRuleIOUpdateStates DataSet holder.
        /// </summary>
        /// <returns>Object of DataSetConfigurationHolderForModuleRuleIOUpdateStates.</returns>
        public DataSetConfigurationHolderForModuleRuleIOUpdateStates GetDataSetConfigurationHolderForModuleRuleIOUpdateStates()
        {
            // Also not held by this class, so every call throws NotSupportedException.
            throw new NotSupportedException("Not Supported DataSetConfiguration (ModuleRuleIOUpdateStates).");
        }

        /// <summary>
        /// Get dictionary of DataSetConfigurationHolder.
        /// </summary>
        /// <returns>dictionary of IDataSetConfigurationHolder.</returns>
        public IDictionary<string, DataSetConfigurationVersion> GetRevisions()
        {
            // Builds a new dictionary under the read lock, so the names and versions all come from
            // the same generation of holders.
            try
            {
                rwLock_.EnterReadLock();
                return CreateRevisionsDictionary();
            }
            finally
            {
                rwLock_.ExitReadLock();
            }
        }

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="srcDataSetConfs">The srcDataSetConfs be used update.</param>
        public void Update(IDictionary<string, IDataSetConfigurationHolder> srcDataSetConfs)
        {
            // Input must be non-null and keyed by exactly the eleven current holder names. A null
            // value for a name means keep the current holder for that name.
            logger.Debug(@"Update START");

            // Checked before the write lock is taken, so a null argument fails without blocking
            // readers.
            ArgumentChecker.CheckNull(srcDataSetConfs, @"srcDataSetConfs");

            try
            {
                rwLock_.EnterWriteLock();

                // Runs inside the write lock and before any assignment. If the key set or any
                // value type is wrong it throws, and finally releases the lock with every holder
                // unchanged.
                Check(srcDataSetConfs);

                UpdateByDSCHInstance<DataSetConfigurationHolderForAlarmAttribute>(
                    ref alarmAttribute_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForAlarmProfile>(
                    ref alarmProfile_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForCIO>(
                    ref cio_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForIOM>(
                    ref iom_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForModuleRule>(
                    ref moduleRule_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForPIO>(
                    ref pio_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForTagParameter>(
                    ref tagParameter_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForTuningParameter>(
                    ref tuningParameter_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForSIO>(
                    ref sio_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForSIOM>(
                    ref siom_, srcDataSetConfs);
                UpdateByDSCHInstance<DataSetConfigurationHolderForSCIO>(
                    ref scio_, srcDataSetConfs);
            }
            finally
            {
                rwLock_.ExitWriteLock();
                logger.Debug(@"Update END");
            }
        }

        /// <summary>
        /// Looks up the incoming entry by the current holder's name and, if it is a T, puts that
        /// object in place of the old one through the ref field. A null entry leaves the field as
        /// it was. After Check, the key lookup cannot miss, because the keys equal the current
        /// names.
        /// </summary>
        private void UpdateByDSCHInstance<T>(
            ref T destination,
            IDictionary<string, IDataSetConfigurationHolder> srcDataSetConfs)
            where T : class, IDataSetConfigurationHolder
        {
            // The `as` cast inside GetDSCHInstance gives null both for a null entry and for a
            // wrong type; Check has already rejected wrong types, so null here means a null entry.
            T src = GetDSCHInstance<T>(srcDataSetConfs[destination.GetName()]);
            if (src == null)
            {
                return;
            }

            // Stores the caller's object itself in the field. Later getters return what DeepClone
            // makes of it.
            destination = src;
            logger.Debug(@"Updated {0}.", typeof(T).ToString());
        }

        private T GetDSCHInstance<T>(IDataSetConfigurationHolder source)
            where T : class
        {
            return source as T;
        }

        /// <summary>
        /// The source is cast with as before cloning, so a holder of another type reaches DeepClone
        /// as null.
        /// </summary>
        private T CloneDSCHInstance<T>(IDataSetConfigurationHolder source)
            where T : class
        {
            return ObjectCopier.DeepClone<T>(source as T);
        }

        /// <summary>
        /// Treats a null entry as valid (it means keep the current holder). Any non-null entry must
        /// be a T.
        /// </summary>
        private bool ChcekDSCHInstance<T>(IDataSetConfigurationHolder source)
            where T : class
        {
            if (source == null)
            {
                return true;
            }

            return source is T;
        }

        /// <summary>
        /// Throws ArgumentException unless the input keys equal the current holder names as sets
        /// and every non-null value has the type of the holder it would replace.
        /// </summary>
        private void Check(IDictionary<string, IDataSetConfigurationHolder> srcDataSetConfs)
        {
            // Reuses the revisions builder just for its keys, so the list of expected names stays
            // in one place.
            IEnumerable<string> nameHolders = CreateRevisionsDictionary().Keys;
            IEnumerable<string> nameInputDscs = srcDataSetConfs.Keys;

            // Symmetric difference of the two key sets. Example: if the input has all eleven names
            // plus "X", the first Except yields "X", the count is 1, and the call throws; with a
            // name missing, the second Except catches it.
            if (nameInputDscs.Except(nameHolders).Concat(
                nameHolders.Except(nameInputDscs)).Count() > 0)
            {
                throw new ArgumentException(@"invalid DataSetConfigurationHolders", @"srcDataSetConfs");
            }

            // Each test takes the entry under the current holder's name. The || chain stops at the
            // first mismatch, and that mismatch is enough to reject the whole input.
            if (!ChcekDSCHInstance<DataSetConfigurationHolderForAlarmAttribute>(
                    srcDataSetConfs[alarmAttribute_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForAlarmProfile>(
                    srcDataSetConfs[alarmProfile_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForCIO>(
                    srcDataSetConfs[cio_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForIOM>(
                    srcDataSetConfs[iom_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForModuleRule>(
                    srcDataSetConfs[moduleRule_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForPIO>(
                    srcDataSetConfs[pio_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForTagParameter>(
                    srcDataSetConfs[tagParameter_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForTuningParameter>(
                    srcDataSetConfs[tuningParameter_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForSIO>(
                    srcDataSetConfs[sio_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForSIOM>(
                    srcDataSetConfs[siom_.GetName()])
             || !ChcekDSCHInstance<DataSetConfigurationHolderForSCIO>(
                    srcDataSetConfs[scio_.GetName()]))
            {
                throw new ArgumentException(@"invalid DataSetConfigurationHolders", @"srcDataSetConfs");
            }
        }

        /// <summary>
        /// Keys come from each holder's GetName. Because a collection initializer calls Add, two
        /// holders reporting the same name would make this throw ArgumentException.
        /// </summary>
        private Dictionary<string, DataSetConfigurationVersion> CreateRevisionsDictionary()
        {
            return new Dictionary<string, DataSetConfigurationVersion>
            {
                { alarmAttribute_.GetName(), alarmAttribute_.Version },
                { alarmProfile_.GetName(), alarmProfile_.Version },
                { cio_.GetName(), cio_.Version },
                { iom_.GetName(), iom_.Version },
                { moduleRule_.GetName(), moduleRule_.Version },
                { pio_.GetName(), pio_.Version },
                { tagParameter_.GetName(), tagParameter_.Version },
                { tuningParameter_.GetName(), tuningParameter_.Version },
                { sio_.GetName(), sio_.Version },
                { siom_.GetName(), siom_.Version },
                { scio_.GetName(), scio_.Version }
            };
        }
    }

}
