using System;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Runs a server call whose result the window does not need: on failure it shows the error over the owner.
    /// </summary>
    public class AsyncCallHelper
    {
        private readonly IWin32Window owner;

        public AsyncCallHelper() : this(null)
        {
        }

        public AsyncCallHelper(IWin32Window owner)
        {
            this.owner = owner;
        }

        public bool Call<T>(IServiceMethodCall<T> callOperator)
        {
            return new AsyncCallHelper<T>(owner).Call(callOperator);
        }
    }

    /// <summary>
    /// Runs a server call for a window: on failure it shows the error over the owner (the main window when none).
    /// </summary>
    public class AsyncCallHelper<T>
    {
        private readonly IWin32Window owner;

        public AsyncCallHelper() : this(null)
        {
        }

        public AsyncCallHelper(IWin32Window owner)
        {
            this.owner = owner;
        }

        public T Value { get; private set; }

        public bool HasReturnValue { get; private set; }

        public bool Call(IServiceMethodCall<T> callOperator)
        {
            try
            {
                Value = callOperator.CallSync();
                HasReturnValue = Value != null;
                return true;
            }
            catch (Exception e)
            {
                Value = default(T);
                HasReturnValue = false;
                GuiUtil.ShowErrorMessage(owner ?? MainFormInstance.MainForm, e.Message);
                return false;
            }
        }
    }
}
