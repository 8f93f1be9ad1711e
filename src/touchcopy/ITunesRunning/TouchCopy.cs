#pragma warning disable 1591

namespace touchcopy.ITunesRunning {
    using System;
    using DevExpress.Xpf.Core;
    using System.Windows;
    using System.Windows.Markup;
    
    
    public delegate void ITunesRunningResponseEventHandler(object sender, ITunesRunningResponseEventArgs e);
    
    
    public enum EITunesRunningResponse {
        
        Continue = 0,
        
        Closeitunes = 1,
        
        Closetouchcopy = 2,
    }
}

namespace touchcopy.StatusUserControls.StatusLookingForDevice {
    
    
    internal enum LookingForDeviceStatus {
        
        Idle = 0,
        
        Scanning = 1,
        
        DeviceFound = 2,
        
        DeviceNotFound = 3,
        
        TimedOut = 4,
    }
}

namespace was.filesystemdeviceinterface {
    /// <summary>
    /// Each value is one bit, so capabilities combine with |. Unknown is zero, so HasFlag(Unknown)
    /// is always true; test "== Unknown" to detect no capabilities.
    /// </summary>
    [System.FlagsAttribute()]
    public enum DeviceCapabilities {
        
        Unknown = 0,
        
        LockSupported = 1,
        
        EjectSupported = 2,
        
        Removable = 4,
        
        DockDevice = 8,
        
        UniqueId = 16,
        
        SilentInstall = 32,
        
        RawDeviceOk = 64,
        
        SurpriseRemovalOk = 128,
        
        HardwareDisabled = 256,
        
        NonDynamic = 512,
    }
}

/// <summary>
/// A value type, so assignment copies both fields; the default instance is 0 by 0.
/// </summary>
internal struct Dimensions {
    
    public int Width;
    
    public int Height;
}

#pragma warning restore 1591
