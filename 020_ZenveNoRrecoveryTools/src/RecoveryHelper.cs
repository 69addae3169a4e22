/*
 * Keeps a backup copy of a session in a "Recovery" subfolder of the suite data path and restores
 * it later. GenerateBackUpFile writes the exported session to that file. LoadBackUpFile reads it
 * back and stores the session and its client in fields, which GetBackUpSession and the client
 * getters then return. DeleteBackUpFile removes the file only when no recovery client is loaded or
 * that client matches the database's current client. File and export errors in these three methods
 * are caught and ignored.
 */
using System;
using System.IO;
using ZenveNo.DatabaseInterface;
using ZenveNo.IoTools;

namespace ZenveNo.RrecoveryTools {
    public class RecoveryHelper {
        private readonly string _BackupFileName;
        private readonly IDatabase _Database;
        private readonly string _SuiteDataPath;
        private readonly string recoveryFolder;
        private readonly string recoveryFullPathName;
        private IClient _RecoveryClient;
        private ISession _SessionToRecovery;
        private IExportHelpers exportHelper;

        public RecoveryHelper(string backupFileName, IDatabase database, string suiteDataPath) {
            _BackupFileName = "";
            _BackupFileName = backupFileName;
            _Database       = database;
            _SuiteDataPath  = suiteDataPath;
            // Plain concatenation, so suiteDataPath must end with a separator: "C:\Data\" gives
            // "C:\Data\Recovery\", while "C:\Data" gives "C:\DataRecovery\".
            recoveryFolder  = suiteDataPath + @"Recovery\";
            recoveryFullPathName = recoveryFolder + backupFileName;
        }

        public void DeleteBackUpFile() {
            if(_BackupFileName == "" || _SuiteDataPath == null) return;
            try {
                // A backup loaded for a different client is kept; only an unloaded or matching
                // recovery client allows deletion.
                if(_RecoveryClient == null || IsRecoveryClientEqualToCurrentClient()) {
                    if(File.Exists(recoveryFullPathName)) File.Delete(recoveryFullPathName);
                }
            } catch {}
        }

        public bool HasBackUpFile() {
            if(_BackupFileName == "" || _SuiteDataPath == null) return false;
            if(File.Exists(recoveryFullPathName)) return true;
            return false;
        }

        public void GenerateBackUpFile(ISession theSession) {
            if(theSession == null) return;

            if(_BackupFileName == "" || _Database == null || _SuiteDataPath == null) return;

            // Copies the current client's names onto the loaded recovery client before writing the
            // new backup.
            if(_RecoveryClient != null && _Database != null && _Database.CurrentClient != null) {
                _RecoveryClient.FirstName = _Database.CurrentClient.FirstName;
                _RecoveryClient.LastName  = _Database.CurrentClient.LastName;
            }

            // The export helper is fetched once and cached, and NewSessionToMakeBackUp reuses it.
            if(exportHelper == null) exportHelper = _Database.GetInterface<IExportHelpers>();

            try {
                if(exportHelper != null) {
                    if(!Directory.Exists(recoveryFolder)) Directory.CreateDirectory(recoveryFolder);
                    var tmpStream = exportHelper.ExportCurrentSession(theSession);
                    // FileMode.Create truncates any existing backup, so each call replaces the
                    // file rather than appending.
                    using(FileStream oStream = new FileStream(this.recoveryFullPathName, FileMode.Create)) {
                        // Rewinds the exported stream so the copy starts at its first byte.
                        tmpStream.Position = 0;
                        StreamTools.Copy(tmpStream, oStream);
                        oStream.Close();
                    }
                }
            } catch {}
        }

        /// <summary>
        /// Unlike the file methods, this one does not need the suite data path; it returns null
        /// when there is no backup name, database or export helper.
        /// </summary>
        public ISession NewSessionToMakeBackUp(ModuleId moduleId) {
            if(_BackupFileName == "" || _Database == null) return null;
            if(exportHelper == null) exportHelper = _Database.GetInterface<IExportHelpers>();
            if(exportHelper != null) {
                return exportHelper.NewSession(moduleId, true, _Database.CurrentClient);
            }
            return null;
        }

        public void LoadBackUpFile(ModuleId module) {
            if(_BackupFileName == "" || _Database == null || _SuiteDataPath == null) return;

            try {
                if(File.Exists(recoveryFullPathName)) {
                    var export = _Database.GetInterface<IExportHelpers>();
                    if(export != null) {
                        _SessionToRecovery = export.LoadSession(recoveryFullPathName, module);
                        // The client is read from the export helper right after LoadSession, and
                        // later calls to IsRecoveryClientEqualToCurrentClient compare against it.
                        _RecoveryClient    = export.GetcurrentClient();
                    }
                }
            } catch {}
        }

        public ISession GetBackUpSession() { return _SessionToRecovery; }

        /// <summary>
        /// The match is case-sensitive after trimming, so " Ann" equals "Ann" but "ann" does not.
        /// </summary>
        public bool IsRecoveryClientEqualToCurrentClient() {
            if(_Database       == null) return false;
            var currentClient  = _Database.CurrentClient;
            if(_RecoveryClient == null || currentClient == null) return false;

            if(_RecoveryClient.FirstName.Trim() == currentClient.FirstName.Trim() &&
               _RecoveryClient.LastName.Trim()  == currentClient.LastName.Trim()) return true;
            return false;
        }

        public string GetRecoveryClientInformation() {
            if(_RecoveryClient == null) return "";
            return _RecoveryClient.FirstName + Consts.RsGlobals.Separator + _RecoveryClient.LastName;
        }

        public string GetRecoveryClientFirstName() {
            if(_RecoveryClient == null) return "";
            return _RecoveryClient.FirstName;
        }

        public string GetRecoveryClientLastName() {
            if(_RecoveryClient == null) return "";
            return _RecoveryClient.LastName;
        }

        /// <summary>
        /// Returns the same text as GetRecoveryClientInformation, built from the recovery client
        /// and not from the database's current client.
        /// </summary>
        public string GetClientInformation() {
            if(_RecoveryClient == null) return "";

            return _RecoveryClient.FirstName + Consts.RsGlobals.Separator + _RecoveryClient.LastName;
        }
    }
}
