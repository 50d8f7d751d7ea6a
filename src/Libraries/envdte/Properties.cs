namespace EnvDTE {
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Properties Interface
    /// </summary>
    [GuidAttribute("4CC8CCF5-A926-4646-B17F-B4940CAED472")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public interface Properties : IEnumerable {
        
        /// <summary>
        /// Item method.
        /// </summary>
        [DispIdAttribute(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Property Item([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object index);
    }
}
