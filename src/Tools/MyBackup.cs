/*
 * Backs up and restores the application's MySQL database through MySqlBackup, either as plain SQL
 * files or as files that are compressed and then AES-encrypted with a fixed key. The public entry
 * points only decide where the file comes from or goes to: a save or open dialog, a dated name, a
 * bare name, or the cloud folder. They then hand off to BackupDb, RestoreDb, CloudBackupDb or
 * BackupFtp, which open a connection, run the export or import and apply the codec steps. Path
 * builds names in the default folder, and one static progress object is shared by every call that
 * shows progress.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;
using ElveVoLib;

// ReSharper disable LocalizableElement

namespace MelteVo.Tools
{
    internal static class MyBackup
    {
        /// <summary>
        /// Windows-style path made of the shared Documents folder and the product name, joined with
        /// a backslash. BackupDb, RestoreDb and BackupFtp create this folder when it is missing,
        /// before they build a path in it.
        /// </summary>
        public static readonly string DefaultBackupDirectory =
            Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\" +
            System.Windows.Forms.Application.ProductName;

        /// <summary>
        /// The same key is passed to every encrypt call here and to the decrypt call in RestoreDb,
        /// so an encrypted backup must be restored with this same value.
        /// </summary>
        private const string BackupPassword = "<backup-password>";

        /// <summary>
        /// Shared by all calls that show progress. Each such call replaces it with a new instance
        /// and stops it in that call's finally block.
        /// </summary>
        private static ElveVoProgress _progress;

        /// <summary>
        /// Writes to the default folder with the current date in yyyy-MM-dd form, then dbName, then
        /// .elvevo. dbName only adds a suffix to the file name; the database that gets dumped comes
        /// from the connection string.
        /// </summary>
        public static void BackupByDate(string dbName, bool useProgress = true, bool useEncryption = true)
        {
            BackupDb(false, true, false, dbName, useProgress, useEncryption);
        }

        /// <summary>
        /// If the user cancels the dialog, the path stays empty and the call returns without
        /// exporting anything.
        /// </summary>
        public static void BackupByFileDialog(bool useProgress = true, bool useEncryption = true)
        {
            BackupDb(true, false, false, "", useProgress, useEncryption);
        }

        /// <summary>
        /// otherFileName is a bare name. The default folder goes in front of it and .elvevo is
        /// appended.
        /// </summary>
        public static void BackupByFileName(string otherFileName, bool useProgress = true, bool useEncryption = true)
        {
            BackupDb(false, false, true, otherFileName, useProgress, useEncryption);
        }

        public static void CloudBackupDb(string fileName = "", bool useProgress = false, bool useEncryption = true)
        {
            try
            {
                // With no name given, the file is named after today's date, so all calls on one
                // day resolve to the same file.
                if (String.IsNullOrEmpty(fileName))
                    fileName = DateTime.Now.ToString("yyyy-MM-dd") + ".elvevo";
                // CloudBackupPath is joined to the name with no separator, so it must already end
                // with one.
                string path = MyInformation.MyOptions.CloudBackupPath + fileName;

                // An existing file is never overwritten. This return also happens before any
                // progress display starts.
                if (File.Exists(path)) // if file exists then return
                    return;

                if (useProgress)
                {
                    _progress = new ElveVoProgress();
                    _progress.StartProgress();
                }

                // Filled only when encrypting. The plain branch exports straight to the file and
                // leaves this stream empty.
                var memoryStream = new MemoryStream();

                using (var myConn = new MySqlConnection(MyConnection.ConString(true)))
                {
                    using (var myComm = new MySqlCommand())
                    {
                        using (var mb = new MySqlBackup(myComm))
                        {
                            myComm.Connection = myConn;
                            myConn.Open();
                            if (!useEncryption) mb.ExportToFile(path);
                            else mb.ExportToMemoryStream(memoryStream);
                            myConn.Close();
                        }
                    }
                }

                if (!useEncryption)
                    return;
                // Compression runs before encryption. RestoreDb undoes them in the reverse order,
                // decrypting first and then decompressing, so the two sequences must stay
                // mirrored.
                byte[] data = memoryStream.ToArray();
                data = ElveVoCodec.CompressData(data);
                data = ElveVoCodec.AES_Encrypt(data, BackupPassword);
                File.WriteAllBytes(path, data);
            }
            catch (Exception ex)
            {
                // Shows and logs the error, then rethrows so the caller still sees the failure.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                throw;
            }
            finally
            {
                // The null-conditional skips the call when no progress object has been created
                // yet.
                if (useProgress) _progress?.StopProgress();
            }
        }

        /// <summary>
        /// Returns false when the dialog is cancelled or the restore fails.
        /// </summary>
        public static bool RestoreByFileDialog(bool useProgress = true, bool useEncryption = true)
        {
            return RestoreDb(true, false, "", useProgress, useEncryption);
        }

        /// <summary>
        /// fileName is a bare name, resolved in the default folder with .elvevo appended, the same
        /// way as in BackupByFileName.
        /// </summary>
        public static bool RestoreByFileName(string fileName, bool useProgress = true, bool useEncryption = true)
        {
            return RestoreDb(false, true, fileName, useProgress, useEncryption);
        }

        /// <summary>
        /// Always writes a compressed, encrypted file named fileName plus ".elvevo" in the
        /// default folder, with no date prefix and no progress display.
        /// </summary>
        public static void BackupFtp(string fileName, bool allData = true,
            RowsDataExportMode rowsDataExportMode = RowsDataExportMode.OnDuplicateKeyUpdate)
        {
            try
            {
                // make sure back up folder exists (create it if not exists)
                if (!Directory.Exists(DefaultBackupDirectory))
                    Directory.CreateDirectory(DefaultBackupDirectory);

                string path = Path(false, fileName);
                if (String.IsNullOrEmpty(path))
                    return;

                var entity = new Data.MyEntity();
                // Used only when allData is true, where the option table is left out of an
                // otherwise full dump.
                var excludeTableList = new System.Collections.Generic.List<string>()
                {
                    MyHelpers.GetTableName<Data.option>(entity)
                };


                // Used only when allData is false. Only these tables are exported, and only their
                // rows, not their structure.
                var tablesToBeExportedList = new System.Collections.Generic.List<string>()
                {
                    MyHelpers.GetTableName<Data.account>(entity),
                    MyHelpers.GetTableName<Data.account_type>(entity),
                    MyHelpers.GetTableName<Data.currency>(entity),
                    MyHelpers.GetTableName<Data.next_barcode>(entity),
                    MyHelpers.GetTableName<Data.other>(entity),
                    MyHelpers.GetTableName<Data.other_group>(entity),
                    MyHelpers.GetTableName<Data.privilege>(entity),
                    MyHelpers.GetTableName<Data.service>(entity),
                    MyHelpers.GetTableName<Data.transaction_type>(entity),
                    MyHelpers.GetTableName<Data.translation>(entity),
                    MyHelpers.GetTableName<Data.user>(entity),
                };



                var memoryStream = new MemoryStream();

                using (var myConn = new MySqlConnection(MyConnection.ConString(true)))
                {
                    using (var myComm = new MySqlCommand())
                    {
                        using (var mb = new MySqlBackup(myComm))
                        {
                            myComm.Connection = myConn;
                            myConn.Open();
                            // Both modes skip CREATE DATABASE and all functions, views,
                            // procedures, triggers and events, so the dump holds only tables and
                            // rows.
                            mb.ExportInfo.AddCreateDatabase = false;
                            mb.ExportInfo.ExportFunctions = false;
                            mb.ExportInfo.ExportViews = false;
                            mb.ExportInfo.ExportProcedures = false;
                            mb.ExportInfo.ExportTriggers = false;
                            mb.ExportInfo.ExportEvents = false;

                            if (allData)
                            {
                                mb.ExportInfo.ExcludeTables = excludeTableList;
                            }
                            else
                            {
                                // Rows only, so the target tables must already exist when this
                                // dump is imported.
                                mb.ExportInfo.ExportTableStructure = false;

                                // Insert, InsertIgnore and Replace are wrapped in one transaction.
                                // Any other mode, including the default OnDuplicateKeyUpdate, is
                                // not wrapped.
                                if (rowsDataExportMode == RowsDataExportMode.Insert ||
                                    rowsDataExportMode == RowsDataExportMode.InsertIgnore ||
                                    rowsDataExportMode == RowsDataExportMode.Replace)
                                    mb.ExportInfo.WrapWithinTransaction = true;
                                else
                                    mb.ExportInfo.WrapWithinTransaction = false;
                                mb.ExportInfo.RowsExportMode = rowsDataExportMode;
                                mb.ExportInfo.TablesToBeExportedList = tablesToBeExportedList;
                            }

                            mb.ExportToMemoryStream(memoryStream);
                            myConn.Close();
                        }
                    }
                }

                byte[] data = memoryStream.ToArray();
                data = ElveVoCodec.CompressData(data);
                data = ElveVoCodec.AES_Encrypt(data, BackupPassword);
                File.WriteAllBytes(path, data);
            }
            catch (Exception ex)
            {
                // Errors are shown, logged and rethrown. This method has no progress display to
                // stop.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                throw;
            }
        }

        /// <summary>
        /// The three mode flags are checked in order: dialog first, then dated name, then plain
        /// name. If none is set, the path stays empty and the method returns without exporting.
        /// Progress starts only once a path is known.
        /// </summary>
        private static void BackupDb(bool userChoosePath, bool withCurrentDate, bool useOtherFileName, string fileName,
            bool useProgress, bool useEncryption)
        {
            try
            {
                string path = "";

                // make sure back up folder exists (create it if not exists)
                if (!Directory.Exists(DefaultBackupDirectory))
                    Directory.CreateDirectory(DefaultBackupDirectory);

                if (userChoosePath)
                {
                    var saveFileDialog = new System.Windows.Forms.SaveFileDialog
                    {
                        Filter = @"Elvevo File (*.elvevo)|*.elvevo|SQL File(*.sql)|*.sql",
                        FilterIndex = 0,
                        RestoreDirectory = true
                    };

                    if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        path = saveFileDialog.FileName;
                }
                else if (withCurrentDate)
                {
                    path = Path(true, fileName);
                }
                else if (useOtherFileName)
                {
                    path = Path(false, fileName);
                }

                // An empty path here means the dialog was cancelled or no mode flag was set.
                // Nothing is exported, and progress has not been started.
                if (String.IsNullOrEmpty(path)) return;

                if (useProgress)
                {
                    _progress = new ElveVoProgress();
                    _progress.StartProgress();
                }

                MemoryStream memoryStream = new MemoryStream();

                using (var myConn = new MySqlConnection(MyConnection.ConString(true)))
                {
                    using (var myComm = new MySqlCommand())
                    {
                        using (var mb = new MySqlBackup(myComm))
                        {
                            myComm.Connection = myConn;
                            myConn.Open();
                            // Without encryption, MySqlBackup writes plain SQL directly to the
                            // chosen path, whatever extension the path has.
                            if (!useEncryption) mb.ExportToFile(path);
                            else mb.ExportToMemoryStream(memoryStream);
                            myConn.Close();
                        }
                    }
                }

                if (!useEncryption)
                    return;
                // The whole dump sits in memory as one byte array before it is compressed.
                byte[] data = memoryStream.ToArray();
                data = ElveVoCodec.CompressData(data);
                data = ElveVoCodec.AES_Encrypt(data, BackupPassword);
                File.WriteAllBytes(path, data);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                throw;
            }
            finally
            {
                if (useProgress) _progress?.StopProgress();
            }
        }

        /// <summary>
        /// Builds the path as the default folder, then the optional date, then fileName, then
        /// ".elvevo". For example, a date of 2024-03-05 with fileName "a" gives
        /// "...\2024-03-05a.elvevo". No separator goes between the date and the name.
        /// </summary>
        private static string Path(bool withCurrentDate, string fileName)
        {
            string path = DefaultBackupDirectory + @"\";
            if (withCurrentDate)
                path += DateTime.Now.ToString("yyyy-MM-dd");
            // A null fileName also passes this test, and concatenating null adds nothing, so null
            // behaves like an empty name.
            if (fileName != "")
                path += fileName;
            path += ".elvevo";
            return path;
        }

        /// <summary>
        /// Takes the source from the open dialog or from a bare name in the default folder. Returns
        /// false on an empty path or any error, and true only after the import finishes.
        /// </summary>
        private static bool RestoreDb(bool userChoosePath, bool useOtherFileName, string fileName, bool useProgress,
            bool useEncryption)
        {
            try
            {
                string path = "";

                // make sure back up folder exists (create it if not exists)
                if (!Directory.Exists(DefaultBackupDirectory))
                    Directory.CreateDirectory(DefaultBackupDirectory);

                if (userChoosePath)
                {
                    var openFileDialog = new System.Windows.Forms.OpenFileDialog
                    {
                        Filter = @"Elvevo File (*.elvevo)|*.elvevo|SQL File(*.sql)|*.sql",
                        FilterIndex = 0,
                        RestoreDirectory = true
                    };

                    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        path = openFileDialog.FileName;
                }
                else if (useOtherFileName)
                {
                    path = Path(false, fileName);
                }

                if (String.IsNullOrEmpty(path)) return false;

                if (useProgress)
                {
                    _progress = new ElveVoProgress();
                    _progress.StartProgress();
                }

                MemoryStream memoryStream = new MemoryStream();
                // Whether the file is decrypted depends on useEncryption, not on the extension
                // picked in the dialog filter. A plain .sql file must therefore be restored with
                // useEncryption false.
                if (useEncryption)
                {
                    // The whole file is read into memory, decrypted and then decompressed,
                    // reversing the backup steps. The resulting SQL text is imported from the
                    // stream.
                    byte[] data = File.ReadAllBytes(path);
                    data = ElveVoCodec.AES_Decrypt(data, BackupPassword);
                    data = ElveVoCodec.DecompressData(data);
                    memoryStream = new MemoryStream(data);
                }

                using (var myConn = new MySqlConnection(MyConnection.ConString(true)))
                {
                    using (var myComm = new MySqlCommand())
                    {
                        using (var mb = new MySqlBackup(myComm))
                        {
                            myComm.Connection = myConn;
                            myConn.Open();
                            if (!useEncryption) mb.ImportFromFile(path);
                            else mb.ImportFromMemoryStream(memoryStream);
                            myConn.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the backup methods, errors are not rethrown here. After the message is
                // shown, the caller only sees false.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                return false;
            }
            finally
            {
                if (useProgress) _progress?.StopProgress();
            }

            return true;
        }
    }
}
