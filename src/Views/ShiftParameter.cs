/*
 * Event arguments carrying two GUIDs and a tab index, which the constructor starts at Guid.Empty
 * and 0.
 */
using System;

namespace Valvovo.PosSmartDevice.Views
{
    public class ShiftParameter : EventArgs
    {
        #region  PROPERTIES

        public Guid GUID1 { get; set; }

        public Guid GUID2 { get; set; }

        public int TabIndex { get; set; }

        #endregion //PROPERTIES

        #region  CTOR

        /// <summary>
        ///     構造函數，初始化參數
        /// </summary>
        public ShiftParameter()
        {
            // These match the properties' default values, so a new instance reads as unset until a
            // caller fills it.
            GUID1 = Guid.Empty;
            GUID2 = Guid.Empty;
            TabIndex = 0;
        }

        #endregion // CTOR
    }
}
