/*
 * Stores uploaded files as rows in t_main_docs and reads them back by their generated uuid. It can
 * also write a byte array to a file on disk. SaveFile and GetFile share the context held in the
 * entity field.
 */
namespace ClassLibrary1
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Data;

    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;
    using System.IO;

   public class Doc
    {
        private  meltaza_testEntities1 entity = new meltaza_testEntities1();
        #region 进出公用的文件处理部分

        /// <summary>
        /// Each call gets a new Guid string as its uuid lookup key. doctype comes from the url's
        /// extension, so a url ending in report.pdf gives ".pdf". The type text goes into note, and
        /// t_main_id starts at 0.
        /// </summary>
        public t_main_docs SaveFile(string url, string type, byte[] datastr)
        {

            t_main_docs docs = new t_main_docs();
            docs.t_main_id = 0;
            docs.url = url;
            docs.uuid = Guid.NewGuid().ToString();
            docs.note = type;
            docs.created_dt = DateTime.Now;
            docs.doctype = Path.GetExtension(url);
            docs.data = datastr;
            entity.t_main_docs.Add(docs);
            entity.SaveChanges();
            return docs;
        }

        /// <summary>
        /// 通过guid获取byte[]数组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public  t_main_docs GetFile(string id)
        {

            List<t_main_docs> list = entity.t_main_docs.ToList();
            // Single throws if no row, or more than one row, has this uuid.
            t_main_docs docs = list.Where(s => s.uuid == id).Single();

            return docs;
        }
        #endregion  End===========================================================================================

        /// <summary>
        /// 以文件流的形式保存文件到指定磁盘(webconfig需配制相应模块权限)
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="bytesToWrite"></param>
        /// <returns></returns>
        public FileStream SaveBytesToFile(string filename, byte[] bytesToWrite)
        {

            //如果文件夹不存在则创建
            string dir = string.IsNullOrEmpty(filename) ? null : Path.GetDirectoryName(filename);
            // Creates missing parent folders. A bare file name has no directory part and skips
            // this step.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);

            // File.Create overwrites an existing file with an empty one.
            FileStream newFile = File.Create(filename);
            // When bytes are written, the stream is closed before it is returned. Otherwise it is
            // returned still open.
            if (!(filename == null || filename.Length == 0 || bytesToWrite == null))
            {
                newFile.Write(bytesToWrite, 0, bytesToWrite.Length);
                newFile.Close();
            }
            return newFile;
        }
    }
}
