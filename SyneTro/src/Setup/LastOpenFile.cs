/*
 * Takes a snapshot of an editor component so a session can be restored later, and keeps those
 * snapshots in a serializable typed list. For a new file, both the file name and the full text are
 * copied. For an existing file only the name is stored, and DocumentText stays null. The
 * collection wraps CollectionBase's untyped list with typed indexer, Add, Insert and Remove calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SyneTro.Setup
{
    /// <summary>
    /// 마지막에 수정중이던 파일의 정보
    /// </summary>
    [Serializable]
    public class LastOpenFile
    {
        public bool NewFile;
        public string DocumentFilename;
        public string DocumentText;

        public LastOpenFile(I4EditComponent I4Editor) {

            this.NewFile = I4Editor.NewFile;

            if (I4Editor.NewFile) {
                this.DocumentFilename = I4Editor.Document.Filename;
                this.DocumentText = I4Editor.Document.Text;
            } else {
                this.DocumentFilename = I4Editor.Document.Filename;
            }


        }
    }

    /// <summary>
    /// 마지막에 수정중이던 파일리스트
    /// </summary>
    [Serializable]
    public class LastOpenFileCollection : CollectionBase
    {
        public LastOpenFile this[int index]
        {
            get
            {
                // The as cast gives null for an entry of another type, and an out-of-range index
                // throws.
                return base.List[index] as LastOpenFile;
            }
        }

        public int IndexOf(LastOpenFile code_id)
        {
            return List.IndexOf(code_id);
        }

        public virtual LastOpenFile Add(I4EditComponent I4Editor)
        {
            // The snapshot is taken at call time, so later edits in the editor are not reflected
            // in it.
            LastOpenFile code = new LastOpenFile(I4Editor);

            Add(code);    
            return code;
        }

        public virtual int Add(LastOpenFile file)
        {
            return List.Add(file);
        }

        public virtual void Insert(int position, LastOpenFile file)
        {
            List.Insert(position, file);
        }

        public virtual void Remove(LastOpenFile file)
        {
            List.Remove(file);
        }
    }
}
