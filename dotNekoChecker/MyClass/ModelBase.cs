/*
 * Base for view models that report validation through IDataErrorInfo: derived classes call
 * UpdateErrors to set or clear one message per property, and bindings read it back through the
 * indexer.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace dotNekoChecker.MyClass
{
    public class ModelBase : IDataErrorInfo
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();
        /// <summary>
        /// With the base Error, both conditions are true together; they differ only when a derived
        /// class overrides Error.
        /// </summary>
        public bool HasErrors { get { return _errors.Count > 0 || !string.IsNullOrEmpty(Error); } }
        public virtual string Error { get { return _errors.Count > 0 ? "項目の値が不正です" : ""; } }

        public string this[string propertyName]
        {
            get { return _errors.ContainsKey(propertyName) ? _errors[propertyName] : ""; }
        }

        protected void UpdateErrors(string propertyName, string errorMessage)
        {
            if (string.IsNullOrEmpty(errorMessage))
            {
                _errors.Remove(propertyName);
            }
            else
            {
                _errors[propertyName] = errorMessage;
            }
        }
    }
}
