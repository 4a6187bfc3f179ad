/*
 * Loads a book's saved study data from ExtraValue.mdb in the book directory into lists and fields
 * on myViewer.userInterfaceControls. Each of the three loaders opens its own DB_conn. When its
 * table is missing, a loader creates the table, loads nothing and closes. Otherwise it reads every
 * row, or only the first row for Options, before closing. The history and schedule lists are
 * cleared before reading, so calling a loader again replaces their contents instead of appending
 * to them.
 */
using AxShockwaveFlashObjects;
using Datalogics.PDFL;
using SHDocVw;
using System;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DigitalBook
{
    partial class FormHeracles : Form
    {
        /// <summary>
        /// All three loaders reach the book directory and the target collections through this
        /// viewer, so it must be set before any of them runs.
        /// </summary>
        public DLEViewer myViewer;
        /// <summary>
        /// When true, every hover handler in FormHeracles.ToolbarButtons.cs picks the b_ prefixed
        /// images instead of the normal ones.
        /// </summary>
        public bool BigTrue = false;

        #region History과 관련된 method
        public void LoadHistoryData()
        {
            DB_conn conn = new DB_conn(myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            // A newly created table has no rows, so this branch only creates it, and OldStudyList
            // is not touched in that case.
            if (!conn.CheckExistTable("StudyHistory"))
            {
                //없으면 생성하겠지요..
                conn.ExecuteNonQuery("create table StudyHistory (S_DATE string, S_RIGHT int, S_PAGE int, S_NUMBER string, S_ANSWER string);");
                conn.Close();
            }
            else
            {
                //리스트를 클리어해 주지 않으면 자꾸 복사가 되므로 클리어 해줌. 
                myViewer.userInterfaceControls.OldStudyList.Clear();

                StudyHistory newStudyHistoryElement;

                DateTime vDate;
                bool vRight;
                int vPage;
                string vNumber;
                string vAnswer;
                //있으면 로딩해 주기
                OleDbDataReader dreader = conn.ExecuteReader("select * from StudyHistory");
                while (dreader.Read())
                {
                    // A NULL S_DATE makes Convert.ToDateTime throw, which ends the load part way
                    // through with the connection still open.
                    vDate = Convert.ToDateTime(dreader["S_DATE"]);
                    // Only a stored 1 counts as right; 0, 2 or any other number gives false.
                    if (Convert.ToInt32(dreader["S_RIGHT"]) == 1) vRight = true;
                    else vRight = false;
                    // A NULL S_PAGE makes Convert.ToInt32 throw; NULL text columns become empty
                    // strings instead.
                    vPage = Convert.ToInt32(dreader["S_PAGE"]);
                    vNumber = Convert.ToString(dreader["S_NUMBER"]);
                    vAnswer = Convert.ToString(dreader["S_ANSWER"]);
                    newStudyHistoryElement = new StudyHistory(vDate, vRight, vPage, vNumber, vAnswer);

                    myViewer.userInterfaceControls.OldStudyList.Add(newStudyHistoryElement);

                }

                conn.Close();
            }
        }
        #endregion
        #region StartDate과 관련된 method

        public void LoadStartStudyData()
        {
            DB_conn conn = new DB_conn(myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            if (!conn.CheckExistTable("Options"))
            {
                //없으면 생성하겠지요..
                conn.ExecuteNonQuery("create table Options (OP_START string, OP_ASSESS int);");
                conn.Close();
            }
            else
            {
                // Called for OP_ASSESS before the select, because the loop below reads that column
                // by name.
                conn.checkExistColumnAddColumn("Options", "OP_ASSESS");
                OleDbDataReader dreader = conn.ExecuteReader("select * from Options");
                while (dreader.Read())
                {
                    string s = Convert.ToString(dreader["OP_START"]);
                    // Convert.ToString turns a NULL OP_START into an empty string, so m_StartDate
                    // keeps its previous value instead of failing to parse.
                    if (s != string.Empty) myViewer.userInterfaceControls.m_StartDate = Convert.ToDateTime(s);

                    myViewer.userInterfaceControls.m_assessment = Convert.ToString(dreader["OP_ASSESS"]);
                    // An empty or missing assessment falls back to the string "0", so readers of
                    // m_assessment get a value even for a row written before the column held data.
                    if (myViewer.userInterfaceControls.m_assessment == "" || myViewer.userInterfaceControls.m_assessment == null)
                        myViewer.userInterfaceControls.m_assessment = "0";

                    // Only the first row of Options is read; any further rows are ignored.
                    break;
                }

                conn.Close();
            }
        }
        #endregion

        #region Study Schedule과 관련된 method
        public void LoadScheduleData()
        {
            DB_conn conn = new DB_conn(myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            if (!conn.CheckExistTable("StudySchedule"))
            {
                //없으면 생성하겠지요..
                conn.ExecuteNonQuery("create table StudySchedule (S_CHAPTER string, S_PRIORITY string, S_PAGE int, S_STARTINGDATE string);");
                conn.Close();
            }
            else
            {
                //리스트를 클리어해 주지 않으면 자꾸 복사가 되므로 클리어 해줌. 
                myViewer.userInterfaceControls.listStudySchedule.Clear();

                StudyScheduleElement tmpElement;
                string vChapter;
                string vPriority;
                int vPage;
                string vStartingDate;

                //있으면 로딩해 주기
                OleDbDataReader dreader = conn.ExecuteReader("select * from StudySchedule");
                // Each row becomes one StudyScheduleElement, added in the order the query returns,
                // since the select has no ORDER BY.
                while (dreader.Read())
                {
                    vChapter = Convert.ToString(dreader["S_CHAPTER"]);
                    vPriority = Convert.ToString(dreader["S_PRIORITY"]);
                    vPage = Convert.ToInt32(dreader["S_PAGE"]);
                    // Kept as text, unlike S_DATE in the history loader, which is parsed into a
                    // DateTime.
                    vStartingDate = Convert.ToString(dreader["S_STARTINGDATE"]);
                    tmpElement = new StudyScheduleElement(vChapter, vPriority, vPage, vStartingDate);

                    myViewer.userInterfaceControls.listStudySchedule.Add(tmpElement);

                }

                conn.Close();
            }
        }
        #endregion



    }
}
