/*
 * Pairs a name with a value of any type, both as plain read-write properties.
 */
namespace AutoGRAPHHTTP2OLE
{
    public class Response
    {
        private string _name;
        private object _value;

        /// <summary>
        /// Leaves Name and Value null until assigned.
        /// </summary>
        public Response()
        {
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
