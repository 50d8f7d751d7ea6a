namespace EnvDTE {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// vsFindResult enumeration.
    /// </summary>
    [GuidAttribute("6FA137BE-32A8-4F54-8099-60BB955097A3")]
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsFindResult")]
    public enum vsFindResult {
        
        /// <summary>
        /// vsFindResultNotFound enumeration value.
        /// </summary>
        vsFindResultNotFound = 0,
        
        /// <summary>
        /// vsFindResultFound enumeration value.
        /// </summary>
        vsFindResultFound = 1,
        
        /// <summary>
        /// vsFindResultReplaceAndNotFound enumeration value.
        /// </summary>
        vsFindResultReplaceAndNotFound = 2,
        
        /// <summary>
        /// vsFindResultReplaceAndFound enumeration value.
        /// </summary>
        vsFindResultReplaceAndFound = 3,
        
        /// <summary>
        /// vsFindResultReplaced enumeration value.
        /// </summary>
        vsFindResultReplaced = 4,
        
        /// <summary>
        /// vsFindResultPending enumeration value.
        /// </summary>
        vsFindResultPending = 5,
        
        /// <summary>
        /// vsFindResultError enumeration value.
        /// </summary>
        vsFindResultError = 6,
    }
}
