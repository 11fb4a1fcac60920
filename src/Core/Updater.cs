/*
 * Checks a remote XML configuration for a newer release and applies its list of file actions to
 * the program folder, undoing them if one fails. UpdateAvailable must run first, since it loads
 * the configuration, the release details and the source location that DoUpdate reads. Replaced and
 * deleted files are renamed with a deletion suffix rather than removed, and each change is pushed
 * onto a rollback list. On failure the list is replayed newest first; on success CleanUp deletes
 * the renamed files. Every configured path is checked to stay inside the root folder, and progress
 * is raised after each action.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Xml;
using System.Diagnostics;

namespace BelneTia.Core
{
    public class Updater
    {
        /// <summary>
        /// Failed covers both a download failure and a configuration that cannot be parsed or
        /// compared.
        /// </summary>
        public enum UpdateStatus { NewUpdate, NoUpdate, Failed }
        internal enum DownloadFailReasons { DownloadSuccessful, FileNotFound, IncorrectFileSize }
        internal enum RollbackTypes { CopyFile, CreateFolder, DeleteFile }
        /// <summary>
        /// Progress is a whole percentage of the configured actions done so far.
        /// </summary>
        public delegate void UpdateProgress(object sender, int progress);

        private string _updateURL;
        private string _rootPath;
        private DateTime _releaseDate;
        private string _releaseNotes;
        private string _releaseVersion;
        private string _sourceURL;
        /// <summary>
        /// Suffix for backups and pending deletions. CleanUp removes files that carry it, and
        /// rollback renames them back.
        /// </summary>
        private const string _deletionExt = ".tiz2Delete";
        private XmlDocument _xmlConfig;
        /// <summary>
        /// The newest entry comes first, so walking the list undoes actions in reverse order.
        /// </summary>
        private List<RollbackEntry> _rollback;
        private string _lastErrorMessage = string.Empty;
        public string LastErrorMessage
        {
            get { return _lastErrorMessage; }
        }

        public event UpdateProgress UpdateProgressEvent;

        /// <summary>
        /// The trailing backslash lets relative paths from the configuration be joined by plain
        /// concatenation, and it makes the root prefix check exact.
        /// </summary>
        public Updater(string updateURL, string rootPath)
        {
            _updateURL = updateURL;
            _rootPath = rootPath;
            _lastErrorMessage = string.Empty;

            if (!_rootPath.EndsWith("\\"))
                _rootPath += "\\";
        }

        public UpdateStatus UpdateAvailable(string currentVersion)
        {
            // Downloads the update config file from the online location
            // Parses the file to determine new version number
            // Compares new version number with current version
            // Returns whether there is a new version available or not

            UpdateStatus retStatus = UpdateStatus.NoUpdate;
            string tempPath = Path.GetTempFileName();

            // A size argument of -1 skips the size check, since the configuration has no known
            // length.
            if (DownloadFile(_updateURL, tempPath, -1) == DownloadFailReasons.DownloadSuccessful)
            {
                // Downloaded configuration file successfully - parse it
                try
                {
                    _xmlConfig = new XmlDocument();
                    // With no resolver, external resources named in the document are not fetched
                    // while it loads.
                    _xmlConfig.XmlResolver = null;
                    _xmlConfig.Load(tempPath);
                    // A missing node throws a NullReferenceException here, and a bad date or
                    // version string also throws. All of these land in the catch below as a
                    // corrupt configuration.
                    _releaseDate = DateTime.Parse(_xmlConfig.SelectSingleNode("root/releaseDate").InnerText);
                    _releaseNotes = _xmlConfig.SelectSingleNode("root/notes").InnerText;
                    _releaseVersion = _xmlConfig.SelectSingleNode("root/version").InnerText;
                    _sourceURL = _xmlConfig.SelectSingleNode("root/sourceURL").InnerText;
                    if (!_sourceURL.EndsWith("/")) _sourceURL += "/";
                    // Versions compare part by part as numbers, so 1.10.0 is newer than 1.9.0 even
                    // though it sorts lower as text.
                    Version curr = new Version(currentVersion);
                    Version update = new Version(_releaseVersion);

                    if (update > curr)
                        retStatus = UpdateStatus.NewUpdate;
                }
                catch
                {
                    _lastErrorMessage = "Auto update configuration is corrupt " + _updateURL;
                    retStatus = UpdateStatus.Failed;
                }
            }
            else
            {
                _lastErrorMessage = "Failed to download auto update configuration " + _updateURL;
                retStatus = UpdateStatus.Failed;
            }

            // The temporary file is removed on every path, and a failure to delete it does not
            // change the result.
            try
            {
                File.Delete(tempPath);
            }
            catch
            {
            }
            return retStatus;
        }

        /// <summary>
        /// Applies each action in document order, stops at the first failure, then undoes what was
        /// done. Returns true only when every action succeeded. Leftover suffixed files are removed
        /// before starting so the backup renames cannot collide with them. Action types are matched
        /// case-insensitively, and an unknown type does nothing but still counts toward progress.
        /// </summary>
        public bool DoUpdate()
        {
            // Reads XML and retrieves and updates program files accordingly

            CleanUp();
            _rollback = new List<RollbackEntry>();
            bool abortOperations = false;
            int actionCount = this._xmlConfig.SelectNodes("root/actions/action").Count;
            int actionsPerformed = 0;

            foreach (XmlNode action in this._xmlConfig.SelectNodes("root/actions/action"))
            {
                string type = action.Attributes["type"].InnerText;
                abortOperations = false;

                // If an error occurs when processing an action then we abandon rest of processing and rollback
                switch (type.ToUpper())
                {
                    // Download file and add to rollback queue
                    #region COPYFILE
                    case "COPYFILE":
                        try
                        {
                            string tempFile = Path.GetTempFileName();
                            // A size that does not parse throws into the catch below and aborts
                            // the run.
                            int expectedSize = int.Parse(action.Attributes["size"].InnerText);
                            string source = action.Attributes["source"].InnerText;
                            string dest = action.Attributes["dest"].InnerText;

                            if (!IsWithinRoot(dest))
                            {
                                _lastErrorMessage = "Invalid destination " + dest;
                                abortOperations = true;
                                // Break leaves only the switch; the abort flag then stops the loop
                                // after it.
                                break;
                            }

                            bool installedFileIsCurrent = false;
                            // The version check runs only when the action names a version and the
                            // file is present, and it compares the installed file's major, minor
                            // and build parts. Example: an action version of 2.1.0 against an
                            // installed 2.1.0 skips the download, while 2.2.0 replaces the file.
                            if (action.Attributes["version"] != null && File.Exists(_rootPath + dest))
                            {
                                // Check to see if current version is less than downloaded version
                                Version downloadVersion = new Version(action.Attributes["version"].InnerText);
                                FileVersionInfo currentVersionFile = FileVersionInfo.GetVersionInfo(_rootPath + dest);
                                Version currVer = new Version(currentVersionFile.FileMajorPart, currentVersionFile.FileMinorPart, currentVersionFile.FileBuildPart);
                                if (downloadVersion <= currVer)
                                    installedFileIsCurrent = true;
                            }

                            if (!installedFileIsCurrent)
                            {
                                // download file from internet
                                DownloadFailReasons status = DownloadFile(_sourceURL + source, tempFile, expectedSize);

                                if (status == DownloadFailReasons.DownloadSuccessful)
                                {
                                    // Rename old file to *.tiz2Delete
                                    if (File.Exists(_rootPath + dest))
                                    {
                                        try
                                        {
                                            // The old file is renamed, not deleted, so rollback
                                            // can put it back.
                                            File.Move(_rootPath + dest, _rootPath + dest +_deletionExt);
                                        }
                                        catch
                                        {
                                            _lastErrorMessage = "Failed to backup " + _rootPath + dest;
                                            abortOperations = true;
                                        }
                                    }

                                    if (!abortOperations)
                                    {
                                        // move file from temp to program directory; the entry comes first so a
                                        // failed move still restores the backup
                                        try
                                        {
                                            _rollback.Insert(0, new RollbackEntry(RollbackTypes.CopyFile, _rootPath + dest));
                                            File.Move(tempFile, _rootPath + dest);
                                        }
                                        catch
                                        {
                                            _lastErrorMessage = "Failed to update file " + _rootPath + dest;
                                            abortOperations = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Failed to download file
                                    switch (status)
                                    {
                                        case DownloadFailReasons.FileNotFound:
                                            _lastErrorMessage = "Failed to download file " + _sourceURL + source;
                                            break;
                                        case DownloadFailReasons.IncorrectFileSize:
                                            _lastErrorMessage = "Download file is the wrong size " + _sourceURL + source;
                                            break;
                                    }
                                    abortOperations = true;
                                }
                            }
                            // After a successful move the temporary file is already gone and
                            // nothing is removed. Otherwise this clears the temporary file,
                            // including when the installed file was current.
                            File.Delete(tempFile);
                        }
                        catch (Exception ex)
                        {
                            _lastErrorMessage = "Failed to process " + action.OuterXml + "\n" + ex.Message;
                            abortOperations = true;
                        }

                        break;
                    #endregion
                    // Rename file to *.tiz2Delete and add to rollback queue
                    #region DELETEFILE
                    case "DELETEFILE":
                        // A missing file is not an error. An existing one is only renamed, and it
                        // is removed by CleanUp once the whole run succeeds.
                        string deleteFile = action.Attributes["dest"].InnerText;

                        try
                        {
                            if (!IsWithinRoot(deleteFile))
                            {
                                _lastErrorMessage = "Invalid destination " + deleteFile;
                                abortOperations = true;
                                break;
                            }

                            if (File.Exists(_rootPath + deleteFile))
                            {
                                File.Move(_rootPath + deleteFile, _rootPath + deleteFile + _deletionExt);
                                _rollback.Insert(0, new RollbackEntry(RollbackTypes.DeleteFile, _rootPath + deleteFile));
                            }
                        }
                        catch
                        {
                            _lastErrorMessage = "Failed to delete file " + _rootPath + deleteFile;
                            abortOperations = true;
                        }
                        break;
                    #endregion
                    // Creates new folder if it doesnt exist and adds it to rollback queue
                    #region CREATEFOLDER
                    case "CREATEFOLDER":
                        string newFolder = action.Attributes["dest"].InnerText;

                        if (!IsWithinRoot(newFolder))
                        {
                            _lastErrorMessage = "Invalid destination " + newFolder;
                            abortOperations = true;
                            break;
                        }

                        // Only folders created here are recorded, so rollback never removes a
                        // folder that existed before the update.
                        if (!Directory.Exists(_rootPath + newFolder))
                        {
                            try
                            {
                                Directory.CreateDirectory(_rootPath + newFolder);
                                _rollback.Insert(0, new RollbackEntry(RollbackTypes.CreateFolder, _rootPath + newFolder));
                            }
                            catch
                            {
                                _lastErrorMessage = "Failed to create folder " + _rootPath + newFolder;
                                abortOperations = true;
                            }
                        }
                        break;
                    #endregion
                }

                if (abortOperations)
                    break;

                actionsPerformed++;
                // Example: after 2 of 3 actions the value is 66.67, which rounds to 67.
                double progress = Math.Round(((double)actionsPerformed / (double)actionCount) * 100, 0);
                if (this.UpdateProgressEvent != null)
                    this.UpdateProgressEvent(this, (int)progress);
            }

            // Rollback walks the list newest first. A failing entry appends its path to the error
            // message and the remaining entries still run, so a partial restore reports every path
            // it could not recover.
            if (abortOperations)
            {
                // Restore program to original state - proceed with next below
                // Rollback each action - including deleting folders, removing files, restoringfiles
                foreach (RollbackEntry r in _rollback)
                {
                    try
                    {
                        switch (r.Type)
                        {
                            // Deletes updated file and restores old file
                            case RollbackTypes.CopyFile:
                                // Deleting the new file first frees the name so the backup can be
                                // renamed back. A file that never had a backup is simply removed.
                                File.Delete(r.FilePath);
                                if (File.Exists(r.FilePath + _deletionExt))
                                    File.Move(r.FilePath + _deletionExt, r.FilePath);
                                break;
                            // Deletes newly created folders
                            case RollbackTypes.CreateFolder:
                                // The recursive delete also removes anything later actions placed
                                // in the folder.
                                if (Directory.Exists(r.FilePath))
                                    Directory.Delete(r.FilePath, true);
                                break;
                            // Restores deleted files
                            case RollbackTypes.DeleteFile:
                                if (File.Exists(r.FilePath + _deletionExt))
                                    File.Move(r.FilePath + _deletionExt, r.FilePath);
                                break;
                        }
                    }
                    catch
                    {
                        //Serious error has occured that cannot be rolled back :(
                        _lastErrorMessage += "\nFailed to restore " + r.FilePath;
                    }
                }
                return false;
            }
            else
            {
                // On success the suffixed backups and pending deletions are removed, which makes
                // the update final.
                CleanUp();
                return true;
            }
        }

        /// <summary>
        /// Both paths are resolved to full form so that '..' segments collapse before the prefix
        /// test. A path that cannot be resolved counts as outside. Because the root ends with a
        /// backslash, a sibling folder whose name only starts with the root's name does not pass.
        /// </summary>
        private bool IsWithinRoot(string relativePath)
        {
            // Determines whether a path from the configuration resolves inside the program directory
            try
            {
                string root = Path.GetFullPath(_rootPath);
                string full = Path.GetFullPath(_rootPath + relativePath);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every suffixed file anywhere under the root, first resetting attributes so
        /// read-only files can be removed. Returns false at the first failure and leaves the
        /// remaining files in place.
        /// </summary>
        private bool CleanUp()
        {
            // Delete all *.tiz2Delete files
            try
            {
                DirectoryInfo dir = new DirectoryInfo(_rootPath);
                FileInfo[] fi = dir.GetFiles("*" + _deletionExt, SearchOption.AllDirectories);

                foreach (FileInfo f in fi)
                {
                    string currPath = f.FullName;
                    File.SetAttributes(currPath, FileAttributes.Normal);
                    File.Delete(currPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the response to destFile one byte at a time until the stream ends, counting the
        /// bytes. A positive expectedSize must match that count exactly. Any exception, whether
        /// from the network or the local file, is reported as FileNotFound.
        /// </summary>
        private DownloadFailReasons DownloadFile(string sourceURL, string destFile, int expectedSize)
        {
            // Download file and return status

            BinaryReader fileReader = null;
            BinaryWriter fileWriter = null;
            try
            {
                WebRequest wr = WebRequest.Create(sourceURL);
                // Proxy requests use the current user's default credentials.
                wr.Proxy.Credentials = CredentialCache.DefaultCredentials;
                fileReader = new BinaryReader(wr.GetResponse().GetResponseStream());
                fileWriter = new BinaryWriter(new FileStream(destFile, FileMode.Create, FileAccess.Write, FileShare.None));
                bool foundEOF = false;
                int actualSize = 0;

                while (!foundEOF)
                {
                    try
                    {
                        fileWriter.Write(fileReader.ReadByte());
                        actualSize++;
                    }
                    catch (System.IO.EndOfStreamException)
                    {
                        // Reaching the end of the stream is the normal way out of the loop.
                        foundEOF = true;
                    }
                }

                fileReader.Close();
                fileWriter.Close();

                // A size mismatch leaves the written file in place for the caller to remove.
                if (expectedSize > 0)
                    if (actualSize != expectedSize)
                        return DownloadFailReasons.IncorrectFileSize;
            }
            catch
            {
                if (fileReader != null) fileReader.Close();
                if (fileWriter != null) fileWriter.Close();
                return DownloadFailReasons.FileNotFound;
            }

            return DownloadFailReasons.DownloadSuccessful;
        }

        /// <summary>
        /// These hold values only after a successful UpdateAvailable.
        /// </summary>
        public string NewVersion { get { return this._releaseVersion; } }
        public DateTime ReleaseDate { get { return this._releaseDate; } }
        public string ReleaseNotes { get { return this._releaseNotes; } }

        /// <summary>
        /// FilePath is absolute, already joined with the root.
        /// </summary>
        internal class RollbackEntry
        {
            public RollbackTypes Type;
            public string FilePath;

            public RollbackEntry(RollbackTypes type, string filePath)
            {
                this.Type = type;
                this.FilePath = filePath;
            }
        }

    }
}
