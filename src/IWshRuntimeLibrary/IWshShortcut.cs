namespace IWshRuntimeLibrary
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// IWshShortcut Interface
    /// </summary>
    [TypeIdentifier()]
    [DefaultMember("FullName")]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [ComImport()]
    [CompilerGenerated()]
    public interface IWshShortcut
    {
        /// <summary>
        /// Gets the FullName of the specified object.
        /// </summary>
        [DispId(0)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }

        /// <summary>
        /// Gets or sets the description for the shortcut.
        /// </summary>
        [DispId(1001)]
        string Description 
        { 
            // This is a COM interop interface, so the Guid and DispIds must match the Windows
            // Script Host library or calls bind to the wrong members.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [return: MarshalAs(UnmanagedType.BStr)] 
            [DispId(1001)] get; 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [DispId(1001)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; 
        }

        /// <summary>
        /// Gets or sets the path to the icon used for the shortcut.
        /// </summary>
        [DispId(1003)]
        string IconLocation 
        { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [return: MarshalAs(UnmanagedType.BStr)] 
            [DispId(1003)] get; 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [DispId(1003)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; 
        }

        /// <summary>
        /// Gets or sets the path to the object that is represented by the shortcut.
        /// </summary>
        [DispId(1005)]
        string TargetPath 
        { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [return: MarshalAs(UnmanagedType.BStr)] 
            [DispId(1005)] get; 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [DispId(1005)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; 
        }

        /// <summary>
        /// Gets or sets the working directory for the shortcut.
        /// </summary>
        [DispId(1007)]
        string WorkingDirectory 
        { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [return: MarshalAs(UnmanagedType.BStr)] 
            [DispId(1007)] get; 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
            [DispId(1007)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; 
        }

        /// <summary>
        /// Saves the shortcut object to persistent storage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2001)]
        void Save();
    }
}
