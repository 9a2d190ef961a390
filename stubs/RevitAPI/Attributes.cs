// Part of the Revit stand-in (stubs/RevitAPI): Autodesk.Revit.Attributes and
// Autodesk.Revit.Exceptions.
using System;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public partial class TransactionAttribute : Attribute
    {
        // Revit reads the mode; nothing here does, so it is not kept.
        public TransactionAttribute(TransactionMode mode)
        {
        }
    }
}

namespace Autodesk.Revit.Exceptions
{
    /// <summary>
    /// Thrown when the user cancels a pick (Esc in Revit; a blank line or the end of input here).
    /// </summary>
    public partial class OperationCanceledException : ApplicationException
    {
        public OperationCanceledException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when the document is changed outside a started transaction.
    /// </summary>
    public partial class ModificationOutsideTransactionException : InvalidOperationException
    {
        public ModificationOutsideTransactionException()
            : base("Attempt to modify the model outside of transaction.")
        {
        }
    }
}
