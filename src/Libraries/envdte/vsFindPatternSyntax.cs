namespace EnvDTE {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// vsFindPatternSyntax enumeration.
    /// </summary>
    [GuidAttribute("530F2D0E-A5F9-4B7A-A379-0A3B99B5E66D")]
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsFindPatternSyntax")]
    public enum vsFindPatternSyntax {
        
        /// <summary>
        /// vsFindPatternSyntaxLiteral enumeration value.
        /// </summary>
        vsFindPatternSyntaxLiteral = 0,
        
        /// <summary>
        /// vsFindPatternSyntaxRegExpr enumeration value.
        /// </summary>
        vsFindPatternSyntaxRegExpr = 1,
        
        /// <summary>
        /// vsFindPatternSyntaxWildcards enumeration value.
        /// </summary>
        vsFindPatternSyntaxWildcards = 2,
    }
}
