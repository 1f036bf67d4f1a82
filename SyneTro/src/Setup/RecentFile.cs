/*
 * Keeps a newest-first list of opened documents, local or remote over FTP, each stamped with the
 * time it was recorded. Add builds a new entry, removes any older entry with the same local file
 * name, trims the list, and inserts the new entry at the front, so index 0 is the latest. ToString
 * supplies the text shown for each entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using GarneZo;

namespace SyneTro.Setup
{
    [Serializable()]
    public class RecentFile
    {
        public DateTime OpendDateTime;

        public string DocumentFilename { get; private set; }
        public string RemoteFilename { get; private set; }
        public FtpServer Server { get; private set; }

        public RecentFile(FtpServer server, string fileName, string remoteFileName) {

            this.DocumentFilename = fileName;
            this.RemoteFilename = remoteFileName;
            this.Server = server;

            // The stamp is taken when the entry is made, so re-adding a file gives it a fresh
            // time.
            this.OpendDateTime = DateTime.Now;

        }

        /// <summary>
        /// 리스트뷰에 나타날 메세지
        /// </summary>
        public override string ToString()
        {
            if (this.Server != null && !string.IsNullOrEmpty(this.RemoteFilename)) {
                return string.Format("[{0:yyyy/MM/dd HH:mm:ss}]ftp://{1}/{2}", this.OpendDateTime, this.Server.Caption, this.RemoteFilename);
            }else
                return string.Format("[{0:yyyy/MM/dd HH:mm:ss}]{1}", this.OpendDateTime, this.DocumentFilename);
        }
    }

    [Serializable]
    public class RecentFileCollection : CollectionBase
    {
        public RecentFile this[int index]
        {
            get
            {
                return this.List[index] as RecentFile;
            }
        }

        public int IndexOf(RecentFile code_id)
        {
            return List.IndexOf(code_id);
        }

        /// <summary>
        /// 리스트에 추가 한다.
        /// 이름이 중복되면 먼저들어있던것의 내용을 새로운것의 내용으로 변경한다.
        /// 20개가 넘어가면 오래된것부터 없애버린다.
        /// </summary>
        public int MaxListCount = 20;
        public virtual RecentFile Add(FtpServer server, string fileName, string remoteFileName)
        {
            RecentFile newInfo = new RecentFile(server, fileName, remoteFileName);

            for (int i = this.List.Count - 1; 0 <= i; i--) {
                RecentFile recentInfo = this.List[i] as RecentFile;

                if (recentInfo.DocumentFilename == newInfo.DocumentFilename) {
                    this.RemoveAt(i);
                } else if (i >= this.MaxListCount) {
                    this.RemoveAt(i);
                }
            }
            // A full list gives up its oldest entry, so the insert keeps it at MaxListCount.
            if (this.List.Count >= this.MaxListCount) this.RemoveAt(this.List.Count - 1);

            // Inserting at position 0 makes the newest entry come first.
            this.Insert(0, newInfo);

            return newInfo;
        }

        public virtual void Insert(int position, RecentFile file)
        {
            List.Insert(position, file);
        }

        public virtual void Remove(RecentFile file)
        {
            List.Remove(file);
        }




        
    }
}
