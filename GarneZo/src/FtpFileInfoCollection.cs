/*
 * Keeps an ordered list of FtpFileInfo objects together with a hashtable keyed by FileName, so a
 * file can be found by position or by name. CollectionBase calls the OnInsert, OnInsertComplete,
 * OnRemoveComplete and OnClearComplete hooks around each list change. Those hooks keep the
 * hashtable in step with the list and raise CollectionChange for adds and removes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarneZo {
    public class FtpFileInfoCollection : CollectionBase {
        public static int ID { get; set; }
        private Hashtable names;
        protected Hashtable Names { get { return names; } }
        public FtpFileInfoCollection() {
            names = new Hashtable();
        }
        public FtpFileInfo this[int index] { get { return List[index] as FtpFileInfo; } }
        /// <summary>
        /// Returns null when no file has that name; IndexOf(string) then passes that null on and
        /// gets -1.
        /// </summary>
        public FtpFileInfo this[string id] { get { return Names[id] as FtpFileInfo; } }
        public int IndexOf(string id) { return IndexOf(this[id]); }
        public int IndexOf(FtpFileInfo file) { return List.IndexOf(file); }
        public virtual void AddRange(FtpFileInfo[] files) {
            foreach(FtpFileInfo file in files) Add(file);
        }
        public virtual int Add(FtpFileInfo file) { return List.Add(file); }
        public virtual void Insert(int position, FtpFileInfo file) { List.Insert(position, file); }
        public virtual void Remove(FtpFileInfo file) { List.Remove(file); }
        /// <summary>
        /// Runs before the item enters the list, so throwing here leaves both the list and the name
        /// table unchanged.
        /// </summary>
        protected override void OnInsert(int position, object item) {
            FtpFileInfo info = item as FtpFileInfo;
            if(info == null) throw new ArgumentException("FtpFileInfo item can't be null");
            if(Names[info.FileName] != null) throw new ArgumentException("FileName should be unique");
        }
        /// <summary>
        /// Registers the name only after the list insert has succeeded.
        /// </summary>
        protected override void OnInsertComplete(int position, object item) {
            FtpFileInfo info = item as FtpFileInfo;
            Names[info.FileName] = info;
            OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, info));
        }
        protected override void OnRemoveComplete(int position, object item) {
            FtpFileInfo info = item as FtpFileInfo;
            Names.Remove(info.FileName);
            OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, info));
        }
        /// <summary>
        /// Empties the name table along with the list but raises no CollectionChange event.
        /// </summary>
        protected override void OnClearComplete() {
            Names.Clear();
        }
        public event CollectionChangeEventHandler CollectionChange;
        protected virtual void OnChanged(CollectionChangeEventArgs e) {
            if(CollectionChange != null) CollectionChange(this, e);
        }
    }
}
