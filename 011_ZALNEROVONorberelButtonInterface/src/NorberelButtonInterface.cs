/*
 * Wraps a native button library through P/Invoke. The constructor creates a native object, and
 * every later call passes its handle back. Open and Close track whether the device is open,
 * IsPressed reads the button only while it is open, and Dispose or the finalizer frees the native
 * object once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ZALNERO.VO.NorberelButtonInterface {
    public class NorberelButtonInterface : IDisposable {
        private IntPtr _handle;
        /// <summary>
        /// Holds the result of the last native open or close and guards both IsPressed and Close.
        /// </summary>
        private bool _isOpen;

        [DllImport("NorberelInterface.dll", EntryPoint = "CreateNorberelClass")]
        private static extern IntPtr CreateNorberelClass();

        [DllImport("NorberelInterface.dll", EntryPoint = "DisposeNorberelClass")]
        private static extern void DisposeNorberelClass(IntPtr handle);

        [DllImport("NorberelInterface.dll", EntryPoint = "Open")]
        private static extern bool NativeOpen(IntPtr handle);

        [DllImport("NorberelInterface.dll", EntryPoint = "Close")]
        private static extern bool NativeClose(IntPtr handle);

        [DllImport("NorberelInterface.dll", EntryPoint = "IsButtonPressed")]
        private static extern bool NativeIsButtonPressed(IntPtr handle);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NorberelButtonInterface() {
            _handle = CreateNorberelClass();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Open() {
            _isOpen = NativeOpen(_handle);
            return _isOpen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Close() {
            // Closing an instance that is not open skips the native call and reports success.
            if (_isOpen) {
                // A true return from NativeClose means closed, so the instance is then marked closed.
                _isOpen = !NativeClose(_handle);
                // If the native close fails, the instance stays marked open and false is returned,
                // so a later Close tries again.
                return !_isOpen;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsPressed() {
            // Returns false when not open, without making the native call.
            return _isOpen && NativeIsButtonPressed(_handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            Dispose(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool bDisposing) {
            // Zeroing the handle turns repeated Dispose calls and the later finalizer into no-ops.
            if (_handle != IntPtr.Zero) {
                DisposeNorberelClass(_handle);
                _handle = IntPtr.Zero;
            }
            // Only the explicit Dispose path suppresses finalization, because the finalizer passes
            // false.
            if (bDisposing) {
                GC.SuppressFinalize(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~NorberelButtonInterface() {
            Dispose(false);
        }
    }
}
