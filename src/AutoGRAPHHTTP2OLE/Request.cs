/*
 * Holds a named request with its argument array and a flag marking it as a set method.
 */
namespace AutoGRAPHHTTP2OLE
{
    public class Request
    {
        private string _name;

        private string[] _args;

        private bool _isSetMethod;

        public Request()
        {
            // New requests default to non-set; Name and Args stay null until assigned.
            IsSetMethod = false;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string[] Args
        {
            get { return _args; }
            set { _args = value; }
        }

        public bool IsSetMethod
        {
            get { return _isSetMethod; }
            set { _isSetMethod = value; }
        }
    }
}
