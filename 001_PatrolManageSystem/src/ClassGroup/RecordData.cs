/*
 * Holds one growing byte list: assigning RecordList appends the given bytes to the existing list
 * instead of replacing it, and reading it returns that same list.
 */
using System.Collections.Generic;

namespace PatrolManageSystem.ClassGroup
{
    class RecordData
    {
        private List<byte> recordList = new List<byte>();
        public List<byte> RecordList
        {
            get
            {
                return recordList;
            }
            set
            {
                recordList.AddRange(value);
            }
        }
    }
}
