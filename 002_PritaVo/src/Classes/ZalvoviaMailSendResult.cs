/*
 * Carries the outcome of one send back to the COM caller. It is read-only to COM and is filled
 * once by ZalvoviaMailClient through SetValues.
 */
using System.Runtime.InteropServices;
using PritaVo.Interfaces;

namespace PritaVo.Classes
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ZalvoviaMailSendResult : IZalvoviaMailSendResult
    {
        bool _success;
        string _errorMessage;

        public ZalvoviaMailSendResult()
        {

        }

        internal void SetValues(bool success, string message)
        {
            _success = success;
            // On success ZalvoviaMailClient passes an empty message.
            _errorMessage = message;
        }

        public bool Success
        {
            get { return _success; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

    }
}
