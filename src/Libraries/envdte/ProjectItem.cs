/*
 * Declares a COM interface for an item in the host's project model, with members reached by
 * dispatch id. Properties leads to the Properties and Property interfaces, Open returns a Window,
 * and Delete takes no arguments.
 */
namespace EnvDTE {
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// ProjectItem Interface
    /// </summary>
    [GuidAttribute("0B48100A-473E-433C-AB8F-66B9739AB620")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Name")]
    [ComImport()]
    public interface ProjectItem {
        
        /// <summary>
        /// Getter for Properties property.
        /// </summary>
        Properties Properties {
            // The read-only getter uses dispatch id 56 and returns the collection as an interface
            // pointer; its Item method finds one Property by an index passed as a variant.
            [DispIdAttribute(56)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Open method.
        /// </summary>
        [DispIdAttribute(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Window Open([InAttribute()] [Optional()] [DefaultParameterValue("{00000000-0000-0000-0000-000000000000}")] [MarshalAs(UnmanagedType.BStr)] string ViewKind);
        
        /// <summary>
        /// Delete method.
        /// </summary>
        [DispIdAttribute(122)]
        void Delete();
    }
}
