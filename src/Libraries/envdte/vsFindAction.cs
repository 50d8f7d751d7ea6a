namespace EnvDTE {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// vsFindAction enumeration.
    /// </summary>
    [GuidAttribute("9FB64132-726A-4262-829E-051C6EC7B24F")]
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsFindAction")]
    public enum vsFindAction {
        
        /// <summary>
        /// vsFindActionFind enumeration value.
        /// </summary>
        vsFindActionFind = 1,
        
        /// <summary>
        /// vsFindActionFindAll enumeration value.
        /// </summary>
        vsFindActionFindAll = 2,
        
        /// <summary>
        /// vsFindActionReplace enumeration value.
        /// </summary>
        vsFindActionReplace = 3,
        
        /// <summary>
        /// vsFindActionReplaceAll enumeration value.
        /// </summary>
        vsFindActionReplaceAll = 4,
        
        /// <summary>
        /// vsFindActionBookmarkAll enumeration value.
        /// </summary>
        vsFindActionBookmarkAll = 5,
    }
}
