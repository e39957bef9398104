/*
 * Defines the provider-neutral parameter objects that callers fill in and hand to DatabaseContext,
 * which copies each one onto an OLE DB command parameter in list order. A Parameter defaults to an
 * input string with size 0, and DatabaseContext treats that size as no explicit size.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PritaVo.Classes
{
    public class Parameter
    {
        string _name = string.Empty;
        object _value;
        int _size;
        ParameterDirection _direction = ParameterDirection.Input;
        DbType _type = DbType.String;

        public Parameter(string name)
        {
            _name = name;
        }

        public Parameter(string name, object value)
        {
            _name = name;
            _value = value;
        }

        public Parameter(string name, DbType type, object value)
        {

            _name = name;
            _type = type;
            _value = value;
        }

        public Parameter(string name, DbType type, ParameterDirection direction, object value)
        {

            _name = name;
            _type = type;
            _direction = direction;
            _value = value;
        }

        public Parameter(string name, DbType type, int size, ParameterDirection direction, object value)
        {

            _name = name;
            _type = type;
            _size = size;
            _direction = direction;
            _value = value;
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

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public ParameterDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public DbType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    public class Parameters : System.Collections.IEnumerable
    {
        /// <summary>
        /// Kept in insertion order, which is the order in which parameters are bound to the
        /// command.
        /// </summary>
        private List<Parameter> _parameters = new List<Parameter>();

        public void Add(Parameter parameter)
        {
            _parameters.Add(parameter);
        }

        /// <summary>
        /// Returns the new parameter so the caller can set its value, type or direction after
        /// adding it. Nothing stops two parameters from having the same name.
        /// </summary>
        public Parameter Add(string parameterName)
        {
            Parameter param = new Parameter(parameterName);
            Add(param);
            return param;
        }

        public void Clear()
        {
            _parameters.Clear();
        }

        // IEnumerable method
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }

        public int Count
        {
            get { return _parameters.Count; }
        }

        /// <summary>
        /// As with List, an index below zero or not less than Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Parameter this[int index]
        {
            get { return _parameters[index]; }
        }



    }
}
