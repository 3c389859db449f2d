/*
 * Exception that carries an integer code along with its message; the code is set at construction
 * and read through Code.
 */
using System;

namespace Jalvevan.Util
{
    public class JalvevanEngineException : Exception
    {
        private int code;
        public JalvevanEngineException(int code, String message) : base(message)
        {
            this.code = code;
        }
        public int Code
        {
            get { return code; }
        }
    }

}
