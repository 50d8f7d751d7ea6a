namespace EnvDTE {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// vsFindResultsLocation enumeration.
    /// </summary>
    [GuidAttribute("EA9142BF-B2AF-48A7-B256-93CCD3350BD8")]
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsFindResultsLocation")]
    public enum vsFindResultsLocation {
        
        /// <summary>
        /// vsFindResultsNone enumeration value.
        /// </summary>
        vsFindResultsNone = 0,
        
        /// <summary>
        /// vsFindResults1 enumeration value.
        /// </summary>
        vsFindResults1 = 1,
        
        /// <summary>
        /// vsFindResults2 enumeration value.
        /// </summary>
        vsFindResults2 = 2,
    }
}
