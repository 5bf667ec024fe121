// Stand-in for System.Data.Linq.ChangeSet (BD): the rows a BDDataContext will insert, update and delete on SubmitChanges.
using System.Collections.Generic;

namespace BD
{
    /// <summary>
    /// Unlike ChangeSet, whose lists are read-only and never null, these lists can be set and start
    /// null.
    /// </summary>
    public class ConjuntoCambios
    {
        public IList<object> Inserts { get; set; }
        public IList<object> Updates { get; set; }
        public IList<object> Deletes { get; set; }
    }
}
