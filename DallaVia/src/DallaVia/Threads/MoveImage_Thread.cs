/*
 * Moves captured image files into image storage using a queue held in the ImageTable table of a
 * local Access database. StartThread first compacts that database, then starts a worker that takes
 * one queued row at a time. The worker moves the row's file under ImageHelper.CUR_IMAGEHEAD and
 * deletes the row. When StopFlag is set, the worker leaves its loop and closes the local database.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Db_Models;

namespace DallaVia.Threads
{
    public class MoveImage_Thread
    {
        private Thread plateResultThread;
        private bool stopFlag;

        public bool StopFlag
        {
            get { return stopFlag; }
            set { stopFlag = value; }
        }

        /// <summary>
        /// Jet compaction writes a compacted copy to TempImage.mdb, then the original is deleted
        /// and the copy renamed over it. This runs before the worker opens the database. Any
        /// failure, such as a missing JRO component, is ignored.
        /// </summary>
        private void CompactAccessDB()
        {
            string AccessDbFileName = Application.StartupPath + "\\db\\Imagepath.mdb";
            string TempDbFileName = Application.StartupPath + "\\db\\TempImage.mdb";

            try
            {
                string sJetConn = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", AccessDbFileName);
                string destConn = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Engine Type=5", TempDbFileName); 
                object[] pParams;

                object jro = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                pParams = new object[] { sJetConn, destConn };
                jro.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, jro, pParams);
                System.IO.File.Delete(AccessDbFileName);
                System.IO.File.Move(TempDbFileName, AccessDbFileName);
                Marshal.ReleaseComObject(jro);
                jro = null;
            }
            catch { }
        }

        public void StartThread()
        {
            CompactAccessDB();
            plateResultThread = new Thread(new ThreadStart(doMoveFileTask_Ex));
            plateResultThread.IsBackground = true;
            plateResultThread.Start();
        }

        private DataTable getFileList()
        {
            return AccessHelper.GetDataTableFromDB("select * from ImageTable");
        }

        private void doMoveFileTask()
        {
            DataTable imagelist = null;
            int count = 0;
            string picFile = string.Empty;
            while (!stopFlag)
            {
                picFile = string.Empty;
                count++;
                if (count > 10)
                {
                    count = 0;
                    imagelist = getFileList();
                    if (imagelist != null && imagelist.Rows.Count > 0)
                    {
                        foreach (DataRow row in imagelist.Rows)
                        {
                            picFile = System.IO.Path.Combine(ImageHelper.CUR_IMAGEHEAD, row[2].ToString());
                            if (Tcc_MoveJpegFile.MoveFile(row[1].ToString(), picFile))
                            {
                                AccessHelper.ExcuteSql(string.Format("delete from ImageTable where ID={0}", row[0]));
                            }
                            if (stopFlag)
                                break;
                            Thread.Sleep(500);
                        }
                    }
                }
                Thread.Sleep(200);
            }            
        }

        private void doMoveFileTask_Ex()
        {
            // count starts at interval, so the first step checks the queue at once. After a row is
            // found, the next check comes about 1.1 s later (11 steps of 100 ms); after an empty
            // check, about 5.1 s later.
            int count = 50;
            string picFile = string.Empty;
            string SourceStr = "";
            long Rid = 0;
            int interval = 50;

            while (!stopFlag)
            {
                picFile = string.Empty;
                count++;
                if (count > interval)
                {
                    count = 0;

                    Rid = 0;
                    SourceStr = "";
                    picFile = "";                    
                    if (getFileList_Ex(ref Rid,ref SourceStr, ref picFile))
                    {
                        // A row with no target name, no source path or a missing source file is
                        // deleted without a move, so it is not read again. A row whose move fails
                        // is kept and tried again on a later check.
                        if (picFile.Length > 0 && SourceStr.Length > 0 && System.IO.File.Exists(SourceStr))
                        {
                            picFile = System.IO.Path.Combine(ImageHelper.CUR_IMAGEHEAD, picFile);
                            if (Tcc_MoveJpegFile.MoveFile(SourceStr, picFile))
                            {
                                AccessClass.ExcuteSql_Ex("delete from ImageTable where ID = " + Rid);
                            }
                        }
                        else
                        {
                            AccessClass.ExcuteSql_Ex("delete from ImageTable where ID = " + Rid);
                        }
                        interval = 10;
                    }
                    else
                        interval = 50;           
                }
                Thread.Sleep(100);
            }
            AccessClass.CloseLocalDb();
        }

        private bool getFileList_Ex(ref long Rid,ref string SourceStr, ref string DescStr)
        {
            // Fills in the row ID, source path and target name of one queued row, and returns
            // whether a row was read.
            return AccessClass.GetDataTableFromDB_Ex(ref Rid, ref SourceStr, ref DescStr);
        }

    }
}
