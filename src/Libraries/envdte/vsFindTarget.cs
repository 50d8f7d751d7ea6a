namespace EnvDTE {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// vsFindTarget enumeration.
    /// </summary>
    [GuidAttribute("481899FB-B657-4E45-8C00-0E051052BB13")]
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsFindTarget")]
    public enum vsFindTarget {
        
        /// <summary>
        /// vsFindTargetCurrentDocument enumeration value.
        /// </summary>
        vsFindTargetCurrentDocument = 1,
        
        /// <summary>
        /// vsFindTargetCurrentDocumentSelection enumeration value.
        /// </summary>
        vsFindTargetCurrentDocumentSelection = 2,
        
        /// <summary>
        /// vsFindTargetCurrentDocumentFunction enumeration value.
        /// </summary>
        vsFindTargetCurrentDocumentFunction = 3,
        
        /// <summary>
        /// vsFindTargetOpenDocuments enumeration value.
        /// </summary>
        vsFindTargetOpenDocuments = 4,
        
        /// <summary>
        /// vsFindTargetCurrentProject enumeration value.
        /// </summary>
        vsFindTargetCurrentProject = 5,
        
        /// <summary>
        /// vsFindTargetSolution enumeration value.
        /// </summary>
        vsFindTargetSolution = 6,
        
        /// <summary>
        /// vsFindTargetFiles enumeration value.
        /// </summary>
        vsFindTargetFiles = 7,
    }
}
