// Stand-in for the vendor framework Concevis (office/COM): ComObject, declared from its callers in src/.
using System;

namespace Concevis.Office
{
    public class ComObject : IDisposable
    {
        public ComObject(string sProgId)
        {
            throw new NotImplementedException("ComObject.ComObject");
        }

        public ComObject GetObjectReturningProperty(string sName, params object[] args)
        {
            throw new NotImplementedException("ComObject.GetObjectReturningProperty");
        }

        public object GetProperty(string sName, params object[] args)
        {
            throw new NotImplementedException("ComObject.GetProperty");
        }

        public void SetProperty(string sName, params object[] args)
        {
            throw new NotImplementedException("ComObject.SetProperty");
        }

        public void InvokeFunction(string sName, params object[] args)
        {
            throw new NotImplementedException("ComObject.InvokeFunction");
        }

        public ComObject InvokeObjectReturningFunction(string sName, params object[] args)
        {
            throw new NotImplementedException("ComObject.InvokeObjectReturningFunction");
        }

        public void Dispose()
        {
            throw new NotImplementedException("ComObject.Dispose");
        }
    }
}
