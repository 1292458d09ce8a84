// Stand-in for Microsoft ADODB (ActiveX Data Objects, a Windows COM library), written from this
// project's calls: a connection with a transaction and a table recordset that adds rows
// through Fields[name].Value. Both reach an Access database through Windows' Jet engine, which
// cannot run here, so opening either one throws.
using System;
using System.Collections.Generic;

namespace ADODB
{
    public enum CursorTypeEnum
    {
        adOpenUnspecified = -1,
        adOpenForwardOnly = 0,
        adOpenKeyset = 1,
        adOpenDynamic = 2,
        adOpenStatic = 3
    }

    public enum LockTypeEnum
    {
        adLockUnspecified = -1,
        adLockReadOnly = 1,
        adLockPessimistic = 2,
        adLockOptimistic = 3,
        adLockBatchOptimistic = 4
    }

    public interface Connection
    {
        void Open(string ConnectionString, string UserID, string Password, int Options);
        int BeginTrans();
        void CommitTrans();
        void Close();
    }

    public class ConnectionClass : Connection
    {
        private bool mOpen;

        /// <summary>
        /// Always throws, and nothing sets mOpen, so BeginTrans and CommitTrans always throw too;
        /// ADO's Open connects to the data source.
        /// </summary>
        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            throw new NotSupportedException("ADODB needs Windows' Jet engine to open \"" + ConnectionString + "\"; it is not available here.");
        }

        public int BeginTrans()
        {
            CheckOpen();
            return 1;
        }

        public void CommitTrans()
        {
            CheckOpen();
        }

        public void Close()
        {
            mOpen = false;
        }

        private void CheckOpen()
        {
            if (!mOpen) throw new InvalidOperationException("The connection is not open.");
        }
    }

    public class Field
    {
        public object Value { get; set; }
    }

    public class Fields
    {
        private readonly Dictionary<string, Field> mFields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// An unknown name gets a new empty Field here, while ADO raises an error for a name the
        /// recordset does not have.
        /// </summary>
        public Field this[object Index]
        {
            get
            {
                string name = Convert.ToString(Index);
                Field f;
                if (!mFields.TryGetValue(name, out f))
                {
                    f = new Field();
                    mFields.Add(name, f);
                }
                return f;
            }
        }

        internal void Clear()
        {
            mFields.Clear();
        }
    }

    public interface Recordset
    {
        Fields Fields { get; }
        void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options);
        void AddNew(object FieldList, object Values);
        void Update(object Fields, object Values);
        void Close();
    }

    public class RecordsetClass : Recordset
    {
        private readonly Fields mFields = new Fields();
        private bool mOpen;

        public Fields Fields
        {
            get { return mFields; }
        }

        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
        {
            // Always throws, so AddNew and Update then throw too.
            throw new NotSupportedException("ADODB needs Windows' Jet engine to open table " + Source + "; it is not available here.");
        }

        public void AddNew(object FieldList, object Values)
        {
            CheckOpen();
            mFields.Clear();
        }

        public void Update(object Fields, object Values)
        {
            CheckOpen();
        }

        public void Close()
        {
            mOpen = false;
        }

        private void CheckOpen()
        {
            if (!mOpen) throw new InvalidOperationException("The recordset is not open.");
        }
    }
}
