/*
 * Turns a DataSet into plain arrays that binary serialization can carry, and builds an equivalent
 * DataSet back from them. The constructor copies each table's name, column names and types, and
 * each row's ItemArray into parallel arrays indexed by table position. ConvertToDataSet walks the
 * same indexes to recreate the tables, columns and rows in that order. Only names, column types
 * and values are kept: keys, constraints and relations are not, and every restored row is newly
 * added.
 */
using System;
using System.Data;

namespace ClassLibrary
{
    /// <summary>
    /// DataSet的可序列化替身：保存各表的列和行(含DBNull)，ConvertToDataSet还原为同样的DataSet
    /// </summary>
    [Serializable]
    public class DataSetSurrogate
    {
        private string _DataSetName;
        private string[] _TableNames;
        /// <summary>
        /// These are parallel jagged arrays: i is the table, j the column and k the row, and
        /// _Rows[i][k] holds one value per column in column order, DBNull included.
        /// </summary>
        private string[][] _ColumnNames;
        private Type[][] _ColumnTypes;
        private object[][][] _Rows;

        public DataSetSurrogate(DataSet ds)
        {
            _DataSetName = ds.DataSetName;
            int tableCount = ds.Tables.Count;
            _TableNames = new string[tableCount];
            _ColumnNames = new string[tableCount][];
            _ColumnTypes = new Type[tableCount][];
            _Rows = new object[tableCount][][];
            for (int i = 0; i < tableCount; i++)
            {
                DataTable table = ds.Tables[i];
                _TableNames[i] = table.TableName;
                _ColumnNames[i] = new string[table.Columns.Count];
                _ColumnTypes[i] = new Type[table.Columns.Count];
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    _ColumnNames[i][j] = table.Columns[j].ColumnName;
                    _ColumnTypes[i][j] = table.Columns[j].DataType;
                }
                _Rows[i] = new object[table.Rows.Count][];
                for (int k = 0; k < table.Rows.Count; k++)
                {
                    // Values are stored as objects, so each one must itself be serializable for
                    // the surrogate to serialize.
                    _Rows[i][k] = table.Rows[k].ItemArray;
                }
            }
        }

        public DataSet ConvertToDataSet()
        {
            DataSet ds = new DataSet(_DataSetName);
            for (int i = 0; i < _TableNames.Length; i++)
            {
                DataTable table = ds.Tables.Add(_TableNames[i]);
                for (int j = 0; j < _ColumnNames[i].Length; j++)
                {
                    table.Columns.Add(_ColumnNames[i][j], _ColumnTypes[i][j]);
                }
                foreach (object[] row in _Rows[i])
                {
                    // Rows.Add(object[]) assigns values to columns by position, so the column loop
                    // above must run first and keep the stored order.
                    table.Rows.Add(row);
                }
            }
            return ds;
        }
    }
}
