namespace EnvDTE {
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Windows Interface
    /// </summary>
    [GuidAttribute("2294311A-B7BC-4789-B365-1C15FF2CD17C")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public interface Windows : IEnumerable {
        
        /// <summary>
        /// Item method.
        /// </summary>
        [DispIdAttribute(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Window Item([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object index);
    }
}
