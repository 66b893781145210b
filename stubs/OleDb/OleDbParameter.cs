// Stand-in for System.Data.OleDb.OleDbParameter, which can't be had here: on Mono every
// constructor of System.Data.OleDb throws NotImplementedException ("OleDb is not implemented").
// UCHelper builds its SMS log statements with OleDbParameters; declared in UCHelper's own
// namespace, this class is found before the framework's, and DbHelperOleDb hands its name and
// value to SQLite. Only what UCHelper uses: the (name, type) constructor and Value.
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace JiGuang.PersonalEdition.UC
{
    public class OleDbParameter : DbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
        }
    }
}
