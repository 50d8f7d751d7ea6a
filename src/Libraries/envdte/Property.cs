/*
 * Declares one host-side property whose Value is read and written through dispatch id 0, the
 * default member, as a COM variant.
 */
namespace EnvDTE {
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Property Interface
    /// </summary>
    [GuidAttribute("7B988E06-2581-485E-9322-04881E0600D0")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Value")]
    [ComImport()]
    public interface Property {
        
        /// <summary>
        /// Getter and Setter for Value property.
        /// </summary>
        object Value {
            // The getter's result type depends on what the host stores.
            [DispIdAttribute(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // The setter shares dispatch id 0 with the getter and passes the value in only.
            [DispIdAttribute(0)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
