namespace EnvDTE {
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// DTE Interface
    /// </summary>
    [GuidAttribute("04A72314-32E9-48E2-9B87-A63603454F3E")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Name")]
    [ComImport()]
    public interface DTE {
        
        /// <summary>
        /// Getter for Windows property.
        /// </summary>
        Windows Windows {
            // The DispId values are the COM dispatch identifiers of these getters; IDispatch calls
            // reach Windows and Find only while they stay as given.
            [DispIdAttribute(110)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter for Find property.
        /// </summary>
        Find Find {
            [DispIdAttribute(229)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
