/*
 * Plain data holder for one function entry, pairing the integer FuncId with its FuncEName and
 * FuncCName strings; the properties store and return values without any checks.
 */
namespace ClassLibrary
{
    public class SysFunction
    {
        private int _FuncId;

        public int FuncId
        {
            get { return _FuncId; }
            set { _FuncId = value; }
        }
        private string _FuncEName;

        public string FuncEName
        {
            get { return _FuncEName; }
            set { _FuncEName = value; }
        }
        private string _FuncCName;

        public string FuncCName
        {
            get { return _FuncCName; }
            set { _FuncCName = value; }
        }
    }
}
