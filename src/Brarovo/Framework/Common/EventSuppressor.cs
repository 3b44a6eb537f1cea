using System;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// Tells event handlers to do nothing while code (not the user) changes the controls.
    /// </summary>
    public class EventSuppressor
    {
        private int depth;

        public bool Suppress
        {
            get { return depth > 0; }
        }

        public void Exec(Action action)
        {
            depth++;
            try
            {
                action();
            }
            finally
            {
                depth--;
            }
        }
    }
}
