namespace EnvDTE {
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Window Interface
    /// </summary>
    [GuidAttribute("0BEAB46B-4C07-4F94-A8D7-1626020E4E53")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Caption")]
    [ComImport()]
    public interface Window {
        
        /// <summary>
        /// Getter and Setter for Visible property.
        /// </summary>
        bool Visible {
            // Visible's get and put share dispatch ID 106; changing one without the other would
            // split the property across two COM members.
            [DispIdAttribute(106)]
            get;
            [DispIdAttribute(106)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Activate method.
        /// </summary>
        [DispIdAttribute(131)]
        void Activate();
    }
}
