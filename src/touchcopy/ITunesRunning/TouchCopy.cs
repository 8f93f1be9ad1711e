/*
 * Declares data types only: an event delegate whose arguments carry one EITunesRunningResponse
 * value, a device-lookup status enum, a bit-flag capability enum and a width/height pair. No logic
 * lives here; the event arguments are set once in the constructor and exposed read-only.
 */
#pragma warning disable 1591

namespace touchcopy.ITunesRunning {
    using System;
    using System.Windows;
    using System.Windows.Markup;
    
    
    public delegate void ITunesRunningResponseEventHandler(object sender, ITunesRunningResponseEventArgs e);
    
    
    public class ITunesRunningResponseEventArgs : EventArgs {
        
        /// <summary>
        /// Readonly, so no handler can change the response after the arguments are built.
        /// </summary>
        private readonly EITunesRunningResponse response;
        
        public ITunesRunningResponseEventArgs(EITunesRunningResponse response) {
            this.response = response;
        }
        
        public EITunesRunningResponse Response {
            get {
                return this.response;
            }
        }
    }
    
    
    public enum EITunesRunningResponse {
        
        Continue = 0,
        
        iTunesClose = 1,
        
        TouchCopyClose = 2,
    }
}

namespace touchcopy.StatusUserControls.StatusLookingForDevice {
    
    
    internal enum LookingForDeviceStatus {
        
        INITIAL = 0,
        
        NEEDS_TRUST = 1,
        
        NEEDS_PASSWORD = 2,
        
        INSPECTING = 3,
        
        ERROR = 4,
    }
}

namespace was.filesystemdeviceinterface {
    /// <summary>
    /// Each value is a distinct power of two, so capabilities combine with bitwise OR, e.g.
    /// LockSupported | Removable = 5; Unknown is 0, meaning no bits set.
    /// </summary>
    [System.FlagsAttribute()]
    public enum DeviceCapabilities {
        
        Unknown = 0,
        
        LockSupported = 1,
        
        EjectSupported = 2,
        
        Removable = 4,
        
        DockDevice = 8,
        
        UniqueID = 16,
        
        SilentInstall = 32,
        
        RawDeviceOk = 64,
        
        SurpriseRemovalOk = 128,
        
        HardwareDisabled = 256,
        
        NonDynamic = 512,
    }
}

/// <summary>
/// Mutable value type; both fields default to 0 until assigned.
/// </summary>
internal struct Dimensions {
    
    public int Width;
    
    public int Height;
}

#pragma warning restore 1591
