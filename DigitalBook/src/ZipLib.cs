/*
 * File helpers for archives. GunUnZip inflates one gzip file into another file, Zip packs every
 * file under a folder tree into a zip archive, and UnzipWithoutTemp unpacks a zip into a folder.
 * Zip relies on GetFileList to walk the subfolders recursively. Gzip work uses
 * System.IO.Compression, while the zip methods use SharpZipLib. GunUnZip and Zip report an error
 * and then pass it on to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;

namespace DigitalBook
{
    class ZipLib
    {
        /// <summary>
        /// 解壓縮第1種方法
        /// 使用框架類別庫
        /// System.IO.Compression.GZipStream;
        /// </summary>
        /// <param name="srcFile">來源檔</param>
        /// <param name="dstFile">目的檔</param>
        public static void GunUnZip(string srcFile, string dstFile)
        {
            FileStream fs_r = null;
            FileStream fs_w = null;
            // Opened with leaveOpen true, so closing gs does not close fs_r. The finally block
            // closes gs, then fs_w, then fs_r itself.
            System.IO.Compression.GZipStream gs = null;

            // Decompressed data passes through this 4096-byte buffer until Read returns 0. For
            // example, a 10,000-byte output could take reads of 4096, 4096, 1808 and a final 0.
            byte[] buffer = new byte[4096];
            int count = 0;
            try
            {
                //                            讀入檔案資料
                fs_r = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                // FileMode.Create creates or truncates dstFile, so an existing file is replaced
                // even if decompression later fails.
                fs_w = new FileStream(dstFile, FileMode.Create, FileAccess.Write, FileShare.None);

                //                             CompressionMode( 解壓縮模式 or 壓縮模式 )
                //                                             ZIP檔案壓縮之資料流程
                //                                             為簡化起見，整合在一起
                gs = new System.IO.Compression.GZipStream(fs_r, System.IO.Compression.CompressionMode.Decompress, true);

                //                GZipStream              read()
                //                          讀入 指定byte的長度資料          解壓縮          buffer
                //              count     實際讀到的BYTE數目

                //                  一次讀 N個Sequence
                do
                {
                    //               此處取出解壓縮後的資料
                    //                        解壓縮
                    //    gs <- buffer[] <- u32Sequence includes many of bytes  Sequence
                    //    fs_r  壓縮檔
                    count = gs.Read(buffer, 0, 4096);

                    //           資料流要串接，才做寫入
                    if (count != 0)
                        fs_w.Write(buffer, 0, count);

                } while (count > 0);

            }
            catch (Exception r)
            {
                // Reported through Debug.Assert, then handed on to the caller: dstFile may hold
                // only part of the data.
                Debug.Assert(false, r.ToString());
                throw;
            }
            //    finally + dispose // 確保資源有回收，例外狀況
            finally
            {
                //  停止gzip的部份，可釋放部分記憶體
                if (gs != null)
                {
                    gs.Close();
                    gs = null;

                }

                //  各別作關閉，以釋放OS マネージャ
                if (fs_w != null)
                {
                    fs_w.Close();
                    fs_w = null;
                }

                if (fs_r != null)
                {
                    fs_r.Close();
                    fs_r = null;
                }
            }
        }

        /// <summary>
        /// 取得指定路徑及其所有子路徑下的所有檔名
        /// </summary>
        /// <param name="path">路徑</param>
        /// <returns>檔名陣列</returns>
        public static string[] GetFileList(string path)
        {
            // Files directly in path come first, then each subdirectory's files in the order
            // GetDirectories returns them, appended by copying into a new array each time. A tree
            // with no files returns an empty array.
            string[] allFile = Directory.GetFiles(path);
            string[] allDir = Directory.GetDirectories(path);
            if (allDir.Length > 0)
                foreach (string dir in allDir)
                {
                    string[] allFileTemp = GetFileList(dir);
                    if (allFileTemp.Length > 0)
                    {
                        int thisLength = allFile.Length;
                        string[] newAllFile = new string[thisLength + allFileTemp.Length];
                        allFile.CopyTo(newAllFile, 0);
                        for (int i = 0; i < allFileTemp.Length; i++)
                        {
                            newAllFile[thisLength + i] = allFileTemp[i];
                        }
                        allFile = newAllFile;
                    }
                }
            return allFile;
        }
        //-------------------------------------------------
        // 壓縮檔案

        /// <summary>
        /// 壓縮檔案
        /// </summary>
        /// <param name="TargetFolder">待壓縮的資料夾，全路徑格式</param>
        /// <param name="ZipName">壓縮後的檔名，全路徑格式</param>
        public static void Zip(string TargetFolder, string ZipName)
        {
            string[] allFile = GetFileList(TargetFolder);

            try
            {
                using (ZipOutputStream s = new ZipOutputStream(File.Create(ZipName)))
                {
                    // 9 is SharpZipLib's highest compression level.
                    s.SetLevel(9); //壓縮質量和壓縮速度的平衡點
                    byte[] buffer = new byte[1024000];
                    foreach (string file in allFile)
                    {
                        // Entry names are the file paths with every occurrence of TargetFolder
                        // removed: TargetFolder C:\book and file C:\book\img\a.png give the entry
                        // \img\a.png. Each entry is stamped with the current time rather than the
                        // file's own time.
                        ZipEntry entry = new ZipEntry(file.Replace(TargetFolder, string.Empty));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        using (FileStream fs = File.OpenRead(file))
                        {
                            int sourceBytes;
                            do
                            {
                                // The last pass reads 0 bytes and writes nothing, which ends the
                                // loop. The 1,024,000-byte buffer is reused for every file.
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    // Finish writes the archive's central directory, which a reader needs in order
                    // to list the entries.
                    s.Finish();
                    s.Close();
                }

            }
            catch (Exception ex)
            {
                // Handed on, so the caller does not take a missing or partial zip as made.
                Console.WriteLine(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 解壓縮檔案
        /// </summary>
        /// <param name="ZipName">待解壓縮的檔名，全路徑格式</param>
        /// <param name="SavePath">解壓縮後的存放路徑，全路徑格式</param>
        public static void UnzipWithoutTemp(string ZipName, string SavePath)
        {
            // Entries are read in sequence from one stream; after GetNextEntry, s.Read returns
            // only the current entry's data.
            ZipInputStream s = new ZipInputStream(File.OpenRead(ZipName));
            string basePath = Path.GetFullPath(SavePath + "\\");
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                // Any name containing .temp anywhere is skipped, so a.temp, b.temporary and files
                // inside a folder x.temp all are.
                if (theEntry.Name.Contains(".temp"))
                    continue;

                // Both paths go through GetFullPath, so an entry such as ..\x.txt that resolves
                // outside SavePath fails the prefix test and is skipped. The trailing separator on
                // basePath stops a sibling folder whose name merely begins with SavePath's name
                // from matching.
                string tFilePath = Path.GetFullPath(SavePath + "\\" + theEntry.Name);
                if (!tFilePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    continue;

                string directoryName = Path.GetDirectoryName(tFilePath);  //檔案的完整路徑
                string fileName = Path.GetFileName(tFilePath);  //得到檔名

                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName); //創建路徑

                // A directory entry resolves to a path ending in a separator and gives an empty
                // file name, so only its folder is created.
                if (fileName != String.Empty)
                {
                    // File.Create overwrites any existing file at that path.
                    FileStream streamWriter = File.Create(tFilePath);
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                            streamWriter.Write(data, 0, size);
                        else
                            break;
                    }
                    streamWriter.Close();
                }
            }
            s.Close();
        }
    }
}
