/*
 * Holds query parameters in a list that keeps the order they were added, which callers match to
 * the order of the query's ? placeholders; the enumerator is non-generic, so items come out as
 * object.
 */
using System.Collections.Generic;
using System.Collections;
using PritaVo.Classes;

namespace FenreLio.Classes
{
    public class Parameters : IEnumerable
    {
        private List<Parameter> _parameters = new List<Parameter>();
       
        public void Add(Parameter parameter)
        {
            _parameters.Add(parameter);
        }

        /// <summary>
        /// Creates the parameter, appends it, and returns it so the caller can then set Direction,
        /// Type and Value on the same instance.
        /// </summary>
        public Parameter Add(string parameterName)
        {
            Parameter parameter = new Parameter(parameterName);
            this.Add(parameter);

            return parameter;
        }

        public void Clear()
        {
            _parameters.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }

        public int Count
        {
            get { return _parameters.Count; }
        }

        public Parameter this[int index]
        {
            get
            {
                return _parameters[index];
            }
        }
    }
}
