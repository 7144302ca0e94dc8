/*
 * Closes the window from the OK, Cancel and row double-click handlers, setting DialogResult only
 * when IsModal is true. It also has helpers that copy a structure into unmanaged memory and
 * release it again, next to a COPYDATASTRUCT layout and the WM_COPYDATA message number.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BradaVex.Services.WPF
{
    /// <summary>
    /// Interaction logic for TabGesBerWindow.xaml
    /// </summary>
    public partial class TabGesBerWindow : Window
    {
        public TabGesBerWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The window never sets this itself; callers must set it, because WPF throws if
        /// DialogResult is assigned on a window not opened with ShowDialog.
        /// </summary>
        public bool IsModal { get; set; }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // As with Cancel, only a modal dialog may set DialogResult.
            if (IsModal)
            {
                DialogResult = true;
            }
            Close();
        }

        private void DataGridRow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // On a non-modal window a double-click does nothing.
            if (IsModal)
            {
                this.DialogResult = true;
                this.Close();                
            }                       
        }        

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (IsModal)
            {
                this.DialogResult = false;                
            }
            Close();
        }

        private void ButtonCommand_Click(object sender, RoutedEventArgs e)
        {
            
        }        

        /// <summary>
        /// Sequential layout keeps the fields in the order the Win32 COPYDATASTRUCT expects.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        private const int WM_COPYDATA = 0x004A;

        public static IntPtr IntPtrAlloc<T>(T param)
        {
            // The block has no managed owner and stays allocated until IntPtrFree releases it.
            IntPtr retval = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf<T>(param));
            System.Runtime.InteropServices.Marshal.StructureToPtr<T>(param, retval, false);
            return retval;
        }

        public static void IntPtrFree(ref IntPtr preAllocated)
        {
            if (IntPtr.Zero == preAllocated)
            {
                throw (new System.NullReferenceException("Go Home"));
            }
            System.Runtime.InteropServices.Marshal.FreeHGlobal(preAllocated);
            // Zeroing the caller's variable makes a second free throw instead of freeing the same
            // block twice.
            preAllocated = IntPtr.Zero;
        }
    }
}
