/*
 * Holds FtpServer objects in insertion order and mirrors them in a hashtable keyed by each
 * server's ID, giving lookup by position or by ID. The CollectionBase hooks below validate each
 * server before it is inserted. Once the list has changed, they update the hashtable and raise
 * CollectionChange.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarneZo {
    [Serializable]
    public class FtpServerCollection : CollectionBase {
        public static int ID { get; set; }
        private Hashtable names;
        protected Hashtable Names { get { return names; } }
        public FtpServerCollection() {
            names = new Hashtable();
        }
        public FtpServer this[int index] { get { return List[index] as FtpServer; } }
        /// <summary>
        /// Gives null for an unknown ID, which makes IndexOf(string) return -1.
        /// </summary>
        public FtpServer this[string id] { get { return Names[id] as FtpServer; } }
        public int IndexOf(string id) { return IndexOf(this[id]); }
        public int IndexOf(FtpServer server) { return List.IndexOf(server); }
        public virtual void AddRange(FtpServer[] servers) {
            foreach(FtpServer server in servers) Add(server);
        }
        public virtual int Add(FtpServer server) { return List.Add(server); }
        public virtual void Insert(int position, FtpServer server) { List.Insert(position, server); }
        public virtual void Remove(FtpServer server) { List.Remove(server); }
        protected override void OnInsert(int position, object item) {
            FtpServer server = item as FtpServer;
            if(server == null) throw new ArgumentException("Server can't be null");
            // Rejects a second server whose ID is already present, so each ID maps to exactly one
            // list entry.
            if(Names[server.ID] != null) throw new ArgumentException("Server 'ID' should be unique");
        }
        protected override void OnInsertComplete(int position, object item) {
            FtpServer server = item as FtpServer;
            Names[server.ID] = server;
            OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, server));
        }
        /// <summary>
        /// Runs after the list has dropped the server; removing its ID key lets a later server
        /// reuse that ID.
        /// </summary>
        protected override void OnRemoveComplete(int position, object item) {
            FtpServer server = item as FtpServer;
            Names.Remove(server.ID);
            OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, server));
        }
        /// <summary>
        /// No event fires here, so CollectionChange listeners are not told about a Clear.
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
